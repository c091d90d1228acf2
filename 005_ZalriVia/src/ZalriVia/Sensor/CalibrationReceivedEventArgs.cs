using System;
using System.Collections.Generic;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.Sensor
{
    /// <summary>
    /// The calibration table read from a wired sensor, handed to SensorTreeWrapper's handler.
    /// </summary>
    public class CalibrationReceivedEventArgs : EventArgs
    {
        public CalibrationReceivedEventArgs(ISensor sensor, IList<CalibrationPoint> calibrationPoints)
        {
            Sensor = sensor;
            CalibrationPoints = calibrationPoints;
        }

        public ISensor Sensor { get; }

        public IList<CalibrationPoint> CalibrationPoints { get; }
    }
}
