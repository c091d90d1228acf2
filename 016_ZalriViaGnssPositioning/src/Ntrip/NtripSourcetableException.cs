using System;
using System.Runtime.Serialization;

namespace ZalriVia.GnssPositioning.Ntrip
{
    /// <summary>
    /// The source-table a caster sent could not be read. The message holds the caster address and
    /// the response; the inner exception holds the cause.
    /// </summary>
    [Serializable]
    public class NtripSourcetableException : GnssPositioningException
    {
        public NtripSourcetableException()
        {
        }

        public NtripSourcetableException(string message) : base(message)
        {
        }

        public NtripSourcetableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected NtripSourcetableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
