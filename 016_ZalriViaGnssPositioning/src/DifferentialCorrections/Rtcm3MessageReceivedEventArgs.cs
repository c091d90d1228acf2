namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;

    /// <summary>
    /// Event arguments passed for each RTCM 3 message type received.
    /// </summary>
    public sealed class Rtcm3MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Held as ushort and widened to int by the MessageNumber property.
        /// </summary>
        private ushort messageNumber;
        private IRtcm3Message message;

        internal Rtcm3MessageReceivedEventArgs(IRtcm3Message message, ushort messageNumber)
        {
            this.messageNumber = messageNumber;
            this.message = message;
        }

        /// <summary>
        /// Gets the RTCM 3 message.
        /// </summary>
        public IRtcm3Message Message
        {
            get { return this.message; }
        }

        /// <summary>
        /// Gets the RTCM 3 message type name of the message received.
        /// </summary>
        public string MessageName
        {
            get { return Rtcm3MessageTypeToString(this.messageNumber); }
        }

        /// <summary>
        /// Gets the RTCM 3 message type number of the message received.
        /// </summary>
        public int MessageNumber
        {
            get { return this.messageNumber; }
        }

        /// <summary>
        /// Builds the display text. A name found in the parser's table is used as is, with a prefix
        /// added for numbers 4001 and up. A number missing from the table but within 1070 to 1229
        /// becomes "Reserved MSM"; for example, 1100 gives "Reserved MSM (1100)". Any other number
        /// becomes "Unknown message type".
        /// </summary>
        private static string Rtcm3MessageTypeToString(ushort messageType)
        {
            string messageTypeName = string.Empty;
            if (DifferentialCorrectionsParser.Rtcm3MessageNames.ContainsKey(messageType))
            {
                messageTypeName = DifferentialCorrectionsParser.Rtcm3MessageNames[messageType];
                if (messageType >= 4001)
                {
                    messageTypeName = "Proprietary Message - " + messageTypeName;
                }
            }
            else if (messageType >= 1070 && messageType <= 1229)
            {
                messageTypeName = "Reserved MSM";
            }
            else
            {
                messageTypeName = "Unknown message type";
            }

            // The number is always appended in parentheses, whichever branch produced the name.
            return messageTypeName + " (" + messageType + ")";
        }
    }
}
