/*
 * Hands a decoded gyro frame to subscribers; only code in this assembly can create one because the
 * constructor is internal.
 */
using System;
using System.Diagnostics;
using ZalriVia.MachineSensors.Models;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public sealed class GyroMessageReceivedEventArgs : EventArgs, IGyroMessageReceivedEventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GyroMeasurementsMessage _message;

        internal GyroMessageReceivedEventArgs(GyroMeasurementsMessage message)
        {
            _message = message;
        }

        public GyroMeasurementsMessage Message
        {
            get
            {
                return _message;
            }
        }
    }
}
