using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DataMigration.Imports
{
    /// <summary>
    /// Represents an import of sensor settings.
    /// </summary>
    public class SensorImport
    {
        /// <summary>
        /// Gets the main menu form instance.
        /// </summary>
        MainMenuForm _mainMenuForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorImport"/> class with the specified
        /// main menu form instance.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        public SensorImport(MainMenuForm mainMenuForm)
        {
            _mainMenuForm = mainMenuForm;
        }

        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Adds a new sensor with the specified type and serial number.
        /// </summary>
        /// <param name="sensorType"></param>
        /// <param name="serialNumber"></param>
        public void AddSensor(string sensorType, int serialNumber)
        {
            // The serial number is stored as its decimal text, so 1234 becomes "1234". The sensor
            // type string is passed through unchanged.
            _mainMenuForm.ex.StoreSensorSerialNumber(sensorType, serialNumber.ToString());
        }

        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Adds a new sensors with the specified sensor calibrations.
        /// </summary>
        public void AddSensorCalibration()
        {

        }
        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Updates the sensor calibrations for the given sensor to the specified values.
        /// </summary>
        public void UpdateSensorCalibration()
        {

        }
    }
}
