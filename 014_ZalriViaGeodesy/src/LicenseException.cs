using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// License exception
    /// </summary>
    [Serializable]
    public sealed class LicenseException : Exception
    {
        /// <summary>
        /// This defaults to an empty list, so Features is never null for the constructors that do
        /// not set it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICollection<LicenseFeature> _features = new List<LicenseFeature>();

        /// <summary>
        /// Initializes a new instance of the LicenseException class.
        /// </summary>
        public LicenseException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LicenseException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public LicenseException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LicenseException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public LicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LicenseException class for the given feature.
        /// </summary>
        /// <param name="features">Required feature.</param>
        public LicenseException(params LicenseFeature[] features) : base(LicenseMessages.LicenseRequiredMessage)
        {
            // A null params array is replaced by an empty one, which keeps Features non-null.
            _features = features ?? Array.Empty<LicenseFeature>();
        }

        /// <summary>
        /// Initializes a new instance of the LicenseException class with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        private LicenseException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Required license features.
        /// </summary>
        public ICollection<LicenseFeature> Features => _features;

        /// <summary>
        /// Local time comes first, then the message; the stack trace and inner exception are not
        /// part of this text.
        /// </summary>
        public override string ToString()
        {
            return DateTime.Now + Environment.NewLine + Message;
        }

        [SecurityCritical]
        private void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The features and the inner exception are written under their property names.
            info.AddValue(nameof(Features), Features);

            info.AddValue(nameof(InnerException), InnerException);
        }
    }
}
