/*
 * Event data wrapping one receiver event notification, set once by the internal constructor and
 * read-only to subscribers.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public sealed class GnssReceiverEventNotificationEventArgs : EventArgs
    {
        public GnssReceiverEventNotification EventNotification { get; }

        internal GnssReceiverEventNotificationEventArgs(GnssReceiverEventNotification eventNotification)
        {
            EventNotification = eventNotification;
        }
    }
}
