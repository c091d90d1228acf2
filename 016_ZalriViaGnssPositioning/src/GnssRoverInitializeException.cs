using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security;


namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Reprezentuje wyjątek wyzwalany w przypadkach wystąpienia problemu w komunikacji pomiędzy biblioteką a komponentami odbiornika GNSS.
    /// </summary>
    /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GnssRoverInitializeException']/*"/>
    [Serializable]
    public class GnssRoverInitializeException : GnssPositioningException, ISerializable
    {
        /// <summary>
        /// Zwraca wartość <see cref="ZalriVia.GnssPositioning.GnssRoverInitializeError"/>, opisującą rodzaj problemu podczas inicjalizacji połączenia z odbiornikiem.
        /// </summary>
        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='Error']/*"/>
        public GnssRoverInitializeError Error { get; } = GnssRoverInitializeError.UnknownError;

        /// <summary>
        /// Zwraca listę flag wykrytych przez monitor sprzętowy
        /// </summary>
        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='HardwareErrors']/*"/>
        public ICollection<GnssRoverHardwareError> HardwareErrors { get; } = new GnssRoverHardwareError[0];


        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GnssRoverInitializeException()']/*"/>
        public GnssRoverInitializeException ()
        { }

        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GnssRoverInitializeException(string)']/*"/>
        public GnssRoverInitializeException (string message) : base(message)
        { }

        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GnssRoverInitializeException(string,Exception)']/*"/>
        public GnssRoverInitializeException (string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Chains with an empty message, so Message carries no detail and Error says what went
        /// wrong; HardwareErrors stays the empty array here.
        /// </summary>
        internal GnssRoverInitializeException (GnssRoverComponent component, GnssRoverInitializeError result) : this(string.Empty)
        {
            Component = component;
            Error = result;
        }

        /// <summary>
        /// The given collection replaces the empty-array default, including when it is null, so
        /// HardwareErrors may be null only when built through this constructor.
        /// </summary>
        internal GnssRoverInitializeException (GnssRoverComponent component, GnssRoverInitializeError result, ICollection<GnssRoverHardwareError> hardwareErrors) : this(string.Empty)
        {
            Component = component;
            Error = result;
            HardwareErrors = hardwareErrors;
        }

        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GnssRoverInitializeException(SerializationInfo,StreamingContext)']/*"/>
        protected GnssRoverInitializeException (SerializationInfo info, StreamingContext context) : base(info, context)
        { }


        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='Component']/*"/>
        public GnssRoverComponent Component { get; }


        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GetObjectData(SerializationInfo,StreamingContext)']/*"/>
        [SecurityCritical]
        void ISerializable.GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // The virtual method is called first, so subclass overrides take part when
            // serialization goes through the interface.
            GetObjectData(info, context);

            // Adds the component a second time under the enum's type name, next to the key the
            // virtual method writes under the property name.
            info.AddValue(nameof(GnssRoverComponent), Component);
        }

        /// <summary>
        /// Zwraca czytelną reprezentację obiektu wyjątku uwzględniając pola: <see cref="Message"/>, <see cref="Component"/> oraz <see cref="Error"/>.
        /// </summary>
        public override string ToString () => $"{DateTime.Now.ToString()} {Message} {Component.ToString()} \"{Error.ToString()}\"";

        /// <include file="Documentation/GnssRoverInitializeException.xml" path="xml/member[@name='GetObjectData(SerializationInfo,StreamingContext)']/*"/>
        [SecurityCritical]
        protected virtual void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // Base data comes first, then this type's three values, each under its property name.
            base.GetObjectData(info, context);

            info.AddValue(nameof(Component), Component);
            info.AddValue(nameof(Error), Error);
            // The collection itself is stored, so whatever type it has must be serializable or
            // serializing fails; the serialization constructor reads none of these keys, so
            // Component, Error and HardwareErrors come back as their defaults.
            info.AddValue(nameof(HardwareErrors), HardwareErrors);
        }
    }
}
