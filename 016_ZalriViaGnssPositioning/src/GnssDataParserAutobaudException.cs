/*
 * Exception thrown when autobaud finds no baud rate and handshake at which the receiver's data
 * decodes; the internal constructor records the tried rates in BaudRates. The public constructors
 * leave BaudRates null. ToString prefixes the local time to the message in place of the usual type
 * name and stack trace.
 */
#nullable enable
namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class GnssDataParserAutobaudException : GnssPositioningException, ISerializable
    {
        public GnssDataParserAutobaudException() { }

        public GnssDataParserAutobaudException(string message) : base(message) { }

        public GnssDataParserAutobaudException(string message, Exception innerException) : base(message, innerException) { }

        internal GnssDataParserAutobaudException(ICollection<int> baudRates) => BaudRates = baudRates;

        protected GnssDataParserAutobaudException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public ICollection<int> BaudRates { get; }

        [System.Security.SecurityCritical]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) => GetObjectData(info, context);

        public override string ToString() => string.Concat(DateTime.Now.ToString(), " ", Message);

        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
