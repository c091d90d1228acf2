using System;


namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Zawiera dane dla zdarzenia powiadamiającego klasę aplikacji o wszelkiego rodzaju zmianach statusu
    /// </summary>
    /// <include file="Documentation/GnssRoverComponentConnectionChangedEventArgs.xml" path="xml/member[@name='GnssRoverComponentConnectionChangedEventArgs']/*"/>
    public sealed class GnssRoverConnectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Zwraca nazwę komponentu GNSS, którego zmienił się status wewnętrzny, na przykład data logging itp.
        /// </summary>
        /// <include file="Documentation/GnssRoverComponentConnectionChangedEventArgs.xml" path="xml/member[@name='Component']/*"/>
        public GnssRoverComponent Component { get; }

        /// <summary>
        /// Zwraca nowy status połączenia komponentu GNSS
        /// </summary>
        /// <include file="Documentation/GnssRoverComponentConnectionChangedEventArgs.xml" path="xml/member[@name='Status']/*"/>
        public GnssRoverConnectionStatus Status { get; }


        /// <summary>
        /// Only code inside this library can raise the event with these values, so a handler always
        /// gets a component paired with that component's new status and cannot build one itself.
        /// </summary>
        internal GnssRoverConnectionChangedEventArgs (GnssRoverComponent component, GnssRoverConnectionStatus status)
        {
            // Both properties are get-only and set once here, so a handler that keeps this object
            // sees the status as it was when the event was raised.
            Component = component;
            Status = status;
        }
    }
}
