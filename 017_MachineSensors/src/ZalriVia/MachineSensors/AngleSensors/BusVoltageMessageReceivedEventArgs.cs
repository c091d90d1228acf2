using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="BusVoltageMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class BusVoltageMessageReceivedEventArgs : EventArgs
    {
        internal BusVoltageMessageReceivedEventArgs(BusVoltageMessage message)
        {
            Message = message;
        }

        public BusVoltageMessage Message { get; private set; }
    }
}
