/*
 * Extends the rotation-sensor base with a serial port and its COM port name, and leaves one
 * abstract method for probing the port and reading the sensor's parameters.
 */
using System;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors
{
    internal abstract class RotationSensorClassWithSerialPort : RotationSensorClass
    {
        #region Private Variables

        private String comPortName; // For example: COM3

        #endregion // Private Variables

        /// <summary>
        /// The port object is not created in this class, so it stays null until a subclass assigns
        /// it.
        /// </summary>
        internal System.IO.Ports.SerialPort serialPort;

        #region Properties

        internal String ComPortName
        {
            get { return comPortName; }
            set { comPortName = value; }
        }        

        #endregion // Properties

        internal RotationSensorClassWithSerialPort(MainMenuForm mainMenuForm, RotationSensorBrandEnum rotationSensorBrand) :
            base(mainMenuForm, rotationSensorBrand)
        { 
        }

        /// <summary>
        /// The result reports whether contact on the port succeeded.
        /// </summary>
        internal abstract bool CheckIfContactCanBeMadeOnComAndGetRelevantParameters();
    }
}
