/*
 * Wraps one GnssRoverComponent as EventArgs so an initialization progress event can report which
 * component it concerns.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public sealed class GnssRoverInitializeProgressChangedEventArgs : EventArgs
    {
        internal GnssRoverInitializeProgressChangedEventArgs(
            GnssRoverComponent component)
        {
            this.Component = component;
        }

        public GnssRoverComponent Component { get; }
    }
}
