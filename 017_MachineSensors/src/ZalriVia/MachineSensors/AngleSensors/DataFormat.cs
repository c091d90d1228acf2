namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// What a sensor streams. The number is sent to the sensor as is. Tilt is the raw accelerometer
    /// tilt (TiltMeasurements messages); Angles are the angles the sensor computes itself
    /// (CalculatedAngles messages). The parts name these two formats in several ways, and each
    /// other name stands for the same number.
    /// </summary>
    public enum DataFormat
    {
        Unknown = 0,

        Tilt = 1,
        rawData = Tilt,
        Raw = Tilt,
        Acceleration = Tilt,

        Angles = 2,
        angles = Angles,
        Angle = Angles,
        CalculatedAngles = Angles,
        Filtered = Angles,
        test = Angles,
        Quaternion = Angles,
        ContinuousMessageOrientation = Angles,

        /// <summary>Tilt and angles both.</summary>
        Mixed = 3,

        /// <summary>The firmware chooses.</summary>
        AUTO = 4,

        /// <summary>Roll only, as NMEA text.</summary>
        NmeaRollOnly = 5,

        /// <summary>Roll only, binary.</summary>
        BinaryRollOnly = 6,

        /// <summary>Diagnostic output of the firmware.</summary>
        Debug = 7
    }
}
