/*
 * Maps a requested NMEA message type to the fixed sentence text to send. The one handled type gets
 * its sentence, and any other type gets an empty string.
 */
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal static class GPSMessages
    {
        internal static string GetMessage(GPS_InformationClass.TypeOfNMEAMessageToSend typeToSendIncoming)
        {
            switch (typeToSendIncoming)
            {
                case GPS_InformationClass.TypeOfNMEAMessageToSend.CallCPOSAlrinor: 
                    return "$PLEIS,CTL,128,1*";
                default: return "";
            }
        }
    }
}
