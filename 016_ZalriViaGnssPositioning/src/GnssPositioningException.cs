/*
 * Exception type that adds nothing to Exception beyond the four usual constructors.
 */
using System;
using System.Runtime.Serialization;

namespace ZalriVia.GnssPositioning
{
    [Serializable]
    public class GnssPositioningException : Exception
    {
        public GnssPositioningException()
        {
        }

        public GnssPositioningException(string message) : base(message)
        {
        }

        public GnssPositioningException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute; it only passes
        /// the stored data on to the base Exception.
        /// </summary>
        protected GnssPositioningException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
