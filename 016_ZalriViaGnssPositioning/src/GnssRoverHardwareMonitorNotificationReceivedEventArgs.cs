using System;
using System.Collections.Generic;


namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Zawiera dane dla zdarzenia powiadamiającego klasę aplikacji o problemach z odbiornikiem wykrytych przez <i>Hardware Monitoring</i>
    /// </summary>
    /// <include file="Documentation/GnssRoverHardwareMonitorNotificationReceivedEventArgs.xml" path="xml/member[@name='GnssRoverHardwareMonitorNotificationReceivedEventArgs']/*"/>
    public sealed class GnssRoverHardwareMonitorNotificationReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Zwraca listę flag wykrytych przez monitor sprzętowy. Jeżeli lista nie jest pusta, należy wyłączyć i ponownie włączyć połączenie do odbiornika.
        /// </summary>
        /// <include file="Documentation/GnssRoverHardwareMonitorNotificationReceivedEventArgs.xml" path="xml/member[@name='Errors']/*"/>
        public ICollection<GnssRoverHardwareError> Errors { get; }


        /// <summary>
        /// The collection is kept as given, not copied, so a later change by the caller shows in
        /// Errors; a non-empty list means the receiver connection should be switched off and on
        /// again.
        /// </summary>
        internal GnssRoverHardwareMonitorNotificationReceivedEventArgs (ICollection<GnssRoverHardwareError> errors)
        {
            // A null argument is stored as null, so handlers should check Errors before reading
            // it.
            Errors = errors;
        }
    }
}
