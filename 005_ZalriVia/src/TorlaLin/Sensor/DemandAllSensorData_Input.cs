/*
 * Bundles the settings one request for sensor data needs into an EventArgs object, so it can be
 * passed wherever an EventArgs is accepted. The constructor fixes the sensor mode, the two reset
 * flags, the offset and count pair, the chain's last address, six per-slot sensor types, the
 * chain-altered flag, and references to the main menu form and the serial port supervisor. Members
 * without a setter can only be given through that constructor. The six firmware bytes, the two
 * restore flags, the sensor number to add, the slot types and the last address can also be changed
 * later through their setters.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using System;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public class DemandAllSensorData_Input : EventArgs
    {
        /// <summary>
        /// The six firmware bytes start at 0xFF and the constructor never sets them, so each keeps
        /// 0xFF until a caller assigns it through its setter.
        /// </summary>
        byte _FW_Sensor1 = 0xFF;
        public byte FW_Sensor1
        {
            get
            {
                return this._FW_Sensor1;
            }
            set
            {
                this._FW_Sensor1 = value;
            }
        }

        byte _FW_Sensor2 = 0xFF;
        public byte FW_Sensor2
        {
            get
            {
                return this._FW_Sensor2;
            }
            set
            {
                this._FW_Sensor2 = value;
            }
        }

        byte _FW_Sensor3 = 0xFF;
        public byte FW_Sensor3
        {
            get
            {
                return this._FW_Sensor3;
            }
            set
            {
                this._FW_Sensor3 = value;
            }
        }

        byte _FW_Sensor4 = 0xFF;
        public byte FW_Sensor4
        {
            get
            {
                return this._FW_Sensor4;
            }
            set
            {
                this._FW_Sensor4 = value;
            }
        }

        byte _FW_Sensor5 = 0xFF;
        public byte FW_Sensor5
        {
            get
            {
                return this._FW_Sensor5;
            }
            set
            {
                this._FW_Sensor5 = value;
            }
        }

        byte _FW_Sensor6 = 0xFF;
        public byte FW_Sensor6
        {
            get
            {
                return this._FW_Sensor6;
            }
            set
            {
                this._FW_Sensor6 = value;
            }
        }

        /// <summary>
        /// When true: Fallback if not found at startup
        /// </summary>
        bool bFailedToReadAccInterpFromDisk_SoReadFromEEPROM;
        /// <summary>
        /// A plain flag behind a get/set pair; it starts false because the constructor does not
        /// assign it.
        /// </summary>
        public bool FailedToReadAccInterpFromDisk_SoReadFromEEPROM
        {
            get { return this.bFailedToReadAccInterpFromDisk_SoReadFromEEPROM; }
            set { this.bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = value; }
        }

        /// <summary>
        /// Starts false and changes only through the setter; the constructor has no parameter for
        /// it.
        /// </summary>
        bool bDontCall_RestoreEEPROM;
        public bool DontCall_RestoreEEPROM
        {
            get { return this.bDontCall_RestoreEEPROM; }
            set { this.bDontCall_RestoreEEPROM = value; }
        }

        /// <summary>
        /// Used for setting the not adding sensors to active distrubution
        /// </summary>
        SerialPortMethods.enumSensorNumber _sensorNumber_To_ADD;
        /// <summary>
        /// Stays at the enum's default value until the setter is used, since the constructor has no
        /// parameter for it.
        /// </summary>
        public SerialPortMethods.enumSensorNumber SensorNumber_To_ADD
        {
            get { return this._sensorNumber_To_ADD; }
            set { this._sensorNumber_To_ADD = value; }
        }

        /// <summary>
        /// AcqStart or statusStart
        /// </summary>
        enumTypeOfSensorMode typeOfSensorMode;
        /// <summary>
        /// Despite the Get prefix this property is read-only; the mode is fixed by the constructor
        /// and cannot be changed later.
        /// </summary>
        public enumTypeOfSensorMode GetTypeOfSensorMode
        {
            get { return this.typeOfSensorMode; }
        }

        /// <summary>
        /// bReset_CoordinatorParser
        /// </summary>
        bool bResetCoordinatorParser;
        /// <summary>
        /// Read-only; both reset flags come straight from the matching constructor arguments and
        /// are never changed inside this class.
        /// </summary>
        public bool GetResetCoordinatorParser
        {
            get { return this.bResetCoordinatorParser; }
        }

        /// <summary>
        /// bReset_SensorsAndCoordinator
        /// </summary>
        bool bResetSensorsAndCoordinator;
        public bool GetResetSensorsAndCoordinator
        {
            get { return this.bResetSensorsAndCoordinator; }
        }

        /// <summary>
        /// The constructor fills the six slot types in argument order, from the first type argument
        /// to slot one through the sixth to slot six. Unlike the Get-prefixed mode and reset flags,
        /// they also have setters.
        /// </summary>
        enumTypeOfSensor SensorOneIs;
        public enumTypeOfSensor GetSensorOneIs
        {
            get { return this.SensorOneIs; }
            set { this.SensorOneIs = value; }
        }

        enumTypeOfSensor SensorTwoIs;
        public enumTypeOfSensor GetSensorTwoIs
        {
            get { return this.SensorTwoIs; }
            set { this.SensorTwoIs = value; }
        }

        enumTypeOfSensor SensorThreeIs;
        public enumTypeOfSensor GetSensorThreeIs
        {
            get { return this.SensorThreeIs; }
            set { this.SensorThreeIs = value; }
        }

        enumTypeOfSensor SensorFourIs;
        public enumTypeOfSensor GetSensorFourIs
        {
            get { return this.SensorFourIs; }
            set { this.SensorFourIs = value; }
        }

        enumTypeOfSensor SensorFiveIs;
        public enumTypeOfSensor GetSensorFiveIs
        {
            get { return this.SensorFiveIs; }
            set { this.SensorFiveIs = value; }
        }

        enumTypeOfSensor SensorSixIs;
        public enumTypeOfSensor GetSensorSixIs
        {
            get { return this.SensorSixIs; }
            set { this.SensorSixIs = value; }
        }

        /// <summary>
        /// Taken from the constructor and replaceable through the setter; nothing here checks it
        /// against the six slot types.
        /// </summary>
        enumAddressOfLastSensorInChain AddressOfLastSensorInChain;
        public enumAddressOfLastSensorInChain GetAddressOfLastSensorInChain
        {
            get { return this.AddressOfLastSensorInChain; }
            set { this.AddressOfLastSensorInChain = value; }
        }

        /// <summary>
        /// This flag and the chain-altered flag below are read-only and keep the constructor's
        /// values for the life of the object.
        /// </summary>
        bool bAutoReconnectOnGoingSoSleep;
        public bool AutoReconnectOnGoingSoSleep
        {
            get { return bAutoReconnectOnGoingSoSleep; }
        }

        bool bSensorChainAlteredStreamMustBeReStarted;
        public bool SensorChainAlteredStreamMustBeReStarted
        {
            get { return bSensorChainAlteredStreamMustBeReStarted; }
        }

        /// <summary>
        /// Offset and count are stored exactly as passed; no range or sign check is made, and
        /// neither is compared with the other.
        /// </summary>
        int ioffset;
        public int offset
        {
            get { return ioffset; }
        }

        int icount;
        public int count
        {
            get { return icount; }
        }

        /// <summary>
        /// Holds whatever supervisor reference the constructor received, including null; the
        /// property only returns it.
        /// </summary>
        SerialPortSupervisor _serialPortSupervisor;
        public SerialPortSupervisor serialPortSupervisor
        {
            get { return _serialPortSupervisor; }
        }

        /// <summary>
        /// The form reference is likewise stored without a null check.
        /// </summary>
        MainMenuForm _mainMenuForm;
        public MainMenuForm mainMenuForm
        {
            get { return _mainMenuForm; }
        }

        public DemandAllSensorData_Input(MainMenuForm mainMenuFormIncoming,
                                        bool bAutoReconnectOnGoingSoSleepIncoming,
                                        SerialPortSupervisor serialPortSupervisorIncoming,
                                        enumTypeOfSensorMode typeOfSensorModeIncoming,

                                        bool bResetCoordinatorParserIncoming,
                                        bool bResetSensorsAndCoordinatorIncoming,

                                        int off, int cnt,

        enumAddressOfLastSensorInChain AddressOfLastSensorInChainIncoming,

        enumTypeOfSensor SensorOneIsIncoming,
        enumTypeOfSensor SensorTwoIsIncoming,
        enumTypeOfSensor SensorThreeIsIncoming,
        enumTypeOfSensor SensorFourIsIncoming,
        enumTypeOfSensor SensorFiveIsIncoming,
        enumTypeOfSensor SensorSixIsIncoming,

            bool bSensorChainAlteredStreamMustBeReStartedIncoming)
        {
            // The assignments follow the parameter list; the firmware bytes, the two restore flags
            // and the sensor number to add keep their field defaults.
            this._mainMenuForm = mainMenuFormIncoming;

            bAutoReconnectOnGoingSoSleep = bAutoReconnectOnGoingSoSleepIncoming;

            _serialPortSupervisor = serialPortSupervisorIncoming;

            this.typeOfSensorMode = typeOfSensorModeIncoming;

            this.bResetCoordinatorParser = bResetCoordinatorParserIncoming;
            this.bResetSensorsAndCoordinator = bResetSensorsAndCoordinatorIncoming;

            this.ioffset = off;
            this.icount = cnt;

            this.AddressOfLastSensorInChain = AddressOfLastSensorInChainIncoming;

            this.SensorOneIs = SensorOneIsIncoming;
            this.SensorTwoIs = SensorTwoIsIncoming;
            this.SensorThreeIs = SensorThreeIsIncoming;
            this.SensorFourIs = SensorFourIsIncoming;
            this.SensorFiveIs = SensorFiveIsIncoming;
            this.SensorSixIs = SensorSixIsIncoming;

            this.bSensorChainAlteredStreamMustBeReStarted = bSensorChainAlteredStreamMustBeReStartedIncoming;
        }
    }

}
