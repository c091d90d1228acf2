/*
 * Hands a decoded laser frame to subscribers; only this assembly can create one because the
 * constructor is internal, and the message is exposed as given.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public sealed class LaserMeasurementsMessageReceivedEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LaserMeasurementsMessage _message;

        internal LaserMeasurementsMessageReceivedEventArgs(LaserMeasurementsMessage message)
        {
            _message = message;
        }

        public LaserMeasurementsMessage Message
        {
            get
            {
                return _message;
            }
        }
    }
}
