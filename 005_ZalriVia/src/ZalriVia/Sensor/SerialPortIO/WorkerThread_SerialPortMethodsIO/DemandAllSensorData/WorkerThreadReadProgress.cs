/*
 * Carries data both ways between the main program and the serial-port worker thread. Sensor
 * readings passed to the constructor travel out to the program. A large set of flags, sensor
 * selectors and enum choices travels in as requests and results. Every member is a plain field
 * behind a get/set property, or in one case a bare field, so the two sides coordinate only through
 * the values each one writes. The constructor sets ContinueWorkerThreadExecution to true and
 * clears ChangeSensorMode and ResetSensorsAndCoordinator. Every other flag starts false, the four
 * enable and disable selectors start at NONE_SO_EXIT, and the remaining enum fields start at their
 * zero value.
 */
using System;
using System.Threading;
using System.Linq;
using System.IO.Ports;

using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData
{
    /// <summary>
    /// Deriving from EventArgs lets an instance be passed to an event handler as its argument.
    /// </summary>
    internal class WorkerThreadReadProgress : EventArgs
    {
      
        /*********************************IN/OUT GET SET********************************************/
        /////////////////////////////////////////////////////////////////
        ////bool regarding DISABLE
        /////////////////////////////////////////////////////////////////
        //Disable installed sensors
        private bool bDisableInstalledSensors;
        /// <summary>
        /// Starts false because the constructor does not set it. Setting it leaves both disable
        /// selectors unchanged; they are written separately.
        /// </summary>
        internal bool DisableInstalledSensors 
        { 
            get 
            { 
                return this.bDisableInstalledSensors; 
            } 
            set 
            {
                this.bDisableInstalledSensors = value;
            } 
        }

        /// <summary>
        /// A field rather than a property, so callers can increment it with ++ or pass it by ref.
        /// The constructor does not set it, so it starts at 0.
        /// </summary>
        internal int iPacketLossCounter;
        //First sensor for DISABLE
        private SerialPortMethods.enumSensorNumber _FirstSensor_To_DISABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
        internal SerialPortMethods.enumSensorNumber FirstSensor_To_DISABLE
        {
            get
            {
                return this._FirstSensor_To_DISABLE;
            }
            set
            {
                this._FirstSensor_To_DISABLE = value;
            }
        }
        //Second sensor for DISABLE
        private SerialPortMethods.enumSensorNumber _SecondSensor_To_DISABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
        /// <summary>
        /// Has the same NONE_SO_EXIT default as the first disable selector, so it still reads
        /// NONE_SO_EXIT when only the first one has been set.
        /// </summary>
        internal SerialPortMethods.enumSensorNumber SecondSensor_To_DISABLE
        {
            get
            {
                return this._SecondSensor_To_DISABLE;
            }
            set
            {
                this._SecondSensor_To_DISABLE = value;
            }
        }
        /////////////////////////////////////////////////////////////////
        ////bool regarding ENABLE
        /////////////////////////////////////////////////////////////////
        //Enable installed sensors
        private bool bEnableDisabledSensors;
        /// <summary>
        /// Starts false and is independent of DisableInstalledSensors; both flags can be true at
        /// the same time.
        /// </summary>
        internal bool EnableDisabledSensors
        {
            get
            {
                return this.bEnableDisabledSensors;
            }
            set
            {
                this.bEnableDisabledSensors = value;
            }
        }
        //First sensor for ENABLE
        private SerialPortMethods.enumSensorNumber _FirstSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
        /// <summary>
        /// Defaults to NONE_SO_EXIT, like the disable selectors.
        /// </summary>
        internal SerialPortMethods.enumSensorNumber FirstSensor_To_ENABLE
        {
            get
            {
                return this._FirstSensor_To_ENABLE;
            }
            set
            {
                this._FirstSensor_To_ENABLE = value;
            }
        }
        //Second sensor for ENABLE
        private SerialPortMethods.enumSensorNumber _SecondSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
        /// <summary>
        /// Keeps NONE_SO_EXIT when only FirstSensor_To_ENABLE has been assigned.
        /// </summary>
        internal SerialPortMethods.enumSensorNumber SecondSensor_To_ENABLE
        {
            get
            {
                return this._SecondSensor_To_ENABLE;
            }
            set
            {
                this._SecondSensor_To_ENABLE = value;
            }
        }
        /////////////////////////////////////////////////////////////////
        ////bool regarding REQUEST SINGLE SENSOR DATA
        /////////////////////////////////////////////////////////////////
        //Single sensor of which data requested by user
        private SerialPortMethods.enumSensorNumber _SingleSensorOfWhichDataRequestedByUser;
        internal SerialPortMethods.enumSensorNumber SingleSensorOfWhichDataRequestedByUser
        {
            get
            {
                return this._SingleSensorOfWhichDataRequestedByUser;
            }
            set
            {
                this._SingleSensorOfWhichDataRequestedByUser = value;
            }
        }
        ///////////////////////////////////////////////////////
        private enumNewCoordinator_UserDecidedTo _newCoordinator_UserDecidedTo = enumNewCoordinator_UserDecidedTo.EXIT_DO_NOTHING;
        internal enumNewCoordinator_UserDecidedTo NewCoordinator_UserDecidedTo
        {
            get
            {
                return this._newCoordinator_UserDecidedTo;
            }
            set
            {
                this._newCoordinator_UserDecidedTo = value;
            }
        }
        //worker thread execution to true
        private bool bContinueWorkerThreadExecution;
        /// <summary>
        /// The constructor sets this to true, the only request flag that starts on. It is stored
        /// apart from Continue_DASD, so clearing one leaves the other as it was.
        /// </summary>
        internal bool ContinueWorkerThreadExecution 
        { 
            get 
            { 
                return this.bContinueWorkerThreadExecution; 
            } 
            set 
            {
                this.bContinueWorkerThreadExecution = value;
            } 
        }
        private bool bContinue_DASD;
        /// <summary>
        /// The constructor does not set it, so it starts false even though
        /// ContinueWorkerThreadExecution starts true.
        /// </summary>
        internal bool Continue_DASD
        {
            get
            {
                return this.bContinue_DASD;
            }
            set
            {
                this.bContinue_DASD = value;
            }
        }

        //Make sure sensor chain is running
        private bool bMakeSureSensorChainIsRunning;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool MakeSureSensorChainIsRunning 
        { 
            get 
            { 
                return this.bMakeSureSensorChainIsRunning; 
            } 
            set 
            {
                this.bMakeSureSensorChainIsRunning = value;
            } 
        }
        //Reguest data from single sensor
        private bool bSingleSensorDataRequestedByUser;
        /// <summary>
        /// Starts false. Setting it does not change SingleSensorOfWhichDataRequestedByUser; the two
        /// are written separately.
        /// </summary>
        internal bool SingleSensorDataRequestedByUser 
        { 
            get 
            { 
                return this.bSingleSensorDataRequestedByUser; 
            } 
            set 
            {
                this.bSingleSensorDataRequestedByUser = value;
            } 
        }


        //into store the failure that it stays in initCoord with S/N = 0
        private bool bInitCoord_SN_verificationFAILED;
        /// <summary>
        /// Starts false and changes only when a caller assigns it.
        /// </summary>
        internal bool InitCoord_SN_verificationFAILED
        {
            get
            {
                return this.bInitCoord_SN_verificationFAILED;
            }
            set
            {
                this.bInitCoord_SN_verificationFAILED = value;
            }
        }


        private bool bGO_AddFirstSensor;
        /// <summary>
        /// GO_AddFirstSensor, ReStart_SensorAdded and ReStart_SensorDeleted are three independent
        /// fields, all false at start. Setting one leaves the others as they were.
        /// </summary>
        internal bool GO_AddFirstSensor
        {
            get
            {
                return this.bGO_AddFirstSensor;
            }
            set
            {
                this.bGO_AddFirstSensor = value;
            }
        }
        private bool bReStart_SensorAdded;
        internal bool ReStart_SensorAdded
        {
            get
            {
                return this.bReStart_SensorAdded;
            }
            set
            {
                this.bReStart_SensorAdded = value;
            }
        }
        private bool bReStart_SensorDeleted;
        internal bool ReStart_SensorDeleted
        {
            get
            {
                return this.bReStart_SensorDeleted;
            }
            set
            {
                this.bReStart_SensorDeleted = value;
            }
        }
        private SerialPortMethods.enumSensorNumber _sensorNumber_To_DELETE;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value, not at NONE_SO_EXIT like the
        /// enable and disable selectors.
        /// </summary>
        internal SerialPortMethods.enumSensorNumber SensorNumber_To_DELETE
        {
            get
            {
                return this._sensorNumber_To_DELETE;
            }
            set
            {
                this._sensorNumber_To_DELETE = value;
            }
        }



        private enumTypeOfSensor _sensorOneIs;
        /// <summary>
        /// SensorOneIs through SensorSixIs are six separate slots, each starting at
        /// enumTypeOfSensor's zero value. There is no indexer, so code that picks a slot by number
        /// must map the number to the right property itself.
        /// </summary>
        internal enumTypeOfSensor SensorOneIs
        {
            get
            {
                return this._sensorOneIs;
            }
            set
            {
                this._sensorOneIs = value;
            }
        }
        private enumTypeOfSensor _sensorTwoIs;
        internal enumTypeOfSensor SensorTwoIs
        {
            get
            {
                return this._sensorTwoIs;
            }
            set
            {
                this._sensorTwoIs = value;
            }
        }
        private enumTypeOfSensor _sensorThreeIs;
        internal enumTypeOfSensor SensorThreeIs
        {
            get
            {
                return this._sensorThreeIs;
            }
            set
            {
                this._sensorThreeIs = value;
            }
        }
        private enumTypeOfSensor _sensorFourIs;
        internal enumTypeOfSensor SensorFourIs
        {
            get
            {
                return this._sensorFourIs;
            }
            set
            {
                this._sensorFourIs = value;
            }
        }
        private enumTypeOfSensor _sensorFiveIs;
        internal enumTypeOfSensor SensorFiveIs
        {
            get
            {
                return this._sensorFiveIs;
            }
            set
            {
                this._sensorFiveIs = value;
            }
        }
        private enumTypeOfSensor _sensorSixIs;
        internal enumTypeOfSensor SensorSixIs
        {
            get
            {
                return this._sensorSixIs;
            }
            set
            {
                this._sensorSixIs = value;
            }
        }
        private enumAddressOfLastSensorInChain _numberOfInstalledSensors;
        /// <summary>
        /// Starts at the enum's zero value. Nothing in this class keeps it consistent with how many
        /// of the six type slots have been filled.
        /// </summary>
        internal enumAddressOfLastSensorInChain NumberOfInstalledSensors
        {
            get
            {
                return this._numberOfInstalledSensors;
            }
            set
            {
                this._numberOfInstalledSensors = value;
            }
        }
        //Start Autoconnect
        private bool bStartAutoReconnect;
        /// <summary>
        /// Separate from StartAutoReconnectWhenConfirmedSensorConnection. Both start false and can
        /// be set independently.
        /// </summary>
        internal bool StartAutoReconnect
        {
            get
            {
                return this.bStartAutoReconnect;
            }
            set
            {
                this.bStartAutoReconnect = value;
            }
        }
        //Start Autoconnect
        private bool bStartAutoReconnectWhenConfirmedSensorConnection;
        internal bool StartAutoReconnectWhenConfirmedSensorConnection
        {
            get
            {
                return this.bStartAutoReconnectWhenConfirmedSensorConnection;
            }
            set
            {
                this.bStartAutoReconnectWhenConfirmedSensorConnection = value;
            }
        }
        //bool to save new values in EEPROM
        private bool bSaveToEEPROM;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool SaveToEEPROM
        {
            get
            {
                return this.bSaveToEEPROM;
            }
            set
            {
                this.bSaveToEEPROM = value;
            }
        }


        private enumSensorAngle_Calibration sensorAngle_Calibration;
        /// <summary>
        /// Starts at enumSensorAngle_Calibration's zero value.
        /// </summary>
        internal enumSensorAngle_Calibration SensorAngle_Calibration
        {
            get
            {
                return this.sensorAngle_Calibration;
            }
            set
            {
                this.sensorAngle_Calibration = value;
            }
        }

        private bool bCoordinatorConnectedAgain;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool CoordinatorConnectedAgain
        {
            get
            {
                return this.bCoordinatorConnectedAgain;
            }
            set
            {
                this.bCoordinatorConnectedAgain = value;
            }
        }


        private enumRadioChannelNumber enRadioChannel;
        /// <summary>
        /// Stored apart from ReadRFchannel, though both use the same enum type. Writing one never
        /// changes the other.
        /// </summary>
        internal enumRadioChannelNumber RadioChannelValue
        {
            get
            {
                return this.enRadioChannel;
            }
            set
            {
                this.enRadioChannel = value;
            }
        }

        private enumRadioChannelNumber _ReadRFchannel;
        internal enumRadioChannelNumber ReadRFchannel
        {
            get
            {
                return this._ReadRFchannel;
            }
            set
            {
                this._ReadRFchannel = value;
            }
        }

        //Set/read RF Channel
        private bool bChangeRadioChannel;
        /// <summary>
        /// Separate from ChangeRadioChannelComplete, and both start false. Setting this flag does
        /// not clear the completion flag, and setting the completion flag does not clear this one.
        /// </summary>
        internal bool ChangeRadioChannel
        {
            get
            {
                return this.bChangeRadioChannel;
            }
            set
            {
                this.bChangeRadioChannel = value;
            }
        }
        //Set/read RF Channel complete
        private bool bChangeRadioChannelComplete;
        internal bool ChangeRadioChannelComplete
        {
            get
            {
                return this.bChangeRadioChannelComplete;
            }
            set
            {
                this.bChangeRadioChannelComplete = value;
            }
        }

        private enumRF_Switch_Failed_UserDecidedTo _RF_Switch_Failed_TryAgain;
        /// <summary>
        /// The only accessor for _RF_Switch_Failed_TryAgain. It starts at the enum's zero value.
        /// </summary>
        internal enumRF_Switch_Failed_UserDecidedTo RF_Switch_Failed_UserDecidedTo
        {
            get
            {
                return this._RF_Switch_Failed_TryAgain;
            }
            set
            {
                this._RF_Switch_Failed_TryAgain = value;
            }
        }


        //Enable sleep mode
        private bool bEnterSleepMode;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool EnterSleepMode
        {
            get
            {
                return this.bEnterSleepMode;
            }
            set
            {
                this.bEnterSleepMode = value;
            }
        }
        //ID non-responding nodes
        private bool bIdentifyNonRespondingSensors;
        /// <summary>
        /// Paired by name with IdentifyNonRespondingSensorsComplete but stored separately; setting
        /// one leaves the other unchanged.
        /// </summary>
        internal bool IdentifyNonRespondingSensors
        {
            get
            {
                return this.bIdentifyNonRespondingSensors;
            }
            set
            {
                this.bIdentifyNonRespondingSensors = value;
            }
        }
        //ID non-responding nodes
        private bool bIdentifyNonRespondingSensorsComplete;
        internal bool IdentifyNonRespondingSensorsComplete
        {
            get
            {
                return this.bIdentifyNonRespondingSensorsComplete;
            }
            set
            {
                this.bIdentifyNonRespondingSensorsComplete = value;
            }
        }
        //Reconnect after auto-identify
        private bool bReconnectAfterIdentifyNonRespondingSensors;
        /// <summary>
        /// Starts false and is not cleared when either identify flag changes.
        /// </summary>
        internal bool ReconnectAfterIdentifyNonRespondingSensors
        {
            get
            {
                return this.bReconnectAfterIdentifyNonRespondingSensors;
            }
            set
            {
                this.bReconnectAfterIdentifyNonRespondingSensors = value;
            }
        }
        //bool to receive failure has occured
        private bool bReceiveFailureHasOccured;
        /// <summary>
        /// Starts false, and only a caller resets it.
        /// </summary>
        internal bool ReceiveFailureHasOccured
        {
            get
            {
                return this.bReceiveFailureHasOccured;
            }
            set
            {
                this.bReceiveFailureHasOccured = value;
            }
        }
        //Change sensor mode
        private bool bChangeSensorMode;
        /// <summary>
        /// The constructor sets this to false explicitly, which is the same as the field's default.
        /// </summary>
        internal bool ChangeSensorMode
        {
            get
            {
                return this.bChangeSensorMode;
            }
            set
            {
                this.bChangeSensorMode = value;
            }
        }
        //Reset sensors and coordinator
        private bool bResetSensorsAndCoordinator;
        /// <summary>
        /// The constructor also sets this to false, matching its default.
        /// </summary>
        internal bool ResetSensorsAndCoordinator
        {
            get
            {
                return this.bResetSensorsAndCoordinator;
            }
            set
            {
                this.bResetSensorsAndCoordinator = value;
            }
        }
        //Import sensor chain from coordinator
        private bool bImportSensorChainFromCoordinator;
        /// <summary>
        /// ImportSensorChainFromCoordinator and ImportSensorTwoFromCoordinator are separate flags.
        /// Both start false and can be set independently.
        /// </summary>
        internal bool ImportSensorChainFromCoordinator
        {
            get
            {
                return this.bImportSensorChainFromCoordinator;
            }
            set
            {
                this.bImportSensorChainFromCoordinator = value;
            }
        }
        //Import sensor two from coordinator
        private bool bImportSensorTwoFromCoordinator;
        internal bool ImportSensorTwoFromCoordinator
        {
            get
            {
                return this.bImportSensorTwoFromCoordinator;
            }
            set
            {
                this.bImportSensorTwoFromCoordinator = value;
            }
        }
        //Mode where sensor is located (calibration or power save)
        private enumTypeOfSensorMode typeOfSensorMode;
        /// <summary>
        /// Starts at enumTypeOfSensorMode's zero value.
        /// </summary>
        internal enumTypeOfSensorMode TypeOfSensorMode
        {
            get
            {
                return this.typeOfSensorMode;
            }
            set
            {
                this.typeOfSensorMode = value;
            }
        }
        //Software changes done
        private bool bSensorSoftwareChangeRequiredByUser;
        /// <summary>
        /// Starts false and is independent of the SensorSoftwareChecks array.
        /// </summary>
        internal bool SensorSoftwareChangeRequiredByUser
        {
            get
            {
                return this.bSensorSoftwareChangeRequiredByUser;
            }
            set
            {
                this.bSensorSoftwareChangeRequiredByUser = value;
            }
        }
        ////Software changes from user
        private bool[] bSensorSoftwareChecks = new bool[] { false, true };
        /// <summary>
        /// Starts as the two-element array {false, true}. The getter returns that array itself, so
        /// writing an element through SensorSoftwareChecks changes this instance, and the setter
        /// may replace it with an array of any length.
        /// </summary>
        internal bool[] SensorSoftwareChecks
        {
            get
            {
                return this.bSensorSoftwareChecks;
            }
            set
            {
                this.bSensorSoftwareChecks = value;
            }
        }
        //SerialNumber from coordinator
        private byte[] _SN_Coordinator = new byte[8];
        /// <summary>
        /// Starts as eight zero bytes and is returned by reference. Its length is eight only until
        /// a caller assigns another array.
        /// </summary>
        internal byte[] SN_Coordinator
        {
            get
            {
                return this._SN_Coordinator;
            }
            set
            {
                this._SN_Coordinator = value;
            }
        }
        //coordinator synchronized
        private bool bCoordinatorIsSynchronized;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool CoordinatorIsSynchronized
        {
            get
            {
                return this.bCoordinatorIsSynchronized;
            }
            set
            {
                this.bCoordinatorIsSynchronized = value;
            }
        }
        //#############################CheckIfCoordinatorIsConnected#################################################
        private bool bCheckIfCoordinatorIsConnected;
        /// <summary>
        /// Starts false.
        /// </summary>
        internal bool CheckIfCoordinatorIsConnected
        {
            get
            {
                return this.bCheckIfCoordinatorIsConnected;
            }
            set
            {
                this.bCheckIfCoordinatorIsConnected = value;
            }
        }
        /***************************Worker Thread Variables to pass data to Main Program********************************/
        //#############################iSensorNumber#################################################
        private int iSensorNumber;
        /// <summary>
        /// Holds the value passed as iSensorNumberIncoming. The setter can overwrite it on the same
        /// instance.
        /// </summary>
        internal int GetSetSensorNumber
        {
            get
            {
                return this.iSensorNumber;
            }
            set
            {
                this.iSensorNumber = value;
            }
        }
        //#############################fAcc_X#################################################
        private float fAcc_X;
        /// <summary>
        /// Returns fAcc_XIncoming unchanged until it is overwritten through the setter.
        /// </summary>
        internal float GetSetAcc_X
        {
            get
            {
                return this.fAcc_X;
            }
            set
            {
                this.fAcc_X = value;
            }
        }
        //#############################fAcc_Y#################################################
        private float fAcc_Y;
        /// <summary>
        /// Returns fAcc_YIncoming unchanged until it is overwritten through the setter.
        /// </summary>
        internal float GetSetAcc_Y
        {
            get
            {
                return this.fAcc_Y;
            }
            set
            {
                this.fAcc_Y = value;
            }
        }
        //#############################fAcc_Z#################################################
        private float fAcc_Z;
        /// <summary>
        /// Returns fAcc_ZIncoming unchanged until it is overwritten through the setter.
        /// </summary>
        internal float GetSetAcc_Z
        {
            get
            {
                return this.fAcc_Z;
            }
            set
            {
                this.fAcc_Z = value;
            }
        }
        //#############################fComp_X#################################################
        private float fComp_X;
        internal float GetSetComp_Y
        {
            get
            {
                return this.fComp_X;
            }
            set
            {
                this.fComp_Y = value;
            }
        }
        //#############################fComp_Y#################################################
        private float fComp_Y;
        internal float GetSetComp_X
        {
            get
            {
                return this.fComp_Y;
            }
            set
            {
                this.fComp_X = value;
            }
        }
        //#############################fComp_Z#################################################
        private float fComp_Z;
        internal float GetSetComp_Z
        {
            get
            {
                // The getter returns the stored value negated, while the setter and the
                // constructor store it as given. For example, a value of 2.5 reads back as -2.5,
                // and 0 reads back as -0.0f, which compares equal to 0.
                return -this.fComp_Z;
            }
            set
            {
                this.fComp_Z = value;
            }
        }
        //#############################fTemperature#################################################
        private float fTemperature;
        /// <summary>
        /// Returns fTempIncoming as stored, with no conversion.
        /// </summary>
        internal float GetSetTemperature
        {
            get
            {
                return this.fTemperature;
            }
            set
            {
                this.fTemperature = value;
            }
        }
        //#############################fBattery#################################################
        private float fBattery;
        /// <summary>
        /// Returns fBatteryIncoming as stored, with no conversion.
        /// </summary>
        internal float GetSetBattery
        {
            get
            {
                return this.fBattery;
            }
            set
            {
                this.fBattery = value;
            }
        }
        //#############################fLaser#################################################
        private float fLaser;
        /// <summary>
        /// Returns fLaserIncoming as stored, with no conversion.
        /// </summary>
        internal float GetSetLaser
        {
            get
            {
                return this.fLaser;
            }
            set
            {
                this.fLaser = value;
            }
        }
        //#############################LQI#################################################
        private byte LQI;
        /// <summary>
        /// A byte, so the stored value is always in the range 0 to 255.
        /// </summary>
        internal byte GetSetLQI
        {
            get
            {
                return this.LQI;
            }
            set
            {
                this.LQI = value;
            }
        }
        /***************************CONSTRUCTOR********************************/
        internal WorkerThreadReadProgress(int iSensorNumberIncoming, float fAcc_XIncoming, float fAcc_YIncoming, float fAcc_ZIncoming, float fComp_XIncoming,
                                            float fComp_YIncoming, float fComp_ZIncoming, float fTempIncoming, float fBatteryIncoming, float fLaserIncoming, byte LQIincoming)
        {
            // The only flag this constructor sets to true. All request flags it does not mention
            // keep their default of false.
            this.bContinueWorkerThreadExecution = true;
            this.bChangeSensorMode = false;
            // The constructor sets this and ChangeSensorMode to false explicitly. Both would
            // already be false by default.
            this.bResetSensorsAndCoordinator = false;
            /***************************Worker Thread Variables to pass data to Main Program********************************/
            //#############################iSensorNumber#################################################
            this.iSensorNumber = iSensorNumberIncoming;
            //#############################fAcc_X#################################################
            this.fAcc_X = fAcc_XIncoming;
            //#############################fAcc_Y#################################################
            this.fAcc_Y = fAcc_YIncoming;
            //#############################fAcc_Z#################################################
            this.fAcc_Z = fAcc_ZIncoming;
            //#############################fComp_X#################################################
            this.fComp_X = fComp_XIncoming;
            //#############################fComp_Y#################################################
            this.fComp_Y = fComp_YIncoming;
            //#############################fComp_Z#################################################
            this.fComp_Z = fComp_ZIncoming;
            //#############################fTemperature#################################################
            this.fTemperature = fTempIncoming;
            //#############################fBattery#################################################
            this.fBattery = fBatteryIncoming;
            //#############################fLaser#################################################
            this.fLaser = fLaserIncoming;
            //#############################LQI#################################################
            this.LQI = LQIincoming;
        }//internal WorkerThreadReadProgress(int iSensorNumberIncoming, float fAcc_XIncoming, float fAcc_YIncoming, float fAcc_ZIncoming, float fComp_XIncoming
       
    }
}
