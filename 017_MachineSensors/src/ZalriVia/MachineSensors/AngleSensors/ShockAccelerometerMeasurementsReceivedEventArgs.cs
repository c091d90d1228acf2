using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raised with one decoded <see cref="ShockAccelerometerMeasurementsMessage"/>; every handler receives the same message object.
    /// </summary>
    public sealed class ShockAccelerometerMeasurementsReceivedEventArgs : EventArgs
    {
        internal ShockAccelerometerMeasurementsReceivedEventArgs(ShockAccelerometerMeasurementsMessage message)
        {
            Message = message;
        }

        public ShockAccelerometerMeasurementsMessage Message { get; private set; }
    }
}
