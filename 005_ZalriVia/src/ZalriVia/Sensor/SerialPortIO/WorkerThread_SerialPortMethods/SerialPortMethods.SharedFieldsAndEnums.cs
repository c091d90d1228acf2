/*
 * Holds the shared static state of the serial-port sensor code, together with one CRC-8 helper.
 * There is one SerialPort, plus fixed-size read and command buffers, the latest readings of six
 * sensors, per-sensor calibration tables and serial numbers, and many status, debug and
 * configuration flags. All of them are static, so each exists once per process and every method of
 * the class uses the same copies. The enums name sensor positions, command numbers, address checks
 * and disconnect causes. The delegate lets callers receive coordinator status changes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using NETCF_and_dotNET_Shared_ClassAndEnumDefinitions;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {

        /// <summary>
        /// Computes an 8-bit CRC over the first msgsize bytes, starting from zero and taking each
        /// byte least-significant bit first. Each byte is XORed into k; then, for eight rounds, k
        /// shifts right and 0x8C is XORed in whenever the bit shifted out was 1. For the single
        /// byte 0x01 the register goes 0x8C, 0x46, 0x23, 0x9D, 0xC2, 0x61, 0xBC and ends at 0x5E. A
        /// msgsize of 0 returns 0, and a msgsize above msg.Length throws IndexOutOfRangeException.
        /// </summary>
        private static byte HashCRC8(byte[] msg, byte msgsize)
        {
            byte c;
            byte p;
            byte k = 0;
            for (p = 0; p < msgsize; p++)
            {
                // Convert.ToByte cannot overflow here, because XOR and right shift of values below
                // 256 stay below 256.
                k = Convert.ToByte(k ^ msg[p]);
                for (c = (byte)8; c > 0; c--)
                {
                    if ((k & 1) == 1)
                    {
                        k = Convert.ToByte((k >> 1) ^ 0x8c);
                    }
                    else
                    {
                        k >>= 1;
                    }
                }
            }
            return k;
        }



        /// <summary>
        /// Debug switches, all starting false. Each is a mutable static, so it can be switched on
        /// at run time; bDEBUG_VERSION further down is the exception.
        /// </summary>
        private static bool bDEBUG_SW_Settings = false;
        private static bool bDEBUG_ImpChainFromCoord = false;


        private static bool bDEBUG_DisableSensors = false;


        private static bool bDEBUG_SingleSensorDataRequested = false;


        private static bool bDEBUG_ContactKnownSensor = false;



        private static bool bDEBUG_eepCoord = false;

        private static bool bDEBUG_SNstoredAt = false;

        private static bool bDEBUG_wTemp = false;

        private static bool bDEBUG_rTempAndComp = false;
        private static bool bDEBUG_TemperatureReading = false;

        private static bool bDEBUG_CheckFIRMW = false;

        private static bool bDEBUG_CheckBattery = false;

        private static bool bDEBUG_StoreBatteryV = false;


        private static bool bDEBUG_RBV = false;

        private static bool bDEBUG_AccCoeff = false;


        private static bool bDEBUG_TryToOpen = false;

        private static bool bDEBUG_WriteSN_TwoLast = false;


        private static bool bDEBUG_CheckDirect = false;

        private static bool bDEBUG_DASD_ExitConfirmed = false;



        private static bool bDEBUG_SSC = false;
        private static bool bDEBUG_ReEst = false;

        private static bool bDEBUG_rSN = false;
        private static bool bDEBUG_rPREV = false;
        private static bool bDEBUG_rNEXT = false;


        private static bool bDEBUG_CSSDFC = false;
        private static bool bDEBUG_ReadAcc = false;

        private static bool bDEBUG_DS = false;
        private static bool bDEBUG_ANS = false;
        private static bool bDEBUG_WFC = false;
        private static bool bDEBUG_SN = false;
        private static bool bDEBUG_DR = false;

        private static bool bDEBUG_AIP_EEPROM = false;
        private static bool bDEBUG_RecFail = false;

        private static bool bDEBUG_Sleep = false;
        private static bool bDEBUG_CSM = false;



        private static bool bDEBUG_IC = false;
        private static bool bDEBUG_DASD = false;
        private static bool bDEBUG_ARDASD = false;
        private static bool bDEBUG_OCSP = false;
        private static bool bDEBUG_CIS = false;
        private static bool bDEBUG_INRS = false;

        private static bool bDEBUG_ILNRS = false;

        private static bool bDEBUG_RestEEP = false;
        private static bool bDEBUG_SC = false;
        private static bool bDEBUG_RC = false;
        private static bool bDEBUG_RESET = false;
        private static bool bDEBUG_ExOnly = false;



        /// <summary>
        /// Readonly, so unlike the other debug switches it cannot be reassigned once the type is
        /// initialized.
        /// </summary>
        static readonly private bool bDEBUG_VERSION = false;



        /// <summary>
        /// This switch and bCONFIG_GetLQI start off, while the bootup sensor check and packet-loss
        /// detection further down start on.
        /// </summary>
        static private bool bCONFIG_TurnONsensorLog = false;



        static private bool bOperationSuccessful = false;



        /// <summary>
        /// The single shared port object, created when the class is first used. Constructing a
        /// SerialPort does not open it, so settings and Open must come before any read or write.
        /// </summary>
        internal static System.IO.Ports.SerialPort _serialPort = new System.IO.Ports.SerialPort();


        /// <summary>
        /// These read buffers have fixed lengths of four bytes and one byte and are shared by all
        /// methods, so their contents are only valid until the next read into the same buffer.
        /// </summary>
        static byte CRCofReadBytes = 0;
        static int iNumberOfBytesRead = 0;
        static byte[] ReadSerialPortData = new byte[4];
        static byte[] ReadCommandReturn = new byte[4];
        static byte[] DummyReadArrayByte1 = new byte[1];
        static byte[] DummyReadArrayByte2 = new byte[1];
        static byte[] DummyReadArrayByte3 = new byte[1];
        static byte[] DummyReadArrayByte4 = new byte[1];
        static bool bLast4BytesReadWasValidMessage = false;

        /// <summary>
        /// A one-element array holding 0xFF, ready for calls that take a byte array rather than a
        /// single byte.
        /// </summary>
        static byte[] Byte0xFF = new byte[1] { 0xFF };


        static byte[] Cmsg = new byte[3];
        static byte Ccrc8 = 0x00;



        static int iDemandRegValue = 100;




        static int iNumberOfIncomingMessagesToRead = 1;
        static int iNumberOfConfirmedValidMessagesRead = 1;

        static bool bAllNewSensorDataReadTimeToSleep_AndCallDR = false;

        static int iConfirmedSensorNumberIs = 0;

        /// <summary>
        /// The other GetRegMessage arrays below are also six bytes but start as default-filled
        /// arrays, so they hold nothing usable until filled in.
        /// </summary>
        static byte[] GetRegMessage_Acc_Battery_Temp_AllSensorsInChain
            = new byte[6] { 0x13, 0x04,                         //SOLID_ACC_COMP_BATVOLT_TEMP_for_SensorChain
                      0x00, 0x00,
                      0x00, 0x3c };

        static byte[] GetRegMessage_LaserSensor = new byte[6];
        static byte[] GetRegMessage_CompassSensor = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor1 = new byte[6];
        static byte[] GetRegMessage_LQI_Sensor2 = new byte[6];
        static byte[] GetRegMessage_LQI_Sensor3 = new byte[6];
        static byte[] GetRegMessage_LQI_Sensor4 = new byte[6];
        static byte[] GetRegMessage_LQI_Sensor5 = new byte[6];
        static byte[] GetRegMessage_LQI_Sensor6 = new byte[6];

        /// <summary>
        /// Latest values for sensor one; the same ten fields repeat for sensors two to six. Every
        /// value starts at zero except the battery value, which starts at 4.0f.
        /// </summary>
        static float fAcc_X_SensorOne = 0.0f;
        static float fAcc_Y_SensorOne = 0.0f;
        static float fAcc_Z_SensorOne = 0.0f;
        static float fComp_X_SensorOne = 0.0f;
        static float fComp_Y_SensorOne = 0.0f;
        static float fComp_Z_SensorOne = 0.0f;
        static float fTemperature_SensorOne = 0.0f;
        static float fBattery_SensorOne = 4.0f;
        static float fLaser_SensorOne = 0.0f;
        static byte LQI_SensorOne = 0;

        static float fAcc_X_SensorTwo = 0.0f;
        static float fAcc_Y_SensorTwo = 0.0f;
        static float fAcc_Z_SensorTwo = 0.0f;
        static float fComp_X_SensorTwo = 0.0f;
        static float fComp_Y_SensorTwo = 0.0f;
        static float fComp_Z_SensorTwo = 0.0f;
        static float fTemperature_SensorTwo = 0.0f;
        static float fBattery_SensorTwo = 4.0f;
        static float fLaser_SensorTwo = 0.0f;
        static byte LQI_SensorTwo = 0;

        static float fAcc_X_SensorThree = 0.0f;
        static float fAcc_Y_SensorThree = 0.0f;
        static float fAcc_Z_SensorThree = 0.0f;
        static float fComp_X_SensorThree = 0.0f;
        static float fComp_Y_SensorThree = 0.0f;
        static float fComp_Z_SensorThree = 0.0f;
        static float fTemperature_SensorThree = 0.0f;
        static float fBattery_SensorThree = 4.0f;
        static float fLaser_SensorThree = 0.0f;
        static byte LQI_SensorThree = 0;

        static float fAcc_X_SensorFour = 0.0f;
        static float fAcc_Y_SensorFour = 0.0f;
        static float fAcc_Z_SensorFour = 0.0f;
        static float fComp_X_SensorFour = 0.0f;
        static float fComp_Y_SensorFour = 0.0f;
        static float fComp_Z_SensorFour = 0.0f;
        static float fTemperature_SensorFour = 0.0f;
        static float fBattery_SensorFour = 4.0f;
        static float fLaser_SensorFour = 0.0f;
        static byte LQI_SensorFour = 0;

        static float fAcc_X_SensorFive = 0.0f;
        static float fAcc_Y_SensorFive = 0.0f;
        static float fAcc_Z_SensorFive = 0.0f;
        static float fComp_X_SensorFive = 0.0f;
        static float fComp_Y_SensorFive = 0.0f;
        static float fComp_Z_SensorFive = 0.0f;
        static float fTemperature_SensorFive = 0.0f;
        static float fBattery_SensorFive = 4.0f;
        static float fLaser_SensorFive = 0.0f;
        static byte LQI_SensorFive = 0;

        static float fAcc_X_SensorSix = 0.0f;
        static float fAcc_Y_SensorSix = 0.0f;
        static float fAcc_Z_SensorSix = 0.0f;
        static float fComp_X_SensorSix = 0.0f;
        static float fComp_Y_SensorSix = 0.0f;
        static float fComp_Z_SensorSix = 0.0f;
        static float fTemperature_SensorSix = 0.0f;
        static float fBattery_SensorSix = 4.0f;
        static float fLaser_SensorSix = 0.0f;
        static byte LQI_SensorSix = 0;


        static byte[] Acc_X_Byte_1_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte[] Acc_X_Byte_2_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte[] Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte[] Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte AccX_Byte1 = 0;
        static byte AccX_Byte2 = 0;
        static byte AccY_Byte1 = 0;
        static byte AccY_Byte2 = 0;

        static int iDEBUG_Counter = 0;

        /// <summary>
        /// Seventeen-entry tables: one working table plus one per sensor for sensors one to six.
        /// </summary>
        static float[] faAccInterpolationPoint = new float[17];

        static float[] faAccInterpolationPoint_Sensor1 = new float[17];
        static float[] faAccInterpolationPoint_Sensor2 = new float[17];
        static float[] faAccInterpolationPoint_Sensor3 = new float[17];
        static float[] faAccInterpolationPoint_Sensor4 = new float[17];
        static float[] faAccInterpolationPoint_Sensor5 = new float[17];
        static float[] faAccInterpolationPoint_Sensor6 = new float[17];


        /// <summary>
        /// One temperature offset per sensor, one to six, each starting at 0.0f.
        /// </summary>
        static float fTemperatureOffset_Sensor1 = 0.0f;
        static float fTemperatureOffset_Sensor2 = 0.0f;
        static float fTemperatureOffset_Sensor3 = 0.0f;
        static float fTemperatureOffset_Sensor4 = 0.0f;
        static float fTemperatureOffset_Sensor5 = 0.0f;
        static float fTemperatureOffset_Sensor6 = 0.0f;



        /// <summary>
        /// Internal, so code outside this class can read and set these flags.
        /// </summary>
        internal static bool notGoingFurtherOK = false;
        internal static bool coordinatorOpenedOK = false;
        internal static bool skipWhileRoverInitialising = false;

        private static bool bAddingNewSensor = false;
        private static bool bAddingNewSensor_JustExecutedOK = false; //Used to find out if sensor number x was added to the chain in the coordnator.

        private static byte SensorNumberByte = 0;
        private static byte CommandNumberByte = 0;
        private static byte DataByte0 = 0;

        private static bool bCommandSuccessful = false;


        /// <summary>
        /// Both radio-channel fields, this one and RF_Coordinator, start at NONE_EXIT.
        /// </summary>
        private static enumRadioChannelNumber RADIO_CHANNEL = enumRadioChannelNumber.NONE_EXIT;



        private static bool bStreamAlreadyRunning = false;

        private static bool bCoordinatorSet = false;

        private static bool bInitialCallToChangeSensorModeSuccessful = false;

        private static bool bCoordinatorSynchronized = false;

        private static bool bSingleSensorDataRequestedByUser = false;

        private static bool bGO_AddFirstSensor = false;



        private static bool bRequired3sensorsNOTinstalled = false;

        private static bool bNoSensorsInstalled = false;

        private static bool bExitDASDandEnterWFCjustToSleep = false;

        private static bool bExitAndRestartDASD = false;

        private static bool bMakeSureRestoreEEPROMusesWriteCommandsIfRequired = false;



        private static int iBootupDetector = 0;


        private static enumRadioChannelNumber RF_Coordinator = enumRadioChannelNumber.NONE_EXIT;

        /// <summary>
        /// Unlike most flags here, these two start true.
        /// </summary>
        private static bool bCONFIG_EnableSensorCheckAtBootup = true;
        private static bool bCONFIG_EnablePacketLossDetection = true;
        private static bool bCONFIG_GetLQI = false;


        static private enumTypeOfSensorMode CurrentSensorMode = enumTypeOfSensorMode.AllSensorsIn_NormalMode; //self-explanatory.


        static bool bCallSTOPstreamWhoseDefaultValueIsTrue = true;

        static int iDASD_BatteryVoltageCounter = 0;

        static int iDEBUG_SleepCounter = 0;


        static bool bDirectSingleSensorLinkRunning = false;
        /// <summary>
        /// NONE_SO_EXIT and UNKNOWN_SO_EXIT are the last members of their enums and are the start
        /// values here.
        /// </summary>
        static enumSensorNumber DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;

        static enumMajorMethodCurrentlyExecuting MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;




        static byte Acc_X_FilterConst_Byte1of2 = 0x01;
        static byte Acc_X_FilterConst_Byte2of2 = 0x00;
        static byte Acc_Y_FilterConst_Byte1of2 = 0x01;
        static byte Acc_Y_FilterConst_Byte2of2 = 0x01;


        /// <summary>
        /// The seven entries FW_Sensor0 to FW_Sensor6 line up with enumSensorNumber from
        /// ZeroMeaningCoordinator to Six. Each starts at 0xFF rather than zero.
        /// </summary>
        static byte FW_Sensor0 = 0xFF;
        static byte FW_Sensor1 = 0xFF;
        static byte FW_Sensor2 = 0xFF;
        static byte FW_Sensor3 = 0xFF;
        static byte FW_Sensor4 = 0xFF;
        static byte FW_Sensor5 = 0xFF;
        static byte FW_Sensor6 = 0xFF;





        private static bool bMakeSureSensorChainIsRunning = false;



        private static bool bInitializeCoordinator_FAILED_IdNRS_OnGoing = false;

        private static bool bDontCall_VerifyingRadio_inInitCoord = false;


        private static int iSleepTimeInMSBetweenWritingRESET = 160; //160 milliseconds between resets

        private static bool bResetSuccessful = false;

        /// <summary>
        /// Timing fields, all doubles starting at zero. Frequency and ElapsedTimeInMS use float
        /// literals, which convert to 0.0 exactly.
        /// </summary>
        private static double BeginTime = 0.0;
        private static double EndTime = 0.0;
        private static double Frequency = 0.0f;

        private static double ElapsedTimeInMS = 0.0f;




        private static int iSleepTimeInMSBetweenEEPROMcommands = 160; //160 milliseconds between EEPROM read/write

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum CoordinatorStatus
        {
            TriedToOpenButFailed,
            Opened,
            NotYetOpened
        }

        /// <summary>
        /// Callback type carrying one CoordinatorStatus value; because it is internal, other
        /// classes in the assembly can use it.
        /// </summary>
        internal delegate void CoordinatorStatusDelegate(CoordinatorStatus coordinatorStatus);

        private static bool bAllSensorsAreResponding = false;

        private static bool bLowBatteries = false;




        /// <summary>
        /// The NEXT flags run from sensor zero to six and the PREV flags from sensor one to six.
        /// </summary>
        private static bool bSensor0_NEXTvalue_Wrong = false;

        private static bool bSensor1_NEXTvalue_Wrong = false;
        private static bool bSensor2_NEXTvalue_Wrong = false;
        private static bool bSensor3_NEXTvalue_Wrong = false;
        private static bool bSensor4_NEXTvalue_Wrong = false;
        private static bool bSensor5_NEXTvalue_Wrong = false;
        private static bool bSensor6_NEXTvalue_Wrong = false;

        private static bool bSensor1_PREVvalue_Wrong = false;
        private static bool bSensor2_PREVvalue_Wrong = false;
        private static bool bSensor3_PREVvalue_Wrong = false;
        private static bool bSensor4_PREVvalue_Wrong = false;
        private static bool bSensor5_PREVvalue_Wrong = false;
        private static bool bSensor6_PREVvalue_Wrong = false;



        /// <summary>
        /// Starts true, whereas coordinatorOpenedOK starts false.
        /// </summary>
        private static bool bCoordinatorConnected_ClassVar = true;

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum enumSensorNumber                          //First Sensor is the NEXT sensor from the Coordinator's point of view
        {
            /// <summary>
            /// ZeroMeaningCoordinator is 0 and One to Six are 1 to 6, so casting a sensor position
            /// to int gives its number; NONE_SO_EXIT is 7.
            /// </summary>
            ZeroMeaningCoordinator,

            One,
            Two,
            Three,
            Four,
            Five,
            Six,
            NONE_SO_EXIT
        }

        /// <summary>
        /// Zero to Fifteen are the values 0 to 15, so every command number fits in four bits.
        /// </summary>
        private enum enumCommandNumber
        {
            Zero,
            One,
            Two,
            Three,
            Four,
            Five,
            Six,
            Seven,
            Eight,
            Nine,
            Ten,
            Eleven,
            Twelve,
            Thirteen,
            Fourteen,
            Fifteen
        }


        /// <summary>
        /// Values alternate NEXT and PREV: sensor n NEXT is 2(n-1) and PREV is 2(n-1)+1. So
        /// Sensor3_NEXT is 4, Sensor5_PREV is 9 and NONE_EXIT is 10. Only sensors one to five
        /// appear.
        /// </summary>
        private enum enumFirstWrongAddress
        {
            //Change on the ZalriVia forms if this numbering is changed.
            Sensor1_NEXT,
            Sensor1_PREV,
            Sensor2_NEXT,
            Sensor2_PREV,
            Sensor3_NEXT,
            Sensor3_PREV,
            Sensor4_NEXT,
            Sensor4_PREV,
            Sensor5_NEXT,
            Sensor5_PREV,
            NONE_EXIT
        }


        private enum enumMajorMethodCurrentlyExecuting
        {
            ContactSingleSensorDirectlyFromCoordinator,
            RestoreEEPROM,
            UNKNOWN_SO_EXIT
        }


        /// <summary>
        /// Each member's hex suffix equals its value: NEXT_0x00 is 0, PREV_0x01 is 1, THIS_0x02 is
        /// 2 and RF_Channel_0x03 is 3.
        /// </summary>
        private enum enumSensorValueThatCanChangeTemporarily
        {
            NEXT_0x00,
            PREV_0x01,
            THIS_0x02,
            RF_Channel_0x03
        }


        /// <summary>
        /// NO_ExceptionOccured is the last member, with value 5, so the default of this enum is
        /// ReadTimeOutException.
        /// </summary>
        private enum enumTypeOfExceptionCausingDisconnect
        {
            ReadTimeOutException,
            ReadException,
            WriteException,
            CoordinatorNotRespondingException,
            SensorsNotRespondingException,
            NO_ExceptionOccured
        }


        private static byte[] SN_Original_NEXT_sensor1 = new byte[8];				//The original serialnumber stored in EEPROM as NEXT in sensor 1 when first read
        private static byte[] SN_Original_NEXT_sensor2 = new byte[8];    		   	//The original serialnumber stored in EEPROM as NEXT in sensor 2 when first read
        private static byte[] SN_Original_PREV_sensor4 = new byte[8];	                //the serialnumber sensor 4 believes is sensor 3 stored in EEPROM as PREV when first read
        private static byte[] SN_Original_PREV_sensor3 = new byte[8];				    //The original serialnumber sensor 3 believes is sensor 2 when first read
        private static byte[] SN_Coordinator = new byte[8];   						//The serialnumber of the coordinator

        /// <summary>
        /// Eight bytes per serial number, the same length as the SN_Original and SN_Coordinator
        /// arrays above, for sensors one to six and for a sensor being searched for.
        /// </summary>
        private static byte[] SN_Sensor1 = new byte[8];
        private static byte[] SN_Sensor2 = new byte[8];
        private static byte[] SN_Sensor3 = new byte[8];
        private static byte[] SN_Sensor4 = new byte[8];
        private static byte[] SN_Sensor5 = new byte[8];
        private static byte[] SN_Sensor6 = new byte[8];

        private static byte[] SN_NewSensorToSearchFor = new byte[8];


        private static bool bAllOriginalSensorAdrPreviouslyConfirmedOK = false;


        //Error bytes reported by sensor
        private static byte receiveFailBit = 0;                                         //if this byte is bigger than 0, an error has been reported
        private static byte adrBits = 0;                                                //Inform from which sensor the error originated from
        private static byte regNumber = 0;                                              //original command that caused error

        private static int iReceiveFailCounter = 0;

        /// <summary>
        /// A single shared value, while the fTemperature_k_1 fields below come one per sensor, one
        /// to six, each starting at 200.0f.
        /// </summary>
        private static float fTemperature_k = 10.0f;




        private static float fTemperature_k_1_Sensor1 = 200.0f;
        private static float fTemperature_k_1_Sensor2 = 200.0f;
        private static float fTemperature_k_1_Sensor3 = 200.0f;
        private static float fTemperature_k_1_Sensor4 = 200.0f;
        private static float fTemperature_k_1_Sensor5 = 200.0f;
        private static float fTemperature_k_1_Sensor6 = 200.0f;






        /// <summary>
        /// As statics, these counters and the scratch reading keep their values between calls.
        /// </summary>
        private static int iDEBUG_CounterTemperature = 0;

        static float fTempBatteryReading = 0.0f;
        static int iDEBUG_CounterBattery = 0;
    }
}
