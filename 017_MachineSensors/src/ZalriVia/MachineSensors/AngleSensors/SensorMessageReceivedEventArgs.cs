/*
 * Passes any decoded sensor message to subscribers as its interface; handlers can check Id to
 * learn its concrete kind.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public sealed class SensorMessageReceivedEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISensorMessage _message;

        internal SensorMessageReceivedEventArgs(ISensorMessage message)
        {
            _message = message;
        }

        public ISensorMessage Message
        {
            get
            {
                return _message;
            }
        }
    }
}
