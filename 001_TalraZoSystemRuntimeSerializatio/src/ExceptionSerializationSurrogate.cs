/*
 * Surrogate for Exception that writes a fixed set of entries: the class name, message, inner
 * exception, stack trace string and HResult, with every other entry set to null or 0. On
 * deserialization it sets only the message, inner exception and HResult. It writes them straight
 * into private fields whose FieldInfo objects are looked up once in the static constructor.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;


namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    public class ExceptionSerializationSurrogate : ISerializationSurrogate
    {
        #region Constructor
        /// <summary>
        /// Any of these lookups returns null on a runtime whose field names differ. The methods
        /// then skip that field, and HResult is written as 0.
        /// </summary>
        static ExceptionSerializationSurrogate()
        {
            hResultField = typeof(Exception).GetField("_HResult", BindingFlags.NonPublic | BindingFlags.Instance);
            innerExceptionField = typeof(Exception).GetField("_innerException", BindingFlags.NonPublic | BindingFlags.Instance);
            messageField = typeof(Exception).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance);
        }
        #endregion

        #region ISerializationSurrogate interface implementation
        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            Exception exc = (Exception)obj;

            info.AddValue("ClassName", exc.GetType().ToString(), typeof(string));
            info.AddValue("Message", exc.Message, typeof(string));
            info.AddValue("Data", null, typeof(IDictionary));
            info.AddValue("InnerException", exc.InnerException, typeof(Exception));
            info.AddValue("HelpURL", null, typeof(string));
            // The stack trace is carried only as a string.
            info.AddValue("StackTraceString", exc.StackTrace, typeof(string));
            info.AddValue("RemoteStackTraceString", null, typeof(string));
            info.AddValue("RemoteStackIndex", 0, typeof(int));
            info.AddValue("ExceptionMethod", null, typeof(string));
            info.AddValue("HResult", hResultField != null ? hResultField.GetValue(exc) : 0, typeof(int));
            info.AddValue("Source", null, typeof(string));
        }

        /// <summary>
        /// The entries written as null or 0, along with ClassName and StackTraceString, are not
        /// restored. obj is returned with its fields set in place.
        /// </summary>
        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            if (messageField != null)
            {
                messageField.SetValue(obj, info.GetString("Message"));
            }

            if (innerExceptionField != null)
            {
                innerExceptionField.SetValue(obj, info.GetValue("InnerException", typeof(Exception)));
            }
            if (hResultField != null)
            {
                hResultField.SetValue(obj, info.GetInt32("HResult"));
            }
            return obj;
        }
        #endregion

        #region static fields
        private static FieldInfo hResultField;
        private static FieldInfo innerExceptionField;
        private static FieldInfo messageField;
        #endregion
    }
}
