using System.IO.Ports;
using ZalriVia.Common.Utilities;
using ZalriVia.Business.Kinematics;


namespace TorlaLin.GPS_Classes
{
    public static class GPSMessages
    {
        /// <summary>
        /// Sends the corresponding Gnss message for the specified GNSSInitializationParameters.TypeOfNMEAMessageToSend value
        /// </summary>
        /// <param name="typeToSendIncoming">The message type</param>
        /// <returns>The requested Gnss message based on the value of the TypeOfNMEAMessageToSend enum</returns>
        public static string GetMessage(GNSSInitializationParameters.TypeOfNMEAMessageToSend typeToSendIncoming)
        {

            switch (typeToSendIncoming)
            {
                case GNSSInitializationParameters.TypeOfNMEAMessageToSend.CallCPOSAlrinor:
                    // The text stops at the '*' delimiter and carries no checksum digits after it.
                    return "$PLEIS,CTL,128,1*";

                // BIN_AVR, GGA and CTL1 land here and get an empty string, so callers should check
                // for empty text before writing it to the receiver.
                default:
                    return "";
            }
        }

    }
}
