using System;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// One sample of the rover's inertial measurement unit (MEMS): angular rates and accelerations
    /// on three axes, and the sampling interval in seconds.
    /// </summary>
    public sealed class MemsData
    {
        internal MemsData(float gyroscopeX, float gyroscopeY, float gyroscopeZ, float accelerometerX, float accelerometerY,
            float accelerometerZ, float interval)
        {
            GyroscopeX = gyroscopeX;
            GyroscopeY = gyroscopeY;
            GyroscopeZ = gyroscopeZ;
            AccelerometerX = accelerometerX;
            AccelerometerY = accelerometerY;
            AccelerometerZ = accelerometerZ;
            Interval = interval;
        }

        public float GyroscopeX { get; }

        public float GyroscopeY { get; }

        public float GyroscopeZ { get; }

        public float AccelerometerX { get; }

        public float AccelerometerY { get; }

        public float AccelerometerZ { get; }

        /// <summary>Gets the sampling interval in seconds.</summary>
        public float Interval { get; }
    }

    /// <summary>
    /// Provides data for the event raised when the inertial measurement unit has a sample.
    /// </summary>
    public sealed class MemsDataReceivedEventArgs : EventArgs
    {
        internal MemsDataReceivedEventArgs(MemsData data) => Data = data;

        public MemsData Data { get; }
    }
}
