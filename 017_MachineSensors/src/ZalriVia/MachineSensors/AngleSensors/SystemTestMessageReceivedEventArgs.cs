using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="SystemTestMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class SystemTestMessageReceivedEventArgs : EventArgs
    {
        internal SystemTestMessageReceivedEventArgs(SystemTestMessage message)
        {
            Message = message;
        }

        public SystemTestMessage Message { get; private set; }
    }
}
