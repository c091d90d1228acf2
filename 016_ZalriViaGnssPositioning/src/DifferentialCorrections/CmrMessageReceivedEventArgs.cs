using System;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    ///     Provides data for the <see cref="DifferentialCorrectionsParser.CmrMessageReceived"/> event.
    /// </summary>
    public sealed class CmrMessageReceivedEventArgs : EventArgs
    {
        #region Fields (2)

        /// <summary>
        /// The field initialisers are overwritten by the only constructor, so they never take
        /// effect.
        /// </summary>
        private byte messageNumber = 0;
        private ICmrMessage message = null;
        
        #endregion Fields

        #region Constructors (1)

        internal CmrMessageReceivedEventArgs(ICmrMessage message, byte messageNumber)
        {
            this.messageNumber = messageNumber;
            this.message = message;
        }

        #endregion Constructors

        #region Properties (3)

        /// <summary>
        ///     Gets the message.
        /// </summary>
        /// <value> The message. </value>
        public ICmrMessage Message
        {
            get
            {
                return message;
            }
        }

        /// <summary>
        ///     Gets the name of the message.
        /// </summary>
        /// <value> The name of the message. </value>
        public string MessageName
        {
            get
            {
                return CmrMessageTypeToString(messageNumber);
            }
        }

        /// <summary>
        ///     Gets the message number.
        /// </summary>
        /// <value> The message number. </value>
        public byte MessageNumber
        {
            get
            {
                return messageNumber;
            }
        }

        #endregion Properties

        #region Methods (1)

        /// <summary>
        /// Builds a display name from the parser's lookup table and always appends the numeric
        /// type, so an unknown type 7 gives "Unknown message type (7)".
        /// </summary>
        private static string CmrMessageTypeToString(byte messageType)
        {
            string value = string.Empty;

            // Checking first and then indexing does two lookups, but it means an unlisted type
            // never throws KeyNotFoundException.
            if (DifferentialCorrectionsParser.CmrMessageNames.ContainsKey(messageType))
            {
                value = DifferentialCorrectionsParser.CmrMessageNames[messageType];
            }
            else
            {
                value = "Unknown message type";
            }

            return value + " (" +  messageType + ")";
        }

        #endregion Methods
    }
}
