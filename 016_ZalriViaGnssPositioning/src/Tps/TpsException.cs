/*
 * Exception for TPS message handling that can carry the raw message text being processed. ToString
 * prints the local time, the exception message and that text in quotes.
 */
using System;
using System.Runtime.Serialization;

namespace ZalriVia.GnssPositioning.Tps
{
    [Serializable]
    public class TpsException : GnssPositioningException, ISerializable
    {
        /// <summary>
        /// The TPS message being processed when the exception occured.
        /// </summary>
        private readonly string tpsMessage = string.Empty;

        public TpsException()
        {
        }

        public TpsException(string message)
            : base(message)
        {
        }

        public TpsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        internal TpsException(string message, string tpsMessage)
            : this(message)
        {
            // Only this constructor sets the message text; every other constructor leaves it
            // empty.
            this.tpsMessage = tpsMessage;
        }

        protected TpsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Serializes the exception.
        /// </summary>
        [System.Security.SecurityCritical]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first, then the message text is added under the TpsMessage
            // key.
            this.GetObjectData(info, context);

            info.AddValue("TpsMessage", this.tpsMessage);
        }

        public override string ToString()
        {
            // The timestamp is taken when ToString runs, not when the exception was thrown.
            return DateTime.Now.ToString() + " " + Message + " " + "\"" + tpsMessage + "\"";
        }

        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
