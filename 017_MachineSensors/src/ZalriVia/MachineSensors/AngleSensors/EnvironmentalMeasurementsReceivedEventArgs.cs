using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="EnvironmentalMeasurementsMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class EnvironmentalMeasurementsReceivedEventArgs : EventArgs
    {
        internal EnvironmentalMeasurementsReceivedEventArgs(EnvironmentalMeasurementsMessage message)
        {
            Message = message;
        }

        public EnvironmentalMeasurementsMessage Message { get; private set; }
    }
}
