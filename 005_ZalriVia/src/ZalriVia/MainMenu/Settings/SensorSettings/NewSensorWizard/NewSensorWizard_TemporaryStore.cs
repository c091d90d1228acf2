using System;
using ZalriVia.Sensor.SerialPortIO;
using TorlaLin.Sensor;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    /// <summary>
    /// Temporarily stores the values relevant to a new sensor. If we wait with the writing operatation to the DB until
    /// we are done, then we have the possibility to quit the new sensor wizard without writing incorrect (or half written)
    /// values to the DB
    /// </summary>
    public class NewSensorWizard_TemporaryStore
    {
        /// <summary>
        /// The serial number
        /// </summary>
        private string sSensorSerialNumber;


        /// <summary>
        /// Is the sensor calibrated
        /// </summary>
        private bool bSensorCalibrated;





        /// <summary>
        /// Single
        /// </summary>
        private float fSingleAngleSensorOffset;


        /// <summary>
        /// Pitch
        /// </summary>
        private float fPitchOffset;


        /// <summary>
        /// Roll
        /// </summary>
        private float fRollOffset;


        /// <summary>
        /// Compass
        /// </summary>
        private float fCompassOffset_X;


        /// <summary>
        /// Compass
        /// </summary>
        private float fCompassOffset_Y;


        /// <summary>
        /// Envelope, blade measurements
        /// </summary>
        private float fFirstDistance;

        /// <summary>
        /// Envelope, blade measurements
        /// </summary>
        private float fSecondDistance;






        /// <summary>
        /// Singleangle/pitchroll combi/compass
        /// </summary>
        private enumTypeOfSensor enumSensorType;






        /// <summary>
        /// The sensor can be given a new name as well
        /// </summary>
        private string sSensorName;







        internal string SensorSerialNumber
        {
            get { return sSensorSerialNumber; }
            set { sSensorSerialNumber = value; }
        }



        internal bool SensorCalibrated
        {
            get { return bSensorCalibrated; }
            set { bSensorCalibrated = value; }
        }



        internal float SingleAngleSensorOffset
        {
            get { return fSingleAngleSensorOffset; }
            set { fSingleAngleSensorOffset = value; }
        }



        internal float PitchOffset
        {
            get { return fPitchOffset; }
            set { fPitchOffset = value; }
        }


        internal float RollOffset
        {
            get { return fRollOffset; }
            set { fRollOffset = value; }
        }



        internal float CompassOffset_X
        {
            get { return fCompassOffset_X; }
            set { fCompassOffset_X = value; }
        }


        internal float CompassOffset_Y
        {
            get { return fCompassOffset_Y; }
            set { fCompassOffset_Y = value; }
        }



        /// <summary>
        /// First of the two blade measurements. Read it together with SecondDistance.
        /// </summary>
        internal float FirstDistance
        {
            get { return fFirstDistance; }
            set { fFirstDistance = value; }
        }



        internal float SecondDistance
        {
            get { return fSecondDistance; }
            set { fSecondDistance = value; }
        }




        internal enumTypeOfSensor SensorType
        {
            get { return enumSensorType; }
            set { enumSensorType = value; }
        }

        /// <summary>
        /// The sensor can be given a new name as well
        /// </summary>
        internal string SensorName
        {
            get { return sSensorName; }
            set { sSensorName = value; }
        }
        



    }
}
