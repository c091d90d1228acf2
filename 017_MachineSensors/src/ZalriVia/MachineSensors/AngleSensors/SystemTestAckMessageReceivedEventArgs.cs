using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="SystemTestAckMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class SystemTestAckMessageReceivedEventArgs : EventArgs
    {
        internal SystemTestAckMessageReceivedEventArgs(SystemTestAckMessage message)
        {
            Message = message;
        }

        public SystemTestAckMessage Message { get; private set; }
    }
}
