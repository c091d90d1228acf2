using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;

using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using Microsoft.WindowsMobile.DirectX;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
	public partial class SerialPortSupervisor : ZalriViaForm
	{
        /// <summary>
        /// The wired sensor chain (sensor service), set when the chain is started in a wired
        /// configuration; null for the radio chain.
        /// </summary>
        public ZalriVia.Sensor.SensorTreeWrapper WiredSensorLogic;

        public bool IsWiredSensorConfiguration { get; set; }

        #region Siliga

        private const int iMinSamplesRequiredToTriggerLowBatteryWarning = 50;
        /// <summary>
        /// 0.2617994 rad is 15 degrees.
        /// </summary>
        private const float fOutsideVariationCompass = 0.2617994f;
        private const float fValueToSubtractFilterRegularSensor = 0.1f;
        private const float fValueToSubtractFilterCompass = 0.05f;
        /// <summary>
        /// 0.005235988 rad is 0.3 degrees.
        /// </summary>
        private const float fValue_ToAddToAngle = 0.005235988f;

        internal bool bPacketLossUpDated = false;
        private int iiNumberOfPacketLosses = 0;

        internal int iNumberOfPacketLosses
        {
            get { return iiNumberOfPacketLosses; }
            set { iiNumberOfPacketLosses = value; }
        }

        private PitchRollFilter pitchRollFilter;

        private bool bImpactActiveSensorOne = false;
        private bool bImpactActiveSensorThree = false;
        private bool bImpactActiveSensorFour = false;
        private bool bImpactActiveSensorFive = false;

        private float fValueSquared;
        private float fLaserBeam = 0.0f;

        internal short BoomLQI;
        internal short ArmLQI;
        internal short BucketLQI;
        internal short PitchRollCompassLQI;
        internal short ArticBoomLQI;
        internal short TiltBucketLQI;

        private bool bSensor3_isDisabled = false;
        private bool bSensor6_isDisabled = false;

        #endregion
        #region fx fy fNewestAngle...

        private float fX = 0.0f;
        private float fY = 0.0f;

        private float fNewestAngle = 0.0f;
        private float fSecondNewestAngle = 0.0f;

        #endregion
        #region Enums

        private enumAddressOfLastSensorInChain AddressOfLastSensorInChain = enumAddressOfLastSensorInChain.NO_ANSWER;
        private enumTypeOfSensorMode typeOfSensorMode = enumTypeOfSensorMode.NO_ANSWER;
		
        #endregion
        #region Singel-value fields

        private bool bResetCoordinatorParser = false;
        private bool bResetSensorsAndCoordinator = false;

        #endregion
        #region Infotainment

        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorOne = null;
        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorTwo = null;
        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorThree = null;
        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorFour = null;
        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorFive = null;
        internal TorlaLin.Sensor.WorkerThreadReadProgress workerThreadReadProgress_SensorSix = null;

        private TorlaLin.Sensor.WorkerThreadException workerThreadException = null;

        #endregion
        #region CurrentExcavatorType

        private CurrentExcavatorType currentExcavatorTypeEnum = CurrentExcavatorType.STANDARD;

        private bool bPitchRollSensorIncluded = false;

        #endregion
        #region Create DemandAllSensorData_Input

        private DemandAllSensorData_Input demandAllSensorData_Input;

        #endregion
        #region Float-variables, Offsets

        private float fPitchOffset;
        private float fRollOffset;
        private float fCompassOffset_X;
        private float fCompassOffset_Y;
        private float fCompassOffset_Z;
        private float fBoomOffset;
        private float fArticBoomOffset;
        private float fArmOffset;
        private float fBucketOffset;
        private float fTiltBucketOffset;

        internal float BucketOffset
        {
            get { return fBucketOffset; }
        }

        #endregion
        #region Float-variables, angles

        private float fPitchAngle = 0.0f;
        private float fRollAngle = 0.0f;
        private float fBoomAngle = 0.0f;
        private float fTiltAngle = 0.0f;
        private float fArticBoomAngle = 0.0f;
        private float fArmAngle = 0.0f;
        private float fArticArmAngle = 0.0f;
        private float fBucketAngle = 0.0f;
        private float fTiltBucketAngle = 0.0f;

        private float fCompassAngle = 0.0f;

        #endregion
        #region Float-variables, accelerometers, compass, laser beam

        private float fComp_X = 0.0f;
        private float fComp_Y = 0.0f;
        private float fComp_Z = 0.0f;

        private floatArrayStruct compassXStruct;
        private floatArrayStruct compassYStruct;
        private floatArrayStruct compassZStruct;

        internal floatArrayStruct CompassXStruct
        {
            get
            {
                return compassXStruct;
            }
            set
            {
                compassXStruct = value;
            }
        }

        internal floatArrayStruct CompassYStruct
        {
            get
            {
                return compassYStruct;
            }
            set
            {
                compassYStruct = value;
            }
        }

        internal floatArrayStruct CompassZStruct
        {
            get
            {
                return compassZStruct;
            }
            set
            {
                compassZStruct = value;
            }
        }

        private floatArrayStruct fAcc_XSensorOne;
        private floatArrayStruct fAcc_YSensorOne;

        private floatArrayStruct fAcc_XSensorTwo;
        private floatArrayStruct fAcc_YSensorTwo;

        private floatArrayStruct fAcc_XSensorThree;
        private floatArrayStruct fAcc_YSensorThree;

        private floatArrayStruct fAcc_XSensorFour;
        private floatArrayStruct fAcc_YSensorFour;

        private floatArrayStruct fAcc_XSensorFive;
        private floatArrayStruct fAcc_YSensorFive;

        private floatArrayStruct fAcc_XSensorSix;
        private floatArrayStruct fAcc_YSensorSix;

        private float fLaser = 0.0f;
        private float fTemperature;
        private float fBattery;
        private float fLowerLimitBattery;

        internal floatArrayStruct Acc_XSensorOne
        {
            get { return fAcc_XSensorOne; }
        }

        internal floatArrayStruct Acc_YSensorOne
        {
            get { return fAcc_YSensorOne; }
        }

        internal floatArrayStruct Acc_XSensorTwo
        {
            get { return fAcc_XSensorTwo; }
        }

        internal floatArrayStruct Acc_YSensorTwo
        {
            get { return fAcc_YSensorTwo; }
        }

        internal floatArrayStruct Acc_XSensorThree
        {
            get { return fAcc_XSensorThree; }
        }

        internal floatArrayStruct Acc_YSensorThree
        {
            get { return fAcc_YSensorThree; }
        }

        internal floatArrayStruct Acc_XSensorFour
        {
            get { return fAcc_XSensorFour; }
        }

        internal floatArrayStruct Acc_YSensorFour
        {
            get { return fAcc_YSensorFour; }
        }

        internal floatArrayStruct Acc_XSensorFive
        {
            get { return fAcc_XSensorFive; }
        }

        internal floatArrayStruct Acc_YSensorFive
        {
            get { return fAcc_YSensorFive; }
        }

        internal floatArrayStruct Acc_XSensorSix
        {
            get { return fAcc_XSensorSix; }
        }

        internal floatArrayStruct Acc_YSensorSix
        {
            get { return fAcc_YSensorSix; }
        }

        #endregion
        #region DEBUGS

        private int iDEBUG_Counter = 0;
		private int iDEBUG_CounterTemperature = 0;
		private int iDEBUG_CounterVoltage = 0;
		
		#endregion
		#region General Bools

		private bool bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = false;
		
		#endregion
		#region DOUBLEANGLES

		internal float fBoomAngle_UpdatedFromGetBoomAngle = 0;
		internal float fArmAngle_UpdatedFromGetArmAngle = 0;
		private float fBucketAngle_UpdatedFromGetBucketAngle = 0;
		internal float fTiltBucketAngle_UpdatedFromGetTiltBucketAngle = 0;
		internal float fPitchAngle_UpdatedFromGetPitchAngle = 0;
		internal float fRollAngle_UpdatedFromGetRollAngle = 0;
		internal float fArticBoomAngle_UpdatedFromGetArticBoomAngle = 0;
		internal float fCompassAngle_UpdatedFromGetCompassAngle = 0;

		internal float BucketAngle_UpdatedFromGetBucketAngle
		{
			get
			{
				// In dredger mode the stored bucket angle is shifted by a quarter turn (pi/2,
				// about 1.5708 rad) before being returned, matching the BucketAngle property.
				if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
				{
					return fBucketAngle_UpdatedFromGetBucketAngle + (float)Math.PI / 2;
				}
				else
				{
					return fBucketAngle_UpdatedFromGetBucketAngle;
				}
			}
		}

		/// <summary>
		/// Returns the stored value without the dredger quarter-turn shift, for callers that need
		/// the angle as last computed.
		/// </summary>
		internal float RawBucketAngle_UpdatedFromGetBucketAngle
		{
			get
			{
				return fBucketAngle_UpdatedFromGetBucketAngle;
			}
		}
		
		#endregion
        #region New

        internal bool GetSet_bCompassCalibrated
        {
            get { return bCompassCalibrated; }
            set { bCompassCalibrated = value; }
        }
        private Vector3 vCompassMiddleCompensation = new Vector3(0.0f, 0.0f, 0.0f);

        private bool bCompassCalibrated = false;

        internal RegularAngleSensorFilter regularAngleSensorFilterToUse =
            RegularAngleSensorFilter.Westerman;
        /// <summary>
        /// pi/60 rad is 3 degrees.
        /// </summary>
        private float fDifferenceAllowedWesterManFilter = (float)Math.PI / 60;
        private float fMaxValue = 28708;
        private float fMinValue = 23708;
        private int iNrOfTimesToAveragePitchRollWhileTurningRound = 10;

        private int iNumberOfItemsFirstImpactWesterMan = 3;
        private int iFirstItemToCheckSecondImpactWesterMan = 4;
        private int iLastNumberToCheckSecondImpactWesterman = 6;

        private float fBoomAcc_X = 0;
        private float fBoomAcc_Y = 0;

        private int iOkCOunterBoom = 3;

        private int iNoYawAngleCounter = 0;

        private float fBucketAcc_X = 0;
        private float fBucketAcc_Y = 0;

        private float fArmAcc_X = 0;
        private float fArmAcc_Y = 0;

        private float fArticBoomAcc_X = 0;
        private float fArticBoomAcc_Y = 0;

        private int iOkCOunterArticBoom = 3;
        private int iOkCOunterArm = 3;
        private int iOkCOunterBucket = 3;

        internal enumTypeOfSensor SensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
        internal enumTypeOfSensor SensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
        internal enumTypeOfSensor SensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
        internal enumTypeOfSensor SensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
        internal enumTypeOfSensor SensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
        internal enumTypeOfSensor SensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

        /// <summary>
        /// Scale factors of 1 leave compass axes unscaled until calibration values are applied.
        /// </summary>
        private float fCompass_X_ScaleFactor = 1.0f;
        private float fCompass_Y_ScaleFactor = 1.0f;
        private float fCompass_Z_ScaleFactor = 1.0f;

        /// <summary>
        /// Direction factors start at 1; a value of -1 would flip the sign of the corresponding
        /// angle.
        /// </summary>
        private float fCompassDirection = 1;
        private float fBoomDirection = 1;
        private float fArticBoomDirection = 1;
        private float fArmDirection = 1;
        private float fPitchDirection = 1;
        private float fRollDirection = 1;
        private float fBucketDirection = 1;
        private float fTiltBucketDirection = 1;

        private bool bTast;

        private bool bBoomSensorBatteryVoltageIsOK = true;
        private bool bPitchRollCompassSensorBatteryVoltageIsOK = true;
        private bool bArticBoomSensorBatteryVoltageIsOK = true;
        private bool bArmSensorBatteryVoltageIsOK = true;
        private bool bBucketSensorBatteryVoltageIsOK = true;
        private bool bTiltBucketSensorBatteryVoltageIsOK = true;

        /// <summary>
        /// 0xFF marks a firmware version not yet read from disk.
        /// </summary>
        private byte FW_Sensor1_ReadFromDisk = 0xFF;
        private byte FW_Sensor2_ReadFromDisk = 0xFF;
        private byte FW_Sensor3_ReadFromDisk = 0xFF;
        private byte FW_Sensor4_ReadFromDisk = 0xFF;
        private byte FW_Sensor5_ReadFromDisk = 0xFF;
        private byte FW_Sensor6_ReadFromDisk = 0xFF;


        /// <summary>
        /// One flag per slot for packet-loss tracking; 70 slots in total.
        /// </summary>
        internal bool[] packetLosses = new bool[70];

        // Internal sensor filtering...
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Pitch/roll smoothing weights: new sample 0.1, previous 0.9; they sum to 1 so a steady
        /// input converges to itself.
        /// </summary>
        private float fFilterWeightCurrentAccMeasurement_PitchRoll = 0.1f;
        private float fFilterWeightPreviousAccMeasurement_PitchRoll = 0.9f;
        private float fCompassAngle_k = 0;
        /// <summary>
        /// Compass smoothing weights, also 0.1 new and 0.9 old, summing to 1.
        /// </summary>
        private float fNewAngle_FilterConstantCompass = 0.1f;
        private float fOldAngle_FilterConstantCompass = 0.9f;
        /// <summary>
        /// 5 degrees expressed in radians, about 0.0873.
        /// </summary>
        private float fMaxVariation_GPSyawAngle = (float)(5 * Math.PI / 180);
        internal float fAccX_k_1_Sensor1 = 0;
        internal float fAccX_k_1_Sensor2 = 0;
        internal float fAccX_k_1_Sensor3 = 0;
        internal float fAccX_k_1_Sensor4 = 0;
        internal float fAccX_k_1_Sensor5 = 0;
        internal float fAccX_k_1_Sensor6 = 0;
        private float fAccX_k = 0;
        private float fAccX = 0;
        private bool bStopPitchRollFilter_AverageInstead = false;
        private float[] fLastYawAngleMeasurements = new float[4];
        internal float fAccY_k_1_Sensor1 = 0;
        internal float fAccY_k_1_Sensor2 = 0;
        internal float fAccY_k_1_Sensor3 = 0;
        internal float fAccY_k_1_Sensor4 = 0;
        internal float fAccY_k_1_Sensor5 = 0;
        internal float fAccY_k_1_Sensor6 = 0;
        private float fAccY_k = 0;
        private float fAccY = 0;
        private float fCosRollAngle = 1;
        private bool bNoYawAngleMovement;
        private int iCounter_NoMovementOnCompass = 0;
        private float fMinFilterConstant_Compass;
        private float fFilterConstant_PitchRoll;
        private float fMaxVariation_Compass;
        private bool bIgnorePitchAndRoll = false;
        internal bool useInternalPitchAndRoll;

        // Identifying faulty sensors...
        private float fIdealAmp;
        private float fValueToCalcFrom = 0;

        private float fTempAngle = 0;

        // For debug
        private PlacementTiltSensor tiltsensorPlacement;

        private int iDEBUG_DR_Counter = 0;
        private int iLowBattery_Counter = 0;
        private int packetLossCounter = 0;

        private TorlaLin.DrawingClasses.GraphicClasses.enumBatteryPowerStatus BatteryStatusToReturnFromSensorPowerStatus;

        private SensorCommunicationStatusHandler sensorCommunicationStatusHandler;

        private NewSensorDataEventHandler newSensorDataEventHandler;

        private SafeToDisposeEventHandler safeToDisposeEventHandler;

        private IdentifyNonRespondingSensorsCompleteEventHandler identifyNonRespondingSensorsCompleteEventHandler;

        private ChangeRFChannelCompleteEventHandler changeRFChannelCompleteEventHandler;

        private ChangeRFChannelProgressEventHandler changeRFChannelProgressEventHandler;

        private RadioErrorEventHandler radioErrorEventHandler;

        private CoordinatorNowConnectedEventHandler coordinatorNowConnectedEventHandler;

        private KillCoordinatorWarningFormEventHandler killCoordinatorWarningFormEventHandler;

        private KillDiagnosingFormEventHandler killDiagnosingFormEventHandler;

        private VerifyingRadioConnectionEventHandler verifyingRadioConnectionEventHandler;

        private ResultOfAddingSensorEventHandler resultOfAddingSensorEventHandler;

        private ResultOfImportingSensorChainEventHandler resultOfImportingSensorChainEventHandler;

        private CloseVerifyingRadioFormEventHandler closeVerifyingRadioFormEventHandler;

        private WorkerThreadReadProgressExceptionEventHandler workerThreadReadProgressExceptionEventHandler;

        private SensorsNotRespondingExceptionEventHandler sensorsNotRespondingExceptionEventHandler;

        private SerialPortReadTimeOutExceptionEventHandler serialPortReadTimeOutExceptionEventHandler;

        private LowBatteryWarningEventHandler lowBatteryWarningEventHandler;

        private NewCoordinatorWarningEventHandler newCoordinatorWarningEventHandler;

        private NewSensorCheckedEventHandler newSensorCheckedEventHandler;

        #endregion

        #region Siliga

        /// <summary>
        /// Calibration tables of X acceleration at eight orientations 45 degrees apart, with one
        /// entry per sensor for up to six sensors.
        /// </summary>
        internal float[] AccX_When_0deg = new float[6];
        internal float[] AccX_When_45deg = new float[6];
        internal float[] AccX_When_90deg = new float[6];
        internal float[] AccX_When_135deg = new float[6];
        internal float[] AccX_When_180deg = new float[6];
        internal float[] AccX_When_225deg = new float[6];
        internal float[] AccX_When_270deg = new float[6];
        internal float[] AccX_When_315deg = new float[6];

        /// <summary>
        /// Y acceleration counterpart of the tables above, same eight orientations and six sensor
        /// slots.
        /// </summary>
        internal float[] AccY_When_0deg = new float[6];
        internal float[] AccY_When_45deg = new float[6];
        internal float[] AccY_When_90deg = new float[6];
        internal float[] AccY_When_135deg = new float[6];
        internal float[] AccY_When_180deg = new float[6];
        internal float[] AccY_When_225deg = new float[6];
        internal float[] AccY_When_270deg = new float[6];
        internal float[] AccY_When_315deg = new float[6];

        #endregion

		internal SerialPortSupervisor(bool bResetCoordinatorParserIncoming, bool bResetSensorsAndCoordinatorIncoming, MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;

            bResetCoordinatorParser = bResetCoordinatorParserIncoming;
            bResetSensorsAndCoordinator = bResetSensorsAndCoordinatorIncoming;

            #region Defines SensorOneIs, SensorTwoIs, SensorThreeIs, AddressOfLastSensorInChain

            // Filter and variation constants are set first so they exist before the sensor chain
            // and offsets are configured.
            SetVariationAndFilterConstants();

            // DefineSensorChain also sets AddressOfLastSensorInChain, which the debug output and
            // later setup read.
            DefineSensorChain(false, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT); // Also sets AddressOfLastSensorInChain
			
			if (SerialPortSupervisor.bDEBUG_Constr)
			{
				Console.WriteLine("\nSerialPortSupervisor.Constructor#1");
				Console.WriteLine("\nSensorOneIs = " + SensorOneIs.ToString());
				Console.WriteLine("\nSensorTwoIs = " + SensorTwoIs.ToString());
				Console.WriteLine("\nSensorThreeIs = " + SensorThreeIs.ToString());
				Console.WriteLine("\nSensorFourIs = " + SensorFourIs.ToString());
				Console.WriteLine("\nSensorFiveIs = " + SensorFiveIs.ToString());
			    Console.WriteLine("\nSensorSixIs = " + SensorSixIs.ToString());
				Console.WriteLine("\nAddressOfLastSensorInChains = " + AddressOfLastSensorInChain.ToString());
			}
			
			#endregion

            // Must run after DefineSensorChain, since the excavator type is derived from the
            // sensor chain just defined.
            SetcurrentExcavatorType(); // Should be placed after defining the SensorChain

            // Offsets and directions are loaded last, once the chain and excavator type are known.
            SetSensorOffsetsAndDirections(false);
        }

        /// <summary>
        /// Constructor used for normal re-startup scenarios...
        /// </summary>
        internal SerialPortSupervisor(MainMenuForm MainMenuFormIncoming)
        {
            mainMenuForm = MainMenuFormIncoming;

            #region Define SensorOneIs, SensorTwoIs, SensorThreeIs, AddressOfLastSensorInChain

            // Unlike the other constructor, this one does not call DefineSensorChain, so the
            // sensor types keep their NOT_INSTALLED_SO_EXIT defaults unless set elsewhere.
            SetVariationAndFilterConstants();

            SetcurrentExcavatorType();

            SetSensorOffsetsAndDirections(false);

            bTast = true;

            // Only this constructor starts the tick timer; an instance built with the reset flags
            // never raises new-data events from a timer, only from LaserBeam or
            // TriggNewSensorData.
            windowsFormsTimer = new System.Windows.Forms.Timer();
            windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
            // The timer interval reuses the low-battery sample threshold, so the tick period is 50
            // ms; changing that constant also changes how often new-data events fire.
            windowsFormsTimer.Interval = iMinSamplesRequiredToTriggerLowBatteryWarning;
            windowsFormsTimer.Enabled = true;

            #endregion
        }


        /// <summary>
        /// Raises the new-data event on every tick whether or not any sensor value changed since
        /// the last tick, so listeners must tolerate repeated identical data.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
        {
            // The handler field may still be null when ticks start because the timer is enabled in
            // the constructor; the check keeps early ticks silent.
            if (newSensorDataEventHandler != null)
            {
                newSensorDataEventHandler.Invoke(this, System.EventArgs.Empty);
            }
        }

        internal float PitchAngle
        {
            get
            {
                return fPitchAngle;
            }
            set
            {
                fPitchAngle = value;
            }
        }

       
        internal float RollAngle
        {
            get
            {
                return fRollAngle;
            }
            set
            {
                fRollAngle = value;
            }
        }

        internal float CompassAngle
		{
			get
			{
				return fCompassAngle;
			}
			set
			{
				fCompassAngle = value;
			}
		}

		internal float TiltAngle
		{
			get
			{
				return fTiltAngle;
			}
			set
			{
				fTiltAngle = value;
			}
		}

        internal float BoomAngle
		{
			get
			{
				return fBoomAngle;
			}
			set
			{
				fBoomAngle = value;
			}
		}

		/// <summary>
		/// Setting the laser value fires the new-data event immediately, in addition to the timer
		/// ticks.
		/// </summary>
		internal float LaserBeam
		{
			get
			{
				return fLaserBeam;
			}
			set
			{
				fLaserBeam = value;

				if (newSensorDataEventHandler != null)
				{
					newSensorDataEventHandler.Invoke(this , System.EventArgs.Empty);
				}
			}
		}

		internal float ArticBoomAngle
		{
			get
			{
				return fArticBoomAngle;
			}
			set
			{
				fArticBoomAngle = value;
			}
		}

		internal float ArticArmAngle
		{
			get
			{
				return fArticArmAngle;
			}
		}

		internal float ArmAngle
		{
			get
			{
				return fArmAngle;
			}
			set
			{
				fArmAngle = value;
			}
		}

		internal float BucketAngle
		{
			// Getter and setter are inverse: in dredger mode the setter stores value minus pi/2
			// and the getter adds it back, so setting 1.0 stores about -0.5708 and reads back 1.0.
			// Changing one side alone breaks the round trip.
			get
			{
				// The shift depends on the mode at call time; if the mode changes between a set
				// and a get, the value read back differs by pi/2.
				if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
				{
					return fBucketAngle + (float)Math.PI / 2;
				}
				else
				{
					return fBucketAngle;
				}
			}
			set
			{
				if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
				{
					fBucketAngle = value - (float)Math.PI / 2;
				}
				else
				{
					fBucketAngle = value;
				}
			}
		}

		/// <summary>
		/// Goes through the supervisor held by the main menu form rather than this instance's own
		/// handler, so it raises that instance's event, with this object as sender.
		/// </summary>
		internal void TriggNewSensorData()
		{
			// Requires mainMenuForm and its serialPortSupervisor to be non-null, or this throws.
			if (mainMenuForm.serialPortSupervisor.newSensorDataEventHandler != null) 
			{
				mainMenuForm.serialPortSupervisor.newSensorDataEventHandler.Invoke(this , System.EventArgs.Empty);
			}
		}
	}
}
