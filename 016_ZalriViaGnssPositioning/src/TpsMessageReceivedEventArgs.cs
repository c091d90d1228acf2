using System;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// TPS message received event argument
    /// </summary>
    public sealed class TpsMessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor is internal, so only this assembly raises the event; the message is
        /// stored as given.
        /// </summary>
        internal TpsMessageReceivedEventArgs(Tps.ITpsMessage message) => Message = message;
        /// <summary>
        /// TPS message
        /// </summary>
        public GnssPositioning.Tps.ITpsMessage Message { get; }
    }
}
