/*
 * Holds what a new-sensor wizard collects: serial number, calibration flag, two distances, sensor
 * type and name, all as unchecked auto-properties.
 */
using TorlaLin.Enums;

namespace TorlaLin.Sensor
{
    public class NewSensorWizard_TemporaryStore
    {
        public string SensorSerialNumber { get; set; }

        public bool SensorCalibrated { get; set; }

        public float FirstDistance { get; set; }
        
        public float SecondDistance { get; set; }

        public enumTypeOfSensor SensorType { get; set; }

        public string SensorName { get; set; }
    }
}
