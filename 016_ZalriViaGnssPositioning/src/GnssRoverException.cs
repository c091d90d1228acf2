using System;
using System.Runtime.Serialization;
using System.Security;


namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Reprezentuje wyjątek wyzwalany w przypadkach wystąpienia problemu w komunikacji pomiędzy biblioteką a komponentami odbiornika GNSS.
    /// </summary>
    /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GnssRoverException']/*"/>
    [Serializable]
    public class GnssRoverException : GnssPositioningException, ISerializable
    {
        /// <summary>
        /// Zwraca komendę, która wywołała sytuację w której wystąpił wyjątek
        /// </summary>
        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='Command']/*"/>
        public string Command { get; } = string.Empty;


        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GnssRoverException()']/*"/>
        public GnssRoverException ()
        { }

        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GnssRoverException(String)']/*"/>
        public GnssRoverException (string message) : base(message)
        { }

        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GnssRoverException(String,Exception)']/*"/>
        public GnssRoverException (string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Chains to the message constructor, so Command keeps its empty-string default instead of
        /// null when no command is involved.
        /// </summary>
        internal GnssRoverException (string message, GnssRoverComponent component) : this(message)
        {
            Component = component;
        }

        internal GnssRoverException (string message, GnssRoverComponent component, string command) : this(message)
        {
            Component = component;
            Command = command;
        }

        /// <summary>
        /// The inner exception goes to the base through the chained constructor, and Component and
        /// Command are set only after it returns.
        /// </summary>
        internal GnssRoverException (string message, Exception innerException, GnssRoverComponent component, string command) : this(message, innerException)
        {
            Component = component;
            Command = command;
        }

        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GnssRoverException(SerializationInfo,StreamingContext)']/*"/>
        protected GnssRoverException (SerializationInfo info, StreamingContext context) : base(info, context)
        { }


        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='Component']/*"/>
        public GnssRoverComponent Component { get; }


        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GetObjectData(SerializationInfo,StreamingContext)']/*"/>
        [SecurityCritical]
        void ISerializable.GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // Runs the protected virtual method first, so a subclass override still adds its
            // values when serialization goes through the interface.
            GetObjectData(info, context);

            // Stored under the enum's type name, a second key next to the one the virtual method
            // writes under the property name; the component value is written twice.
            info.AddValue(nameof(GnssRoverComponent), Component);
        }

        /// <summary>
        /// Zwraca czytelną reprezentację obiektu wyjątku uwzględniając pola: <see cref="Message"/>, <see cref="Component"/> oraz <see cref="Command"/>.
        /// </summary>
        public override string ToString () => $"{DateTime.Now.ToString()} {Message} {Component.ToString()} \"{Command}\"";

        /// <include file="Documentation/GnssRoverException.xml" path="xml/member[@name='GetObjectData(SerializationInfo,StreamingContext)']/*"/>
        [SecurityCritical]
        protected virtual void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // The base writes the message and inner exception first; the values added after that
            // are the ones this type contributes.
            base.GetObjectData(info, context);

            // The protected serialization constructor only passes info to the base and reads none
            // of these keys back, so after deserialization Command and Component hold their
            // defaults.
            info.AddValue(nameof(Command), Command);
            info.AddValue(nameof(Component), Component);
        }
    }
}
