/*
 * Declares the shared static state for a partial class that drives a coordinator and up to six
 * sensors over one System.IO.Ports.SerialPort, plus an 8-bit CRC helper for message check bytes.
 * Every field is static, so all methods of the partial class, and any thread calling them, read
 * and write the same buffers, flags, per-sensor readings and calibration tables. Readings leave
 * through WorkerThreadReadProgress, which carries one sensor's values along with many request and
 * status flags. Failures are described by WorkerThreadException. Several enums fix the numbering
 * used elsewhere: sensor numbers 0 to 7, command numbers 0 to 15 and the values that can change
 * temporarily.
 */
using System;
using System.Windows.Forms;


using TorlaLin.ReadWriteClasses;

using ZalriVia.MachineSensors;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// The bDEBUG_ switches from here down to bDEBUG_VERSION all start true. Only
        /// bDEBUG_VERSION is readonly, so the others can be changed at run time by methods of this
        /// partial class.
        /// </summary>
        static bool bDEBUG_SW_Settings = true;

        /// <summary>
        /// Computes the reflected CRC-8 with polynomial x^8 + x^5 + x^4 + 1 (0x8C in reversed bit
        /// order), starting from 0 with no final XOR, over the first msgsize bytes of msg. Example:
        /// for the single byte 0x01 the eight shifts give 0x8C, 0x46, 0x23, 0x9D, 0xC2, 0x61, 0xBC
        /// and 0x5E, so the result is 0x5E. Over 0x13, 0x04, 0x00, 0x00, 0x00 it returns 0x3C,
        /// which is the last byte of GetRegMessage_Acc_Battery_Temp_AllSensorsInChain.
        /// </summary>
        static byte HashCRC8(byte[] msg, byte msgsize)
        {
            byte i, j;
            byte crc = 0;

            // The loop is bounded by msgsize, not msg.Length. A msgsize larger than the array
            // throws IndexOutOfRangeException, and a msgsize of 0 returns 0. Because msgsize is a
            // byte, at most 255 bytes are covered.
            for (j = 0; j < msgsize - 0; j++)
            {
                // Each message byte is XORed into the register first, then shifted out least
                // significant bit first by the inner loop.
                crc = Convert.ToByte(crc ^ msg[j]);
                for (i = 0; i < 8; i++)
                {
                    // When the bit about to be shifted out is 1, the polynomial is folded in after
                    // the shift; when it is 0, the register is only shifted.
                    if ((crc & 0x01) == 0x01)
                    {
                        // Shift binds tighter than ^, so this is (crc >> 1) ^ 0x8C. Both operands
                        // stay within 0 to 255, so Convert.ToByte cannot overflow here or in the
                        // plain shift below.
                        crc = Convert.ToByte(crc >> 1 ^ 0x8C);
                    }
                    else
                    {
                        crc = Convert.ToByte(crc >> 1);
                    }
                }
            }
            return crc;
        }

        static bool bDEBUG_ImpChainFromCoord = true;

        static bool bDEBUG_DisableSensors = true;

        static bool bDEBUG_SingleSensorDataRequested = true;

        static bool bDEBUG_ContactKnownSensor = true;

        static bool bDEBUG_eepCoord = true;

        static bool bDEBUG_SNstoredAt = true;

        static bool bDEBUG_wTemp = true;

        static bool bDEBUG_rTempAndComp = true;

        static bool bDEBUG_TemperatureReading = true;

        static bool bDEBUG_CheckFIRMW = true;

        static bool bDEBUG_CheckBattery = true;

        static bool bDEBUG_StoreBatteryV = true;

        static bool bDEBUG_RBV = true;

        static bool bDEBUG_AccCoeff = true;

        static bool bDEBUG_TryToOpen = true;

        static bool bDEBUG_WriteSN_TwoLast = true;

        static bool bDEBUG_CheckDirect = true;

        static bool bDEBUG_DASD_ExitConfirmed = true;

        static bool bDEBUG_SSC = true;

        static bool bDEBUG_ReEst = true;

        static bool bDEBUG_rSN = true;

        static bool bDEBUG_rPREV = true;

        static bool bDEBUG_rNEXT = true;

        static bool bDEBUG_CSSDFC = true;

        static bool bDEBUG_ReadAcc = true;

        static bool bDEBUG_DS = true;

        static bool bDEBUG_ANS = true;

        static bool bDEBUG_WFC = true;

        static bool bDEBUG_SN = true;

        static bool bDEBUG_DR = true;

        static bool bDEBUG_AIP_EEPROM = true;

        static bool bDEBUG_RecFail = true;

        static bool bDEBUG_Sleep = true;

        static bool bDEBUG_CSM = true;

        static bool bDEBUG_IC = true;

        static bool bDEBUG_DASD = true;

        static bool bDEBUG_ARDASD = true;

        static bool bDEBUG_OCSP = true;

        static bool bDEBUG_CIS = true;

        static bool bDEBUG_INRS = true;

        static bool bDEBUG_ILNRS = true;

        static bool bDEBUG_RestEEP = true;

        static bool bDEBUG_SC = true;

        static bool bDEBUG_RC = true;

        static bool bDEBUG_RESET = true;

        static bool bDEBUG_ExOnly = true;

        static readonly bool bDEBUG_VERSION = true;

        static bool bCONFIG_TurnONsensorLog = false;

        static bool bOperationSuccessful = false;

        #region DECLARE CONSTANTS/VARIABLES WHICH ARE SHARED ACROSS THIS CONSTRUCT
        // Serial port
        public static System.IO.Ports.SerialPort _serialPort = new System.IO.Ports.SerialPort();

        // Read/Write bytes
        static byte CRCofReadBytes = 0;

        static int iNumberOfBytesRead = 0;

        /// <summary>
        /// Data replies and command replies each get their own four-byte buffer, so filling one
        /// does not overwrite the other.
        /// </summary>
        static byte[] ReadSerialPortData = new byte[4]; // For 4 bytes data

        static byte[] ReadCommandReturn = new byte[4]; // For 4 bytes commands

        /// <summary>
        /// Four separate one-element arrays, so each single byte can be passed wherever a byte[] is
        /// required.
        /// </summary>
        static byte[] DummyReadArrayByte1 = new byte[1];
        static byte[] DummyReadArrayByte2 = new byte[1];
        static byte[] DummyReadArrayByte3 = new byte[1];
        static byte[] DummyReadArrayByte4 = new byte[1];

        static bool bLast4BytesReadWasValidMessage = false;

        /// <summary>
        /// A one-element array holding 0xFF, ready to be passed wherever a byte[] is needed to send
        /// that one byte.
        /// </summary>
        static byte[] Byte0xFF = new byte[] { 0xFF };

        // COMMAND BYTE ARRAYS
        static byte[] Cmsg = new byte[3];

        static byte Ccrc8 = 0;

        // SENSOR DATA
        static int iDemandRegValue = 0x64; //100

        static int iNumberOfIncomingMessagesToRead = 1;

        static int iNumberOfConfirmedValidMessagesRead = 1;

        // THE ACTION COMMANDS
        static bool bAllNewSensorDataReadTimeToSleep_AndCallDR = false;

        /// <summary>
        /// Stored as an int. Casting ZeroMeaningCoordinator gives 0, and One to Six give 1 to 6,
        /// matching the sensor's own number.
        /// </summary>
        static int iConfirmedSensorNumberIs = (int)enumSensorNumber.ZeroMeaningCoordinator;

        // GetRegMessage_Acc_Battery_Temp_AllSensorsInChain
        static byte[] GetRegMessage_Acc_Battery_Temp_AllSensorsInChain = new byte[] {
	    0x13, //Byte0
	    0x04, //Command number 4, get regs
	    0x00,
	    0x00, //Parameters high byte
	    0x00, //Parameters low byte
            0x3C}; //CRC8 computation

        /// <summary>
        /// If any of the first five bytes of the get-regs message above change, its last byte has
        /// to be recomputed with HashCRC8(msg, 5). These six-byte buffers for single readings start
        /// all zero here.
        /// </summary>
        static byte[] GetRegMessage_LaserSensor = new byte[6];

        static byte[] GetRegMessage_CompassSensor = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor1 = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor2 = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor3 = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor4 = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor5 = new byte[6];

        static byte[] GetRegMessage_LQI_Sensor6 = new byte[6];

        // ACC of SENSORS 1-6
        #region DEFINITION OF OUTGOING x, y, z SENSOR COORDINATES
        public static float fAcc_X_SensorOne = 0.0f;
        public static float fAcc_Y_SensorOne = 0.0f;
        public static float fAcc_Z_SensorOne = 0.0f;
        public static float fComp_X_SensorOne = 0.0f;
        public static float fComp_Y_SensorOne = 0.0f;
        public static float fComp_Z_SensorOne = 0.0f;
        public static float fTemperature_SensorOne = 0.0f;
        /// <summary>
        /// Battery fields start at 4.0 while every other reading starts at 0. A battery value read
        /// before any measurement arrives therefore shows 4.0 for every sensor.
        /// </summary>
        public static float fBattery_SensorOne = 4.0f;
        public static float fLaser_SensorOne = 0.0f;
        /// <summary>
        /// Link quality is kept as a raw byte, 0 to 255, unlike the float readings above.
        /// </summary>
        public static byte LQI_SensorOne = 0;

        /// <summary>
        /// Sensors Two to Six repeat Sensor One's ten fields in the same order and with the same
        /// starting values.
        /// </summary>
        public static float fAcc_X_SensorTwo = 0.0f;
        public static float fAcc_Y_SensorTwo = 0.0f;
        public static float fAcc_Z_SensorTwo = 0.0f;
        public static float fComp_X_SensorTwo = 0.0f;
        public static float fComp_Y_SensorTwo = 0.0f;
        public static float fComp_Z_SensorTwo = 0.0f;
        public static float fTemperature_SensorTwo = 0.0f;
        public static float fBattery_SensorTwo = 4.0f;
        public static float fLaser_SensorTwo = 0.0f;
        public static byte LQI_SensorTwo = 0;

        public static float fAcc_X_SensorThree = 0.0f;
        public static float fAcc_Y_SensorThree = 0.0f;
        public static float fAcc_Z_SensorThree = 0.0f;
        public static float fComp_X_SensorThree = 0.0f;
        public static float fComp_Y_SensorThree = 0.0f;
        public static float fComp_Z_SensorThree = 0.0f;
        public static float fTemperature_SensorThree = 0.0f;
        public static float fBattery_SensorThree = 4.0f;
        public static float fLaser_SensorThree = 0.0f;
        public static byte LQI_SensorThree = 0;

        public static float fAcc_X_SensorFour = 0.0f;
        public static float fAcc_Y_SensorFour = 0.0f;
        public static float fAcc_Z_SensorFour = 0.0f;
        public static float fComp_X_SensorFour = 0.0f;
        public static float fComp_Y_SensorFour = 0.0f;
        public static float fComp_Z_SensorFour = 0.0f;
        public static float fTemperature_SensorFour = 0.0f;
        public static float fBattery_SensorFour = 4.0f;
        public static float fLaser_SensorFour = 0.0f;
        public static byte LQI_SensorFour = 0;

        public static float fAcc_X_SensorFive = 0.0f;
        public static float fAcc_Y_SensorFive = 0.0f;
        public static float fAcc_Z_SensorFive = 0.0f;
        public static float fComp_X_SensorFive = 0.0f;
        public static float fComp_Y_SensorFive = 0.0f;
        public static float fComp_Z_SensorFive = 0.0f;
        public static float fTemperature_SensorFive = 0.0f;
        public static float fBattery_SensorFive = 4.0f;
        public static float fLaser_SensorFive = 0.0f;
        public static byte LQI_SensorFive = 0;

        public static float fAcc_X_SensorSix = 0.0f;
        public static float fAcc_Y_SensorSix = 0.0f;
        public static float fAcc_Z_SensorSix = 0.0f;
        public static float fComp_X_SensorSix = 0.0f;
        public static float fComp_Y_SensorSix = 0.0f;
        public static float fComp_Z_SensorSix = 0.0f;
        public static float fTemperature_SensorSix = 0.0f;
        public static float fBattery_SensorSix = 4.0f;
        public static float fLaser_SensorSix = 0.0f;
        public static byte LQI_SensorSix = 0;
        #endregion DEFINITION OF OUTGOING x, y, z SENSOR COORDINATES

        // ACC - INTERPOLATION POINTS
        static byte[] Acc_X_Byte_1_InterpolationPoint_EEPROMaddress = new byte[2];

        /// <summary>
        /// Together with the X address above, these make four two-byte EEPROM addresses: two for X
        /// and two for Y.
        /// </summary>
        static byte[] Acc_X_Byte_2_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte[] Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte[] Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress = new byte[2];

        static byte AccX_Byte1 = 0x00;

        static byte AccX_Byte2 = 0x00;

        static byte AccY_Byte1 = 0x00;

        static byte AccY_Byte2 = 0x00;

        // Debug counter cond.
        static int iDEBUG_Counter = 0;
        /// <summary>
        /// Each table holds 17 floats, indices 0 to 16. This array is the shared one; the six below
        /// are one per sensor, numbered 1 to 6.
        /// </summary>
        static float[] faAccInterpolationPoint = new float[17];

        static float[] faAccInterpolationPoint_Sensor1 = new float[17];
        static float[] faAccInterpolationPoint_Sensor2 = new float[17];
        static float[] faAccInterpolationPoint_Sensor3 = new float[17];
        static float[] faAccInterpolationPoint_Sensor4 = new float[17];
        static float[] faAccInterpolationPoint_Sensor5 = new float[17];
        static float[] faAccInterpolationPoint_Sensor6 = new float[17];

        // Temperature offsets
        static float fTemperatureOffset_Sensor1 = 0.0f;
        static float fTemperatureOffset_Sensor2 = 0.0f;
        static float fTemperatureOffset_Sensor3 = 0.0f;
        static float fTemperatureOffset_Sensor4 = 0.0f;
        static float fTemperatureOffset_Sensor5 = 0.0f;
        static float fTemperatureOffset_Sensor6 = 0.0f;
        #endregion DECLARE CONSTANTS/VARIABLES WHICH ARE SHARED ACROSS THIS CONSTRUCT

        // BootupCondStatus
        public delegate void CoordinatorStatusDelegate(TorlaLin.Sensor.CoordinatorStatus coordinatorStatus);

        /// <summary>
        /// Public, unlike most state here, so code outside this class can see whether the port is
        /// being set up and whether the coordinator opened.
        /// </summary>
        public static bool serialPortInitializing = false;

        public static bool coordinatorOpenedOK = false;

        static bool bAddingNewSensor = false;

        static bool bAddingNewSensor_JustExecutedOK = false;

        /// <summary>
        /// new Byte() is 0, so all three byte fields here start at zero.
        /// </summary>
        static Byte SensorNumberByte = new Byte();

        static Byte CommandNumberByte = new Byte();

        static Byte DataByte0 = new Byte();

        static bool bCommandSuccessful = false;

        static enumRadioChannelNumber RADIO_CHANNEL = enumRadioChannelNumber.NONE_EXIT;

        static bool bStreamAlreadyRunning = false;

        static bool bCoordinatorSet = false;

        static bool bInitialCallToChangeSensorModeSuccessful = false;

        static bool bCoordinatorSynchronized = false;

        static bool bSingleSensorDataRequestedByUser = false;

        static bool bGO_AddFirstSensor = false;

        static bool bRequired3sensorsNOTinstalled = false;

        static bool bNoSensorsInstalled = false;

        static bool bExitDASDandEnterWFCjustToSleep = false;

        static bool bExitAndRestartDASD = false;

        static bool bMakeSureRestoreEEPROMusesWriteCommandsIfRequired = false;

        // Bootup detector
        static int iBootupDetector = 0;

        static enumRadioChannelNumber RF_Coordinator = enumRadioChannelNumber.NONE_EXIT; // No channel found

        static bool bCONFIG_EnableSensorCheckAtBootup = true;

        static bool bCONFIG_EnablePacketLossDetection = true;

        static bool bCONFIG_GetLQI = false;

        static enumTypeOfSensorMode CurrentSensorMode = enumTypeOfSensorMode.AllSensorsIn_NormalMode; // Permanently store here the sensor mode for internal assessment later on

        static bool bCallSTOPstreamWhoseDefaultValueIsTrue = true;

        // EEPROM
        static int iDASD_BatteryVoltageCounter = 0;

        static int iDEBUG_SleepCounter = 0;

        // DirectSingleSensorLink
        static bool bDirectSingleSensorLinkRunning = false;

        /// <summary>
        /// Both fields start at their "none" values, so no direct link and no major method are
        /// recorded until code sets them.
        /// </summary>
        static enumSensorNumber DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;

        static enumMajorMethodCurrentlyExecuting MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;

        /// <summary>
        /// Private to this class. UNKNOWN_SO_EXIT is the resting value held by
        /// MajorMethodCurrentlyExecuting above.
        /// </summary>
        enum enumMajorMethodCurrentlyExecuting
        {
            ContactSingleSensorDirectlyFromCoordinator,
            RestoreEEPROM,
            UNKNOWN_SO_EXIT,
        }

        // Acc X Filter Constant
        static byte Acc_X_FilterConst_Byte1of2 = 0x01;

        /// <summary>
        /// Each filter constant is split into two bytes. X starts as 0x01, 0x00 and Y as 0x01,
        /// 0x01, so the axes do not share a starting value.
        /// </summary>
        static byte Acc_X_FilterConst_Byte2of2 = 0x00;

        // Acc Y Filter Constant
        static byte Acc_Y_FilterConst_Byte1of2 = 0x01;

        static byte Acc_Y_FilterConst_Byte2of2 = 0x01;

        // SOFTWARE COMPATIBILITY LIST
        static byte FW_Sensor0 = 0xFF;

        /// <summary>
        /// FW_Sensor0 to FW_Sensor6 are seven bytes, numbered like enumSensorNumber from
        /// ZeroMeaningCoordinator through Six. Each starts at 0xFF rather than 0.
        /// </summary>
        static byte FW_Sensor1 = 0xFF;

        static byte FW_Sensor2 = 0xFF;

        static byte FW_Sensor3 = 0xFF;

        static byte FW_Sensor4 = 0xFF;

        static byte FW_Sensor5 = 0xFF;

        static byte FW_Sensor6 = 0xFF;

        // Others
        static bool bMakeSureSensorChainIsRunning = false;

        static bool bInitializeCoordinator_FAILED_IdNRS_OnGoing = false;

        static bool bDontCall_VerifyingRadio_inInitCoord = false;

        #region RESET THE SENSORS AND THE COORDINATOR
        /// <summary>
        /// A delay in milliseconds. It has the same 160 as iSleepTimeInMSBetweenEEPROMcommands but
        /// is held separately, so changing one leaves the other as it is.
        /// </summary>
        static int iSleepTimeInMSBetweenWritingRESET = 160;

        static bool bResetSuccessful = false;
        #endregion RESET THE SENSORS AND THE COORDINATOR

        /// <summary>
        /// Four doubles declared together, all starting at 0.0. Only ElapsedTimeInMS names its
        /// unit.
        /// </summary>
        static double BeginTime = 0.0, EndTime = 0.0, Frequency = 0.0, ElapsedTimeInMS = 0.0;

        #region EEPROM READ AND WRITE
        static int iSleepTimeInMSBetweenEEPROMcommands = 160;

        static bool bAllSensorsAreResponding = false;

        static bool bLowBatteries = false;

        /// <summary>
        /// NEXT flags exist for sensors 0 to 6 (seven flags), but PREV flags only for 1 to 6 (six),
        /// so there is no bSensor0_PREVvalue_Wrong.
        /// </summary>
        static bool bSensor0_NEXTvalue_Wrong = false;

        static bool bSensor1_NEXTvalue_Wrong = false;

        static bool bSensor2_NEXTvalue_Wrong = false;

        static bool bSensor3_NEXTvalue_Wrong = false;

        static bool bSensor4_NEXTvalue_Wrong = false;

        static bool bSensor5_NEXTvalue_Wrong = false;

        static bool bSensor6_NEXTvalue_Wrong = false;

        static bool bSensor1_PREVvalue_Wrong = false;

        static bool bSensor2_PREVvalue_Wrong = false;

        static bool bSensor3_PREVvalue_Wrong = false;

        static bool bSensor4_PREVvalue_Wrong = false;

        static bool bSensor5_PREVvalue_Wrong = false;

        static bool bSensor6_PREVvalue_Wrong = false;
        #endregion EEPROM READ AND WRITE

        /// <summary>
        /// Starts true, whereas coordinatorOpenedOK starts false.
        /// </summary>
        static bool bCoordinatorConnected_ClassVar = true;

        #region ******************************** COMPLETE SENSOR BYTE ARRAYS (8-BYTE LONG) ********************************
        /// <summary>
        /// Four eight-byte arrays: original NEXT of sensors 1 and 2, and original PREV of sensors 4
        /// and 3. Every address array in this region is eight bytes and starts all zero.
        /// </summary>
        static byte[] SN_Original_NEXT_sensor1 = new byte[8];
        static byte[] SN_Original_NEXT_sensor2 = new byte[8];
        static byte[] SN_Original_PREV_sensor4 = new byte[8];
        static byte[] SN_Original_PREV_sensor3 = new byte[8];

        // Variable Byte Array SN_CURRENT
        static byte[] SN_Coordinator = new byte[8];

        /// <summary>
        /// One array per sensor. With SN_Coordinator and SN_NewSensorToSearchFor this makes eight
        /// current-address arrays.
        /// </summary>
        static byte[] SN_Sensor1 = new byte[8];
        static byte[] SN_Sensor2 = new byte[8];
        static byte[] SN_Sensor3 = new byte[8];
        static byte[] SN_Sensor4 = new byte[8];
        static byte[] SN_Sensor5 = new byte[8];
        static byte[] SN_Sensor6 = new byte[8];

        static byte[] SN_NewSensorToSearchFor = new byte[8]; // Temporary variable containing the 8-byte sensor address of a brand new sensor in search process

        #endregion

        static bool bAllOriginalSensorAdrPreviouslyConfirmedOK = false;

        /// <summary>
        /// The values are implicit: ZeroMeaningCoordinator is 0, One to Six are 1 to 6, and
        /// NONE_SO_EXIT is 7. Casting to int, as iConfirmedSensorNumberIs does, therefore gives the
        /// sensor's number. Inserting a member before Six would shift those numbers. The enum is
        /// public because WorkerThreadReadProgress exposes it.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum enumSensorNumber
        {
            ZeroMeaningCoordinator, // No sensor!
            One,
            Two,
            Three,
            Four,
            Five,
            Six,
            NONE_SO_EXIT,
        }
        #region ORIGINAL SENSOR ADDRESSES - NEXT AND PREV 8-BYTE ARRAYS
        /// <summary>
        /// Ten address entries, NEXT then PREV for each of sensors 1 to 5 in turn, followed by
        /// NONE_EXIT. The implicit values 0 to 10 follow this order, so reordering changes every
        /// value.
        /// </summary>
        enum enumFirstWrongAddress
        {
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
            NONE_EXIT,
        }
        #endregion

        #region THE CLUSTER OF TASKS THAT MAKES UP THE SEARCH FOR CORRECT SENSOR ADDRESSES
        static byte receiveFailBit = 0;

        static byte adrBits = 0;

        static byte regNumber = 0;

        static int iReceiveFailCounter = 0;
        #endregion

        #region ************** TEMPERATURE STABILITY *********************
        static float fTemperature_k = 10.0f;
        static float fTemperature_k_1_Sensor1 = 200.0f;
        static float fTemperature_k_1_Sensor2 = 200.0f;
        static float fTemperature_k_1_Sensor3 = 200.0f;
        static float fTemperature_k_1_Sensor4 = 200.0f;
        static float fTemperature_k_1_Sensor5 = 200.0f;
        static float fTemperature_k_1_Sensor6 = 200.0f;

        static int iDEBUG_CounterTemperature = 0;
        #endregion

        #region BATTERY VOLTAGE STABILITY
        static float fTempBatteryReading = 0.0f;

        static int iDEBUG_CounterBattery = 0;
        #endregion

        /// <summary>
        /// Each name ends in the hex value the member has implicitly, 0x00 to 0x03. Keep this
        /// order, or the suffixes stop matching the values.
        /// </summary>
        enum enumSensorValueThatCanChangeTemporarily
        {
            NEXT_0x00,
            PREV_0x01,
            THIS_0x02,
            RF_Channel_0x03,
        }

        // ************************** SERIAL PORT **************************
        #region ********************************** COMMANDS **********************************
        enum enumCommandNumber
        {
            /// <summary>
            /// Explicit values 0 to 15. The get-regs message above puts 0x04, which is Four, in its
            /// second byte.
            /// </summary>
            Zero = 0,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5,
            Six = 6,
            Seven = 7,
            Eight = 8,
            Nine = 9,
            Ten = 10,
            Eleven = 11,
            Twelve = 12,
            Thirteen = 13,
            Fourteen = 14,
            Fifteen = 15,
        }
        #endregion

        #region CHECK HARDWARE INVENTORY - DETECT IF SENSORS "RESPOND"
        /// <summary>
        /// Five kinds of disconnect cause, followed by NO_ExceptionOccured for the case where none
        /// happened.
        /// </summary>
        enum enumTypeOfExceptionCausingDisconnect
        {
            ReadTimeOutException,
            ReadException,
            WriteException,
            CoordinatorNotRespondingException,
            SensorsNotRespondingException,
            NO_ExceptionOccured,
        }
        #endregion
    }

    /// <summary>
    /// Event data describing a failure: up to four bytes read before it, how many bytes and loop
    /// iterations preceded it, and six flags naming the kind of failure. Every value is set in the
    /// constructor and read through getter-only properties.
    /// </summary>
    public class WorkerThreadException : EventArgs
    {
        bool bSerialPort_ReadTimeOutException;
        bool bSerialPort_ReadException;
        bool bSerialPort_WriteException;
        bool bCoordinatorNotRespondingException;
        bool bSerialPort_IOException;
        bool bSensorsNotRespondingException;
        /// <summary>
        /// The byte properties return the array objects most recently passed to the constructor,
        /// not copies. Any later change a caller makes to those arrays shows through the
        /// properties.
        /// </summary>
        static byte[] byte1ReadPriorToException = new Byte[1];
        static byte[] byte2ReadPriorToException = new Byte[1];
        static byte[] byte3ReadPriorToException = new Byte[1];
        static byte[] byte4ReadPriorToException = new Byte[1];
        int iNumberOfBytesReadPriorToException;
        int iNumberOfWhileLoopIterationsPriorToException;

        public bool SerialPort_ReadTimeOutException
        {
            get
            {
                return bSerialPort_ReadTimeOutException;
            }
        }
        public bool SerialPort_ReadException
        {
            get
            {
                return bSerialPort_ReadException;
            }
        }
        public bool SerialPort_WriteException
        {
            get
            {
                return bSerialPort_WriteException;
            }
        }

        public bool CoordinatorNotRespondingException
        {
            get
            {
                return bCoordinatorNotRespondingException;
            }
        }

        public bool SerialPort_IOException
        {
            get
            {
                return bSerialPort_IOException;
            }
        }

        public bool SensorsNotRespondingException
        {
            get
            {
                return bSensorsNotRespondingException;
            }
        }

        public byte[] Byte1ReadPriorToException
        {
            get
            {
                return byte1ReadPriorToException;
            }
        }
        public byte[] Byte2ReadPriorToException
        {
            get
            {
                return byte2ReadPriorToException;
            }
        }
        public byte[] Byte3ReadPriorToException
        {
            get
            {
                return byte3ReadPriorToException;
            }
        }
        public byte[] Byte4ReadPriorToException
        {
            get
            {
                return byte4ReadPriorToException;
            }
        }
        public int NumberOfBytesReadPriorToException
        {
            get
            {
                return iNumberOfBytesReadPriorToException;
            }
        }
        public int NumberOfWhileLoopIterationsPriorToException
        {
            get
            {
                return iNumberOfWhileLoopIterationsPriorToException;
            }
        }
        /// <summary>
        /// The parameter order differs from the field order. After the counts and bytes come the
        /// write, read time-out, read, coordinator, IO and sensors flags, so positional arguments
        /// must follow this sequence.
        /// </summary>
        public WorkerThreadException(int iNumberOfBytesReadPriorToExceptionIncoming, byte[] byte1ReadPriorToExceptionIncoming, byte[] byte2ReadPriorToExceptionIncoming, byte[] byte3ReadPriorToExceptionIncoming, byte[] byte4ReadPriorToExceptionIncoming, int iNumberOfWhileLoopIterationsPriorToExceptionIncoming, bool bWriteExceptionIncoming, bool bReadTimeOutExceptionIncoming, bool bReadExceptionIncoming, bool bCoordinatorNotRespondingExceptionIncoming, bool bSerialPort_IOExceptionIncoming, bool bSensorsNotRespondingExceptionIncoming)
        {
            iNumberOfBytesReadPriorToException = iNumberOfBytesReadPriorToExceptionIncoming;
            byte1ReadPriorToException = byte1ReadPriorToExceptionIncoming;
            byte2ReadPriorToException = byte2ReadPriorToExceptionIncoming;
            byte3ReadPriorToException = byte3ReadPriorToExceptionIncoming;
            byte4ReadPriorToException = byte4ReadPriorToExceptionIncoming;
            iNumberOfWhileLoopIterationsPriorToException = iNumberOfWhileLoopIterationsPriorToExceptionIncoming;
            bSerialPort_WriteException = bWriteExceptionIncoming;
            bSerialPort_ReadTimeOutException = bReadTimeOutExceptionIncoming;
            bSerialPort_ReadException = bReadExceptionIncoming;
            bCoordinatorNotRespondingException = bCoordinatorNotRespondingExceptionIncoming;
            bSerialPort_IOException = bSerialPort_IOExceptionIncoming;
            bSensorsNotRespondingException = bSensorsNotRespondingExceptionIncoming;
        }
    }

    /// <summary>
    /// Event data carrying one sensor's readings together with many request and status flags. Most
    /// members have public setters, so whoever holds the object can change its flags.
    /// </summary>
    public class WorkerThreadReadProgress : EventArgs
    {
        #region GENERIC METHOD ON/OFF
        public bool DisableInstalledSensors { get; set; }

        public bool EnableDisabledSensors { get; set; }

        /// <summary>
        /// The four enable and disable slots start at NONE_SO_EXIT.
        /// SingleSensorOfWhichDataRequestedByUser and SensorNumber_To_DELETE have no initializer,
        /// so they start at ZeroMeaningCoordinator (0).
        /// </summary>
        public SerialPortMethods.enumSensorNumber FirstSensor_To_DISABLE { get; set; } = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        public SerialPortMethods.enumSensorNumber SecondSensor_To_DISABLE { get; set; } = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        public SerialPortMethods.enumSensorNumber FirstSensor_To_ENABLE { get; set; } = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        public SerialPortMethods.enumSensorNumber SecondSensor_To_ENABLE { get; set; } = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;

        public enumNewCoordinator_UserDecidedTo NewCoordinator_UserDecidedTo { get; set; } = enumNewCoordinator_UserDecidedTo.EXIT_DO_NOTHING;

        public SerialPortMethods.enumSensorNumber SingleSensorOfWhichDataRequestedByUser { get; set; }

        public bool ContinueWorkerThreadExecution { get; set; }

        public bool Continue_DASD { get; set; }

        public bool MakeSureSensorChainIsRunning { get; set; }

        public bool SingleSensorDataRequestedByUser { get; set; }

        public bool InitCoord_SN_verificationFAILED { get; set; }

        public bool GO_AddFirstSensor { get; set; }

        public bool ReStart_SensorAdded { get; set; }

        public bool ReStart_SensorDeleted { get; set; }

        public SerialPortMethods.enumSensorNumber SensorNumber_To_DELETE { get; set; }

        public enumTypeOfSensor SensorOneIs { get; set; }

        public enumTypeOfSensor SensorTwoIs { get; set; }

        public enumTypeOfSensor SensorThreeIs { get; set; }

        public enumTypeOfSensor SensorFourIs { get; set; }

        public enumTypeOfSensor SensorFiveIs { get; set; }

        public enumTypeOfSensor SensorSixIs { get; set; }

        public enumAddressOfLastSensorInChain NumberOfInstalledSensors { get; set; }

        public bool StartAutoReconnect { get; set; }

        public bool StartAutoReconnectWhenConfirmedSensorConnection { get; set; }

        public bool SaveToEEPROM { get; set; }

        public enumSensorAngle_Calibration SensorAngle_Calibration { get; set; }

        public bool CoordinatorConnectedAgain { get; set; }

        public enumRadioChannelNumber RadioChannelValue { get; set; }

        public enumRadioChannelNumber ReadRFchannel { get; set; }

        public bool ChangeRadioChannel { get; set; }

        public bool ChangeRadioChannelComplete { get; set; }

        public enumRF_Switch_Failed_UserDecidedTo RF_Switch_Failed_UserDecidedTo { get; set; }

        public bool EnterSleepMode { get; set; }

        public bool IdentifyNonRespondingSensors { get; set; }

        public bool IdentifyNonRespondingSensorsComplete { get; set; }

        public bool ReconnectAfterIdentifyNonRespondingSensors { get; set; }

        public bool ReceiveFailureHasOccured { get; set; }

        public bool ChangeSensorMode { get; set; }

        public bool ResetSensorsAndCoordinator { get; set; }

        public bool ImportSensorChainFromCoordinator { get; set; }

        public bool ImportSensorTwoFromCoordinator { get; set; }

        public enumTypeOfSensorMode TypeOfSensorMode { get; set; }

        public bool SensorSoftwareChangeRequiredByUser { get; set; }

        public bool CoordinatorIsSynchronized { get; set; }

        public bool CheckIfCoordinatorIsConnected { get; set; }

        /// <summary>
        /// A public field rather than a property, so it can be incremented in place or passed by
        /// ref. It starts at 0.
        /// </summary>
        public int iPacketLossCounter;
        #endregion GENERIC METHOD ON/OFF

        #region SENSOR CAPABILITIES
        /// <summary>
        /// Two entries starting false, true. Each instance gets its own array here and its own
        /// zeroed eight-byte SN_Coordinator.
        /// </summary>
        public bool[] SensorSoftwareChecks { get; set; } = new bool[2] { false, true };

        public byte[] SN_Coordinator { get; set; } = new byte[8];
        #endregion

        #region ******************************* SERIAL PORT TEMPORARY STORAGE *******************************
        public int GetSetSensorNumber { get; set; }

        // Acc measurements
        public float GetSetAcc_X { get; set; }

        public float GetSetAcc_Y { get; set; }

        public float GetSetAcc_Z { get; set; }

        // Compass measurements
        float fComp_X;

        float fComp_Y;

        float fComp_Z;

        /// <summary>
        /// Getter and setter use different fields. Constructed with compass 1, 2, 3 for X, Y, Z,
        /// the object reads GetSetComp_X as 2, GetSetComp_Y as 1 and GetSetComp_Z as -3. A value
        /// set through GetSetComp_Y is read back through GetSetComp_X, not through GetSetComp_Y.
        /// </summary>
        public float GetSetComp_Y // Intentional to flip x/y due to sensor EEPROM correction
        {
            get
            {
                return fComp_X;
            }
            set
            {
                fComp_Y = value;
            }
        }

        public float GetSetComp_X // Intentional to flip x/y due to sensor EEPROM correction
        {
            get
            {
                return fComp_Y;
            }
            set
            {
                fComp_X = value;
            }
        }

        /// <summary>
        /// Only the getter negates. Setting 3 reads back as -3, so each get-then-set round trip
        /// flips the sign.
        /// </summary>
        public float GetSetComp_Z // Intentional to flip x/y due to sensor EEPROM correction
        {
            get
            {
                return -fComp_Z;
            }
            set
            {
                fComp_Z = value;
            }
        }

        // Temperature measurement
        public float GetSetTemperature { get; set; }

        // Battery measurement
        public float GetSetBattery { get; set; }

        // LaserMeasurementData
        public float GetSetLaser { get; set; }

        // Link Quality Indicator (LQI)
        public byte GetSetLQI { get; set; }

        /// <summary>
        /// Sets ContinueWorkerThreadExecution to true and clears ChangeSensorMode and
        /// ResetSensorsAndCoordinator. Every other flag keeps its default: false, or the
        /// initializers above. Compass values go straight into the backing fields, so the axis swap
        /// and sign change apply only when they are read.
        /// </summary>
        public WorkerThreadReadProgress(int iSensorNumberIncoming, float fAcc_XIncoming, float fAcc_YIncoming, float fAcc_ZIncoming, float fComp_XIncoming, float fComp_YIncoming, float fComp_ZIncoming, float fTempIncoming, float fBatteryIncoming, float fLaserIncoming, byte LQIincoming)
        {
            ContinueWorkerThreadExecution = true;
            ChangeSensorMode = false;
            ResetSensorsAndCoordinator = false;

            // Readout of sensor number and both accelerometer axes values
            GetSetSensorNumber = iSensorNumberIncoming;

            GetSetAcc_X = fAcc_XIncoming;

            GetSetAcc_Y = fAcc_YIncoming;

            GetSetAcc_Z = fAcc_ZIncoming;

            fComp_X = fComp_XIncoming;

            fComp_Y = fComp_YIncoming;

            fComp_Z = fComp_ZIncoming;

            GetSetTemperature = fTempIncoming;

            GetSetBattery = fBatteryIncoming;

            GetSetLaser = fLaserIncoming;

            GetSetLQI = LQIincoming;   
        }
        #endregion ******************************* SERIAL PORT TEMPORARY STORAGE *******************************
    }
}
