using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="EventCommandParameterMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class EventCommandParameterMessageReceivedEventArgs : EventArgs
    {
        internal EventCommandParameterMessageReceivedEventArgs(EventCommandParameterMessage message)
        {
            Message = message;
        }

        public EventCommandParameterMessage Message { get; private set; }
    }
}
