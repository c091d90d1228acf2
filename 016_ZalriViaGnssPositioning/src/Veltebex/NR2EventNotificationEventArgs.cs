/*
 * Wraps one NR2EventNotification value for event handlers; only this assembly can construct it,
 * and the value cannot change afterward.
 */
namespace ZalriVia.GnssPositioning.Veltebex
{
    using System;

    public sealed class NR2EventNotificationEventArgs : EventArgs
    {
        internal NR2EventNotificationEventArgs(
            NR2EventNotification eventNotification)
        {
            this.EventNotification = eventNotification;
        }

        public NR2EventNotification EventNotification { get; }
    }
}
