/*
 * Exception for SIM PIN authentication failures. It can carry a SimPinAuthentication value, which
 * it writes into serialized data and shows in ToString.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace ZalriVia.GnssPositioning
{
    [Serializable]
    public class SimPinAuthenticationException : GnssPositioningException, ISerializable
    {
        public SimPinAuthenticationException()
        {
        }

        public SimPinAuthenticationException(string message) : base(message)
        {
        }

        public SimPinAuthenticationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Only internal code can attach the authentication value. The public constructors leave it
        /// at its default.
        /// </summary>
        internal SimPinAuthenticationException(string message, SimPinAuthentication pinAuthentication) : this(message)
        {
            PinAuthentication = pinAuthentication;
        }

        protected SimPinAuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public SimPinAuthentication PinAuthentication { get; }

        [SecurityCritical]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Calls the virtual method first, which stores the value under its own key, then adds
            // it again under "PinAuthentication".
            GetObjectData(info, context);
            info.AddValue("PinAuthentication", PinAuthentication);
        }

        public override string ToString()
        {
            // Uses the local time when ToString is called, not when the exception was thrown. It
            // leaves out the stack trace and inner exception that Exception.ToString would show.
            return DateTime.Now.ToString() + " " + Message + " " + PinAuthentication.ToString();
        }

        [SecurityCritical]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PinAUthentication", PinAuthentication);
        }
    }
}
