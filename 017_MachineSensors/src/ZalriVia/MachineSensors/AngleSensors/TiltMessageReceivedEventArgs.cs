using System;
using ZalriVia.MachineSensors.Models;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="TiltMeasurementsMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class TiltMessageReceivedEventArgs : EventArgs, ITiltMessageReceivedEventArgs
    {
        internal TiltMessageReceivedEventArgs(TiltMeasurementsMessage message)
        {
            Message = message;
        }

        public TiltMeasurementsMessage Message { get; private set; }
    }
}
