namespace TorlaLin.GPS_Classes
{
    /// <summary>
    /// Container class for initialization parameters such as which Gnss messages to send
    /// </summary>
    public class GNSSInitializationParameters
    {
        /// <summary>
        /// Only GNSSCONSET has command text in GPSMessages.GetMessage. Explicit numbers keep each
        /// member's value fixed if members are reordered.
        /// </summary>
        public enum TypeOfNMEAMessageToSend
        {
            GNSSCONSET = 0,
            BIN_AVR = 1,
            GGA = 2,
            CTL1 = 3
        }
    }
}
