/*
 * Answers read-only queries about the wireless sensor chain: battery voltage, link-quality (LQI)
 * readings and the arm laser value, each taken from the WorkerThreadReadProgress object kept for
 * one of six sensor slots. Every getter first checks that the slot is configured for the expected
 * sensor type and that the progress object reports the same sensor number as the slot; otherwise
 * it returns 0 rather than a stale or foreign value. Raw LQI bytes go through LQI_Value, and
 * temperature-dependent voltage bands come from LowerBatteryVoltage and ReturnBatteryPowerStatus.
 * The battery and laser getters store their reading in the shared fields fBattery and fLaser
 * before returning it, and on an exception they call WorkerThreadReadProgressException when a
 * handler is attached.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

using netDxf;

using Pen = System.Drawing.Pen;
using Point = System.Drawing.Point;
using File = System.IO.File;

using Newtonsoft.Json;
using System.Xml.Serialization;

using System.IO.Ports;

using Configuration = System.Configuration.Configuration;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using ConfigurationUserLevel = System.Configuration.ConfigurationUserLevel;
using ExeConfigurationFileMap = System.Configuration.ExeConfigurationFileMap;

using ZalriVia.Data.RemoteStorage;
using ZalriVia.Data.LocalStorage;



using Microsoft.Win32;

using TorlaLin.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;


namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        #region TEST

        /// <summary>
        /// Of these switches, only bDEBUG_ExOnly is read in this part of the class, where it
        /// decides whether the lower-limit getters write their fallback messages to the console.
        /// </summary>
        private static bool bDEBUG_DisableSensors = true;
        private static bool bDEBUG_START = true;
        private static bool bDEBUG_RC = true;
        private static bool bDEBUG = true;
        private static bool bDEBUG_TemperatureReading = true;
        private static bool bDEBUG_VoltageReading = true;
        private static bool bDEBUG_SSC = true;
        private static bool bDEBUG_ANS = true;
        private static bool bDEBUG_CARW = true;
        private static bool bDEBUG_EEPROM_RW = true;
        private static bool bDEBUG_DASD_EC = true;
        private static bool bDEBUG_WT_EC = true;
        private static bool bDEBUG_DR = true;
        private static bool bDEBUG_DSC = true;
        private static bool bDEBUG_SSOD = true;
        private static bool bDEBUG_GCA = true;
        private static bool bDEBUG_SDASD = true;
        private static bool bDEBUG_Constr = true;
        private static bool bDEBUG_ExOnly = true;

        #endregion

        private static bool bSensorChainAlteredStreamMustBeReStarted = false;

        /// <summary>
        /// Static, so one value is shared by every SerialPortSupervisor instance in the process.
        /// </summary>
        private static bool bWorkerThreadRunning = false;

        /// <summary>
        /// SENSITIVITY CHANGES HERE
        /// </summary>
        public static float fSensorSensitivity = 26208f;

        //Initialize a delegate for use outside the class:
        public delegate void LowBatteryWarningEventHandler(System.EventArgs eventArgs);

        /// <summary>
        /// Lets listeners receive the exception together with the event arguments when a serial
        /// port read times out.
        /// </summary>
        public delegate void SerialPortReadTimeOutExceptionEventHandler(System.EventArgs eventArgs, System.Exception e);
        public delegate void NewSensorDataEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// The enum argument tells the handler why the sensor chain is being verified or
        /// reconfigured.
        /// </summary>
        public delegate void VerifyingRadioConnectionEventHandler(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason);
        public delegate void CloseVerifyingRadioFormEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Reported once per sensor, with that sensor's number and whether its RF channel change
        /// succeeded.
        /// </summary>
        public delegate void ChangeRFChannelProgressEventHandler(object sender, Int32 iSensorNumber, bool bRFchangeSuccessful);

        /// <summary>
        /// Has the same shape as the calls WorkerThreadReadProgressException(EventArgs.Empty,
        /// exception) made in the catch blocks below.
        /// </summary>
        private delegate void WorkerThreadReadProgressExceptionEventHandler(System.EventArgs eventArgs, System.Exception e);
        public delegate void SensorsNotRespondingExceptionEventHandler(object sender, System.EventArgs e);

        public delegate void NewCoordinatorWarningEventHandler(System.EventArgs eventArgs);





        /// <summary>
        /// Carries an enumSensorCommunicationStatus value instead of plain event arguments.
        /// </summary>
        public delegate void SensorCommunicationStatusHandler(object sender, enumSensorCommunicationStatus status);
        public delegate void ResultOfAddingSensorEventHandler(object sender, bool bSensorSuccessfullyAdded);

        /// <summary>
        /// Signature for a notification that the supervisor may now be disposed.
        /// </summary>
        public delegate void SafeToDisposeEventHandler(object sender, System.EventArgs e);

        //-------------------------------------------
        private delegate void GetReadProgressArgsHandler(object sender, WorkerThreadReadProgress e);
        /// <summary>
        /// The private delegates from here on carry worker-thread results, such as progress,
        /// exceptions, EEPROM data and coordinator serial numbers, as typed arguments.
        /// </summary>
        private delegate void GetWorkerThreadExceptionArgsHandler(object sender, WorkerThreadException exc);
        /// <summary>
        /// Takes one sensor type per slot, six in all, matching the six
        /// workerThreadReadProgress_Sensor objects read below.
        /// </summary>
        private delegate void SensorChainDefinitionAlteredHandler(object sender, enumTypeOfSensor s1, enumTypeOfSensor s2, enumTypeOfSensor s3, enumTypeOfSensor s4, enumTypeOfSensor s5, enumTypeOfSensor s6);
        private delegate void VerifyingRadioHandler(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason);
        /// <summary>
        /// Pairs a success flag with the acceleration interpolation points read from the sensor
        /// EEPROM.
        /// </summary>
        private delegate void EEPROM_ReadHandler(object sender, bool bReadSuccessful, Single[] faAccInterpolationPointIncoming);
        private delegate void DASD_ExitConfirmedHandler();
        private delegate void DataReceivedHandler(object sender);
        private delegate void WorkerThread_ExitConfirmedHandler();
        private delegate void Fire_KillCoordinatorWarningFormHandler(object sender);
        private delegate void Fire_NewCoordinatorWarningHandler(object sender);
        /// <summary>
        /// The byte array holds the serial number reported by the newly connected coordinator.
        /// </summary>
        private delegate void Fire_CoordinatorNowConnectedHandler(object sender, byte[] SN_CoordinatorIncoming);        
        private delegate void Fire_RadioErrorHandler(object sender);
        private delegate void Fire_KillDiagnosingFormHandler(object sender);
        private delegate void NewSensorAnalyzedHandler(object sender, Int32 iSensorNumber, bool bSensorIsDead);
        private delegate void Fire_ChangeRFChannelProgressHandler(object sender, Int32 iSensorNumberIncoming, bool bRFchangeSuccessfulIncoming);
        private delegate void Fire_ChangeRFChannelCompleteHandler(object sender, bool bRFchangeSuccessfulIncoming);


        #region Get-methods

        
        
        /// <summary>
        /// Slot six is the tilt-bucket slot. The out parameter always receives a value: the
        /// converted LQI of a valid reading, or LQI_Value(0), which is 0 - 45 = -45, whenever 0
        /// volts is returned.
        /// </summary>
        public float GetTiltBucketSensorBatteryVoltage(out short LQIValueIncoming)
        {
            try
            {
                // If slot six is configured as anything other than a tilt-bucket sensor, there is
                // no battery to report.
                if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
                {
                    // Accepts the progress object only when it carries sensor number six, so a
                    // reading that belongs to another node is never shown for this slot.
                    if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Six)
                    {
                        // Written to the shared fBattery field, so the field keeps the value from
                        // whichever battery getter ran last.
                        fBattery = workerThreadReadProgress_SensorSix.GetSetBattery;

                        // A NaN voltage means no usable reading. It is reported as 0 volts with
                        // the -45 LQI, and the NaN itself is never passed on.
                        if (Single.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0f;
                        }

                        else
                        {
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorSix.GetSetLQI);
                            return fBattery;
                        }
                    }

                    else
                    {
                        // Sensor number mismatch: same fallback as a missing reading.
                        LQIValueIncoming = LQI_Value(0);
                        return 0f;
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0f;
                }
            }
            catch (Exception eA)
            {

                // The null check avoids a NullReferenceException inside the catch block when
                // nobody has subscribed.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, eA);
                }

                // The out parameter must be assigned on this path too, so the getter still returns
                // normally after reporting the exception.
                LQIValueIncoming = LQI_Value(0);
                return 0f;
            }
        }

        /// <summary>
        /// OBS! Only called from SensorListBoxForm.
        /// </summary>
        /// <returns></returns>
        public float GetTiltBucketSensor_LowerLimitBatteryVoltage()
        {
            // Same slot and sensor-number checks as GetTiltBucketSensorBatteryVoltage, but each
            // fallback writes a console line when bDEBUG_ExOnly is set.
            if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
            {
                if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Six)
                {
                    // The threshold is chosen by sensor temperature alone. For example, a
                    // temperature of 5 °C selects 3.40 V in LowerBatteryVoltage.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorSix.GetSetBattery, GetTiltBucketSensorTemperature());
                    if (Single.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
                        }
                        return 0f;
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    // Sensor number mismatch on slot six.
                    if (bDEBUG_ExOnly)
                    {
                        System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
                    }
                    return 0f;
                }
            }
            else
            {
                if (bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
                }
                return 0f;
            }
        }


        
        /// <summary>
        /// Returns a flag that is kept elsewhere in the class; nothing is computed here.
        /// </summary>
        public bool IsTiltBucketSensorBatteryVoltageOK()
        {
            return bTiltBucketSensorBatteryVoltageIsOK;

        }



        
        /// <summary>
        /// Slot two is valid for either a pitch-roll-compass sensor or a plain pitch-roll sensor.
        /// Results and fallbacks otherwise match the tilt-bucket battery getter: 0 volts with an
        /// LQI of -45 when there is no valid reading.
        /// </summary>
        public float GetPitchRollCompassSensorBatteryVoltage(out short LQIValueIncoming)
        {

            try
            {

                // Both sensor types are accepted, so a pitch-roll sensor without a compass still
                // reports its battery.
                if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
                {
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Two)
                    {
                        fBattery = workerThreadReadProgress_SensorTwo.GetSetBattery;

                        if (Single.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0f;
                        }

                        else
                        {
                            // Only a valid, non-NaN reading carries the sensor's real LQI; every
                            // other path here uses LQI_Value(0).
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorTwo.GetSetLQI); 
                            return fBattery;
                        }
                    }

                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0f;
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0f;
                }
            }
            catch (Exception eA)
            {

                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, eA);
                }

                LQIValueIncoming = LQI_Value(0);
                return 0f;
            }
        }

        /// <summary>
        /// The slot-two version of the lower-limit lookup, using the pitch-roll-compass sensor
        /// temperature.
        /// </summary>
        public float GetPitchRollCompassSensor_LowerLimitBatteryVoltage()
        {
            if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor || SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Two)
                {
                    // The battery reading is passed along, but only the temperature decides the
                    // returned limit.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorTwo.GetSetBattery, GetPitchRollCompassSensorTemperature());
                    if (Single.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
                        }
                        return 0f;
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly)
                    {
                        System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
                    }
                    return 0f;
                }
            }
            else
            {
                if (bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
                }
                return 0f;
            }
        }
        
        /// <summary>
        /// Returns a flag that is kept elsewhere in the class; nothing is computed here.
        /// </summary>
        public bool IsPitchRollCompassSensorBatteryVoltageOK()
        {
            return bPitchRollCompassSensorBatteryVoltageIsOK;
        }




        /// <summary>
        /// Slot three holds the articulated boom sensor. The checks and the 0 V / -45 LQI fallbacks
        /// match the other battery getters.
        /// </summary>
        public float GetArticBoomSensorBatteryVoltage(out short LQIValueIncoming)
        {
            try
            {
                if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
                {
                    // The progress object must carry sensor number three, so a reading from
                    // another node is never reported for this slot.
                    if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Three)
                    {
                        fBattery = workerThreadReadProgress_SensorThree.GetSetBattery;

                        if (Single.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0f;
                        }

                        else
                        {
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorThree.GetSetLQI);
                            return fBattery;
                        }
                    }

                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0f;
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0f;
                }
            }
            catch (Exception eA)
            {
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, eA);
                }

                LQIValueIncoming = LQI_Value(0);
                return 0f;
            }
        }

        /// <summary>
        /// The slot-three version of the lower-limit lookup, using the boom sensor temperature.
        /// </summary>
        public float GetArticBoomSensor_LowerLimitBatteryVoltage()
        {
            if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
            {
                if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Three)
                {
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorThree.GetSetBattery, GetArticBoomSensorTemperature());
                    if (Single.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly)
                        {
                            System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0.");
                        }
                        return 0f;
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly)
                    {
                        System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0.");
                    }
                    return 0f;
                }
            }
            else
            {
                if (bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0.");
                }
                return 0f;
            }
        }
        
        /// <summary>
        /// Returns a flag that is kept elsewhere in the class; nothing is computed here.
        /// </summary>
        public bool IsArticBoomSensorBatteryVoltageOK()
        {
            return bArticBoomSensorBatteryVoltageIsOK;
        }




        /// <summary>
        /// Returns the arm laser reading from slot four, or 0 when the slot is not a laser sensor,
        /// the sensor number does not match, or the value is NaN. Unlike the battery getters, it
        /// has no LQI output.
        /// </summary>
        public float GetLaserBeam()
        {

            try
            { 

            if (SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {

                if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Four)
                {
                    // Kept in the shared fLaser field before the NaN test, so the field can hold
                    // NaN even when the caller receives 0.
                    fLaser = workerThreadReadProgress_SensorFour.GetSetLaser;

                            if (Single.IsNaN(fLaser))
                            {
                                return 0f;
                            }
                            else
                            {
                                return fLaser;
                            }
                }
                else
                {
                    return 0f;
                }


            }
            else
            {
                return 0f;
            }

                                   
            }
            catch (Exception eA)
            {

                // Exceptions are forwarded the same way as in the battery getters.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, eA);
                }

                return 0f;
            }

        }



        /// <summary>
        /// Returns the LQI value for the sensors. -45 is an offset. Note that the value accessed comes from the "WorkerThreadReadProgress" class!!!! DIAGNOSING displays this value. It is sent from the sensors.
        /// </summary>
        /// <param name="SensorNumberIncoming"></param>
        /// <returns></returns>
        public float GetLQI(SerialPortMethods.enumSensorNumber SensorNumberIncoming)
        {
            // Unlike the battery getters, a failed check here returns plain 0 rather than the
            // offset value -45. An exception is swallowed and not forwarded.
            try
            {
                // Every case below either assigns bRaw and breaks, or returns, so this initial 0
                // never reaches LQI_Value.
                byte bRaw = 0;

                // Each case reads the progress object of the requested slot, but only when that
                // object reports the same sensor number.
                switch(SensorNumberIncoming)
                {
                    case SerialPortMethods.enumSensorNumber.One:
                        if(workerThreadReadProgress_SensorOne.GetSetSensorNumber==(Int32)SerialPortMethods.enumSensorNumber.One)
                        {

                            bRaw = workerThreadReadProgress_SensorOne.GetSetLQI;
                            // The break leaves the switch and continues to the conversion after
                            // it.
                            break;
                        }
                        else
                        {
                            return 0f;
                        }
                    case SerialPortMethods.enumSensorNumber.Two:
                        if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Two)
                        {
                            bRaw = workerThreadReadProgress_SensorTwo.GetSetLQI;
                            break;
                        }
                        else
                        {
                            return 0f;
                        }
                    case SerialPortMethods.enumSensorNumber.Three:
                        if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Three)
                        {
                            bRaw = workerThreadReadProgress_SensorThree.GetSetLQI;
                            break;
                        }
                        else
                        {
                            return 0f;
                        }
                    case SerialPortMethods.enumSensorNumber.Four:
                        if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Four)
                        {
                            bRaw = workerThreadReadProgress_SensorFour.GetSetLQI;
                            break;
                        }
                        else
                        {
                            return 0f;
                        }
                    case SerialPortMethods.enumSensorNumber.Five:
                        if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Five)
                        {
                            bRaw = workerThreadReadProgress_SensorFive.GetSetLQI;

                            break;
                        }
                        else
                        {
                            return 0f;
                        }
                    case SerialPortMethods.enumSensorNumber.Six:
                        if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == (Int32)SerialPortMethods.enumSensorNumber.Six)
                        {
                            bRaw = workerThreadReadProgress_SensorSix.GetSetLQI;

                            break;
                        }
                        else
                        {
                            return 0f;
                        }

                   // Any enum value outside One to Six gives 0.
                   default:
                        return 0f;
                }

                // The short result of LQI_Value is widened to float.
                return LQI_Value(bRaw);

            }
            catch(Exception e)
            {

                // The exception text is built and then discarded. No event is raised here.
                e.ToString();

                return 0f;

            }
        }


        /// <summary>
        /// Translates the incoming value to the LQI value we want to display on the sensor-displays.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static short LQI_Value(byte data)
        {
            // The byte is read as a signed two's-complement value. For example, 200 becomes 200 -
            // 256 = -56 and is then offset to -101, while 10 stays 10 and ends as -35.
            Int16 i16 = (Int16)data;
            if (i16 > 127)
            {
                i16 = (Int16)(i16 - 256);
            }
            // After the constant -45 offset, every possible result lies between -173 (raw 128) and
            // 82 (raw 127), so it always fits in a short.
            i16 = (Int16)(i16 - 45);
            return i16;
        }

        /// <summary>
        /// This method returns the lower battery voltage of the sensor node measured under charge. When the battery voltage is above this voltage, the charging stops.
        /// </summary>
        /// <param name="fBatteryVoltageIncoming"></param>
        /// <param name="fTemperatureInCELCIUSIncoming"></param>
        /// <returns></returns>
        public float LowerBatteryVoltage(float fBatteryVoltageIncoming, float fTemperatureInCELCIUSIncoming)
        {
            {
                // The result depends only on temperature; the voltage argument is not read. Bands:
                // at or above 20 °C gives 3.50 V, above 0 to below 20 gives 3.40 V, above -10 to 0
                // gives 3.20 V, and anything else gives 3.05 V. A NaN temperature fails every
                // comparison and lands in the last band, 3.05 V.
                if (fTemperatureInCELCIUSIncoming >= 20f)
                {
                    return 3.50f;
                }
                else if (fTemperatureInCELCIUSIncoming < 20f && fTemperatureInCELCIUSIncoming > 0f)
                {
                    return 3.40f;
                }
                else if (fTemperatureInCELCIUSIncoming <= 0f && fTemperatureInCELCIUSIncoming > -10f)
                {
                    return 3.20f;
                }
                else
                {
                    return 3.05f;
                }
            
            }
        }




        /// <summary>
        /// Uses the same four temperature bands as LowerBatteryVoltage, and each band has five
        /// voltage levels. The Low_1 ceiling in each band equals that band's lower limit from
        /// LowerBatteryVoltage. Example: at 15 °C, 3.55 V is not above 3.5, so it is below 3.65 and
        /// gives Medium_3. A NaN voltage fails every comparison in its band and falls through to
        /// High_5.
        /// </summary>
        public enumBatteryPowerStatus ReturnBatteryPowerStatus(float fBatteryVoltageIncoming, float fTemperatureInCELCIUSIncoming)
        {
            {
                if (fTemperatureInCELCIUSIncoming >= 20f)
                {
                    // Band for 20 °C and above: Low_1 up to 3.5 V, Medium_Low_2 below 3.6 V,
                    // Medium_3 below 3.65 V, Medium_High_4 below 3.75 V, High_5 above that.
                    if (fBatteryVoltageIncoming <= 3.5f)
                    {
                        return enumBatteryPowerStatus.Low_1;
                    }
                    else if (fBatteryVoltageIncoming > 3.5f && fBatteryVoltageIncoming < 3.6f)
                    {
                        return enumBatteryPowerStatus.Medium_Low_2;
                    }
                    else if (fBatteryVoltageIncoming >= 3.6f && fBatteryVoltageIncoming < 3.65f)
                    {
                        return enumBatteryPowerStatus.Medium_3;
                    }
                    else if (fBatteryVoltageIncoming >= 3.65f && fBatteryVoltageIncoming < 3.75f)
                    {
                        return enumBatteryPowerStatus.Medium_High_4;
                    }
                    else
                    {
                        return enumBatteryPowerStatus.High_5;
                    }
                }
                else if (fTemperatureInCELCIUSIncoming < 20f && fTemperatureInCELCIUSIncoming > 0f)
                {
                    // Band above 0 °C and below 20 °C: the steps are 3.4, 3.5, 3.65 and 3.8 V.
                    if (fBatteryVoltageIncoming <= 3.4f)
                    {
                        return enumBatteryPowerStatus.Low_1;
                    }
                    else if (fBatteryVoltageIncoming > 3.4f && fBatteryVoltageIncoming < 3.5f)
                    {
                        return enumBatteryPowerStatus.Medium_Low_2;
                    }
                    else if (fBatteryVoltageIncoming >= 3.5f && fBatteryVoltageIncoming < 3.65f)
                    {
                        return enumBatteryPowerStatus.Medium_3;
                    }
                    else if (fBatteryVoltageIncoming >= 3.65f && fBatteryVoltageIncoming < 3.8f)
                    {
                        return enumBatteryPowerStatus.Medium_High_4;
                    }
                    else
                    {
                        return enumBatteryPowerStatus.High_5;
                    }
                }
                else if (fTemperatureInCELCIUSIncoming <= 0f && fTemperatureInCELCIUSIncoming > -10f)
                {
                    // Band above -10 °C up to 0 °C: the steps are 3.2, 3.3, 3.5 and 3.65 V.
                    if (fBatteryVoltageIncoming <= 3.2f)
                    {
                        return enumBatteryPowerStatus.Low_1;
                    }
                    else if (fBatteryVoltageIncoming > 3.2f && fBatteryVoltageIncoming < 3.3f)
                    {
                        return enumBatteryPowerStatus.Medium_Low_2;
                    }
                    else if (fBatteryVoltageIncoming >= 3.3f && fBatteryVoltageIncoming < 3.5f)
                    {
                        return enumBatteryPowerStatus.Medium_3;
                    }
                    else if (fBatteryVoltageIncoming >= 3.5f && fBatteryVoltageIncoming < 3.65f)
                    {
                        return enumBatteryPowerStatus.Medium_High_4;
                    }
                    else
                    {
                        return enumBatteryPowerStatus.High_5;
                    }
                }
                else
                {
                    // Band at or below -10 °C, and also the band for a NaN temperature: the steps
                    // are 3.05, 3.2, 3.3 and 3.4 V.
                    if (fBatteryVoltageIncoming <= 3.05f)
                    {
                        return enumBatteryPowerStatus.Low_1;
                    }
                    else if (fBatteryVoltageIncoming > 3.05f && fBatteryVoltageIncoming < 3.2f)
                    {
                        return enumBatteryPowerStatus.Medium_Low_2;
                    }
                    else if (fBatteryVoltageIncoming >= 3.2f && fBatteryVoltageIncoming < 3.3f)
                    {
                        return enumBatteryPowerStatus.Medium_3;
                    }
                    else if (fBatteryVoltageIncoming >= 3.3f && fBatteryVoltageIncoming < 3.4f)
                    {
                        return enumBatteryPowerStatus.Medium_High_4;
                    }
                    else
                    {
                        return enumBatteryPowerStatus.High_5;
                    }

                }
            }
        }


        #endregion

       
    }
}
