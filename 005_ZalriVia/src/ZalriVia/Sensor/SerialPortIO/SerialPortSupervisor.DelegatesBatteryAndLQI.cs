/*
 * Reads per-sensor values out of six progress snapshots, one for each slot of the sensor chain,
 * and grades battery voltages by temperature. The values read are temperature, battery voltage,
 * link quality (LQI) and a laser reading. Most getters first test the type configured for the slot
 * (SensorOneIs to SensorSixIs). They then check that the slot's snapshot reports the slot's own
 * number, and only then read the value, turning NaN into 0.0F. The try-protected getters pass
 * exceptions to the WorkerThreadReadProgressException event and return 0.0F. The battery getters
 * also return an LQI converted by LQI_Value. The lower-limit getters feed a slot's temperature
 * into LowerBatteryVoltage, whose temperature bands are the same ones ReturnBatteryPowerStatus
 * uses to pick one of five battery levels.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;
namespace ZalriVia.Sensor.SerialPortIO
{
    using ZalriVia.GraphicClasses;
    using System;
    using System.Windows.Forms;
    using ZalriVia.Sensor;

    public partial class SerialPortSupervisor : ZalriViaForm
    {
        /// <summary>
        /// Static switches, so one value applies to every instance of the class. In the getters
        /// below, bDEBUG_TemperatureReading and bDEBUG_ExOnly decide whether diagnostic lines are
        /// written to the console. With both false, those getters write nothing.
        /// </summary>
        private static bool bDEBUG_DisableSensors = false;
        private static bool bDEBUG_START = false;
        private static bool bDEBUG_RC = false;
        private static bool bDEBUG = false;
        /// <summary>
        /// Besides enabling output, this switch makes GetTiltBucketSensorTemperature advance
        /// iDEBUG_CounterTemperature, which throttles that method's messages.
        /// </summary>
        private static bool bDEBUG_TemperatureReading = false;
        private static bool bDEBUG_VoltageReading = false;
        private static bool bDEBUG_SSC = false;
        private static bool bDEBUG_ANS = false;
        private static bool bDEBUG_CARW = false;
        private static bool bDEBUG_EEPROM_RW = false;
        private static bool bDEBUG_DASD_EC = false;
        private static bool bDEBUG_WT_EC = false;
        private static bool bDEBUG_DR = false;
        private static bool bDEBUG_DSC = false;
        private static bool bDEBUG_SSOD = false;
        private static bool bDEBUG_GCA = false;
        private static bool bDEBUG_SDASD = false;
        private static bool bDEBUG_Constr = false;
        /// <summary>
        /// Set on its own, this switch turns on only the failure-path messages of the getters
        /// below, such as the "Mismatch" and "No such sensor" lines of the lower-limit getters.
        /// </summary>
        private static bool bDEBUG_ExOnly = false;

        private static bool bSensorChainAlteredStreamMustBeReStarted = false;

        private static bool bWorkerThreadRunning = false;

        /// <summary>
        /// Static and not readonly, so code anywhere in the assembly can change it, and the new
        /// value is seen by every instance.
        /// </summary>
        internal static float fSensorSensitivity = 26208;
        /// <summary>
        /// Internal event signatures. Most take the sender first, but LowBatteryWarning,
        /// NewCoordinatorWarning and SerialPortReadTimeOut put an EventArgs first, and the last of
        /// these adds an Exception, so handlers must follow that order.
        /// </summary>
        internal delegate void ChangeRFChannelCompleteEventHandler(object sender, bool bRFchangeSuccessful);
        internal delegate void ChangeRFChannelProgressEventHandler(object sender, int iSensorNumber, bool bRFchangeSuccessful);
        internal delegate void CloseVerifyingRadioFormEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Carries the coordinator serial number as a string, while the private
        /// Fire_CoordinatorNowConnectedHandler below takes it as a raw byte array.
        /// </summary>
        internal delegate void CoordinatorNowConnectedEventHandler(object sender, string sSN_CoordinatorDecimalStyle);
        internal delegate void IdentifyNonRespondingSensorsCompleteEventHandler(object sender);
        internal delegate void KillCoordinatorWarningFormEventHandler(object sender);
        internal delegate void KillDiagnosingFormEventHandler(object sender);
        internal delegate void LowBatteryWarningEventHandler(EventArgs eventArgs);
        internal delegate void NewCoordinatorWarningEventHandler(EventArgs eventArgs);
        /// <summary>
        /// Names the sensor by its enumTypeOfSensor, whereas NewSensorAnalyzedHandler below
        /// identifies it by an int number.
        /// </summary>
        internal delegate void NewSensorCheckedEventHandler(object sender, enumTypeOfSensor sensor, bool bSensorIsDead);
        internal delegate void NewSensorDataEventHandler(object sender, EventArgs e);
        internal delegate void RadioErrorEventHandler(object sender);
        internal delegate void ResultOfAddingSensorEventHandler(object sender, bool bSensorSuccessfullyAdded);
        internal delegate void ResultOfImportingSensorChainEventHandler(object sender, bool bSensorChainSuccessfullyImported);
        internal delegate void SafeToDisposeEventHandler(object sender, EventArgs e);
        internal delegate void SensorCommunicationStatusHandler(object sender, enumSensorCommunicationStatus status);
        internal delegate void SensorsNotRespondingExceptionEventHandler(object sender, EventArgs e);
        

        internal delegate void SerialPortReadTimeOutExceptionEventHandler(EventArgs eventArgs, Exception e);
        

        internal delegate void VerifyingRadioConnectionEventHandler(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason);
        /// <summary>
        /// Private delegate types, usable only inside this class. The Fire_ChangeRFChannel handlers
        /// repeat the argument lists of the matching internal events, and DASD_ExitConfirmedHandler
        /// and WorkerThread_ExitConfirmedHandler take no arguments at all.
        /// </summary>
        private delegate void DASD_ExitConfirmedHandler();
    
        
        private delegate void DataReceivedHandler(object sender);
        
        
        /// <summary>
        /// Delivers a success flag together with a float array of interpolation points, so a
        /// handler receives both in one call.
        /// </summary>
        private delegate void EEPROM_ReadHandler(object sender, bool bReadSuccessful, float[] faAccInterpolationPointIncoming);
        private delegate void Fire_ChangeRFChannelCompleteHandler(object sender, bool bRFchangeSuccessfulIncoming);
        
        
        private delegate void Fire_ChangeRFChannelProgressHandler(object sender, int iSensorNumberIncoming, bool bRFchangeSuccessfulIncoming);
        private delegate void Fire_CoordinatorNowConnectedHandler(object sender, byte[] SN_CoordinatorIncoming);
        
        private delegate void Fire_KillCoordinatorWarningFormHandler(object sender);
        private delegate void Fire_KillDiagnosingFormHandler(object sender);
        private delegate void Fire_NewCoordinatorWarningHandler(object sender);
        private delegate void Fire_RadioErrorHandler(object sender);
        private delegate void GetReadProgressArgsHandler(object sender, WorkerThreadReadProgress e);
        private delegate void GetWrokerThreadExceptionArgsHandler(object sender, WorkerThreadException exc);
    
        
        
        private delegate void NewSensorAnalyzedHandler(object sender, int iSensorNumber, bool bSensorIsDead);
      
        
        /// <summary>
        /// Takes one enumTypeOfSensor per slot, six in all, matching the six slots SensorOneIs
        /// through SensorSixIs that the getters below test.
        /// </summary>
        private delegate void SensorChainDefinitionAlteredHandler(object sender, enumTypeOfSensor s1, enumTypeOfSensor s2, enumTypeOfSensor s3, enumTypeOfSensor s4, enumTypeOfSensor s5, enumTypeOfSensor s6);
        private delegate void VerifyingRadioHandler(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason);
        /// <summary>
        /// Its (EventArgs, Exception) shape matches how WorkerThreadReadProgressException is raised
        /// in the catch blocks below, which pass EventArgs.Empty and the caught exception.
        /// </summary>
        private delegate void WorkerThreadReadProgressExceptionEventHandler(EventArgs eventArgs, Exception e);
        private delegate void WorkerThread_ExitConfirmedHandler();
        
        // Get tilt bucket temperature.
        internal float GetTiltBucketSensorTemperature()
        {
            // Returns slot six's temperature only if slot six is configured as a TiltBucketSensor
            // and its snapshot reports sensor number 6. A mismatch, a NaN reading or an exception
            // all return 0.0F, so a result of 0.0F may be a real reading or a failure. The value
            // is also stored in the shared fTemperature field, which the other temperature getters
            // overwrite.
            try
            {
                // The counter advances only while bDEBUG_TemperatureReading is set. Each message
                // below prints only once the counter passes 10, and then resets it. With the flag
                // on, calls 1 to 10 stay silent and call 11 prints, so at most one line appears
                // per 11 calls.
                if (bDEBUG_TemperatureReading) { iDEBUG_CounterTemperature++; }

                // The slot's configured type is tested first. A chain without a tilt bucket in
                // slot six takes the "No such sensor" branch even if the snapshot holds data.
                if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
                {
                    // Second guard: the snapshot must itself report sensor 6. A snapshot carrying
                    // another sensor's number is therefore never read as slot six's value.
                    if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                    {
                        fTemperature = workerThreadReadProgress_SensorSix.GetSetTemperature;

                        // float.IsNaN is needed because NaN compares unequal to everything, itself
                        // included. A NaN reading is reported as 0.0F instead of being passed on.
                        if (float.IsNaN(fTemperature))
                        {
                            if (bDEBUG_TemperatureReading || bDEBUG_ExOnly) { if(iDEBUG_CounterTemperature > 10) { System.Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. NaN."); iDEBUG_CounterTemperature = 0; } }                        
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            if (bDEBUG_TemperatureReading) { if (iDEBUG_CounterTemperature > 10) { System.Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  returning fTemperature = " + fTemperature.ToString()); iDEBUG_CounterTemperature = 0; } }
                            return fTemperature;
                        }
                    }
                    else
                    {
                        if (bDEBUG_TemperatureReading || bDEBUG_ExOnly) { if (iDEBUG_CounterTemperature > 10) { System.Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. Mismatch."); iDEBUG_CounterTemperature = 0; } }
                        return 0.0F; // Due to exception.
                    }
                }
                else
                {
                    if (bDEBUG_TemperatureReading || bDEBUG_ExOnly) { if (iDEBUG_CounterTemperature > 10) { System.Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception. No such sensor."); iDEBUG_CounterTemperature = 0; } }
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // The null check matters: raising an event with no subscribers would throw
                // NullReferenceException inside this catch block and escape the method. With the
                // check, attached handlers get the exception and the caller still gets 0.0F.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                if (bDEBUG_TemperatureReading || bDEBUG_ExOnly) { if (iDEBUG_CounterTemperature > 10) { System.Console.WriteLine("\nSerialPortSupervisor.GetTiltBucketSensorTemperature():  Exception."); iDEBUG_CounterTemperature = 0; } }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetTiltBucketSensorTemperature()

        // Get pitch/roll/compass temperature.
        internal float GetPitchRollCompassSensorTemperature()
        {
            // Same two guards as the tilt bucket getter, applied to slot two and snapshot number
            // 2, but either PitchRollCompassSensor or PitchRollSensor is accepted. No diagnostics
            // are written. Failure paths return 0.0F, and that value is what
            // GetPitchRollCompassSensor_LowerLimitBatteryVoltage then grades.
            try
            {
                if ((SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor) || (SensorTwoIs == enumTypeOfSensor.PitchRollSensor))
                {
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                    {
                        fTemperature = workerThreadReadProgress_SensorTwo.GetSetTemperature;

                        if (float.IsNaN(fTemperature))
                        {
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            return fTemperature;
                        }
                    }
                    else
                    {
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Forwards the exception only when a handler is attached, so an empty event cannot
                // throw from inside the catch.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetPitchRollCompassSensorTemperature()

        // Get artic boom temperature.
        internal float GetArticBoomSensorTemperature()
        {
            // Slot three is read only when configured as ArticBoomSensor and its snapshot reports
            // number 3. NaN, a mismatch, another type or an exception all give 0.0F. The reading
            // is also kept in fTemperature.
            try
            {
                if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
                {
                    if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                    {
                        fTemperature = workerThreadReadProgress_SensorThree.GetSetTemperature;

                        if (float.IsNaN(fTemperature))
                        {
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            return fTemperature;
                        }
                    }
                    else
                    {
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                return 0.0F; // Due to exception.
            }
        }

        // Get boom battery.
        internal float GetBoomSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Returns slot one's battery voltage and, through the out parameter, its link quality
            // converted by LQI_Value. C# requires an out parameter to be assigned on every return
            // path, which is why each branch, the catch included, sets it. On any failure the
            // voltage is 0.0F and the LQI is LQI_Value(0), which is -45.
            try
            {
                if (SensorOneIs == enumTypeOfSensor.BoomSensor)
                {
                    if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                    {
                        // The voltage is stored in the shared fBattery field, which every battery
                        // getter in this class overwrites.
                        fBattery = workerThreadReadProgress_SensorOne.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            // The snapshot's LQI is read only when the voltage is a real number.
                            // For example, a raw LQI byte of 200 is above 127, so it becomes 200 -
                            // 256 - 45 = -101.
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorOne.GetSetLQI);
                            return fBattery;
                        }
                    }
                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Exceptions go to WorkerThreadReadProgressException handlers if any are attached.
                // The out value is set here too, so it is defined even when the snapshot access
                // threw.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        } // End internal float GetBoomSensorBatteryVoltage()

        // Get boom lower limit battery.
        internal float GetBoomSensor_LowerLimitBatteryVoltage()
        {
            // Gives the temperature-dependent low-battery threshold for slot one, guarded by the
            // same type and number checks as the voltage getter. There is no try/catch, so an
            // exception thrown while reading the snapshot or the temperature reaches the caller
            // and WorkerThreadReadProgressException is not raised. The 0.0F failure value lies
            // below every threshold LowerBatteryVoltage returns (3.05 to 3.5).
            if (SensorOneIs == enumTypeOfSensor.BoomSensor
                )
            {
                if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                {
                    // The threshold follows the band that GetBoomSensorTemperature() falls in. For
                    // example, 25 °C gives 3.5 and -12 °C gives 3.05.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorOne.GetSetBattery, GetBoomSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBoomSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetBoomSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bBoomSensorBatteryVoltageIsOK flag as it stands. Nothing here
        /// recomputes it from the current voltage or threshold.
        /// </summary>
        internal bool IsBoomSensorBatteryVoltageOK()
        {
            return bBoomSensorBatteryVoltageIsOK;
        }

        // Get arm battery.
        internal float GetArmSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Slot four accepts both ArmSensor and ArmLaserSensor here, whereas GetLaserBeam
            // accepts only ArmLaserSensor. The snapshot must report number 4. Failures give 0.0F
            // and an LQI of -45, as in the boom getter.
            try
            {
                if ((SensorFourIs == enumTypeOfSensor.ArmSensor)
                    || (SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                    )
                {
                    if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                    {
                        fBattery = workerThreadReadProgress_SensorFour.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            // The LQI comes from the same slot-four snapshot as the voltage. For
                            // example, a raw byte of 90 gives 90 - 45 = 45.
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorFour.GetSetLQI);
                            return fBattery;
                        }
                    }
                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // The exception is forwarded only when handlers exist, and the out LQI is still
                // assigned before returning 0.0F.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        } // End internal float GetArmSensorBatteryVoltage()

        // Get arm lower limit battery.
        internal float GetArmSensor_LowerLimitBatteryVoltage()
        {
            // Accepts the same two slot-four types as GetArmSensorBatteryVoltage, so the voltage
            // and its threshold describe the same sensor. There is no try/catch, so exceptions
            // propagate to the caller.
            if ((SensorFourIs == enumTypeOfSensor.ArmSensor)
                    || (SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                    )
            {
                if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                {
                    // Example: an arm temperature of 5 °C lies between 0 and 20, so
                    // LowerBatteryVoltage yields 3.4.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorFour.GetSetBattery, GetArmSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetArmSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetArmSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bArmSensorBatteryVoltageIsOK flag without recalculating it.
        /// </summary>
        internal bool IsArmSensorBatteryVoltageOK()
        {
            return bArmSensorBatteryVoltageIsOK;
        }

        // Get bucket battery.
        internal float GetBucketSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Slot five is read only when configured as BucketSensor and its snapshot reports
            // number 5. Failures give 0.0F and an LQI of -45.
            try
            {
                if (SensorFiveIs == enumTypeOfSensor.BucketSensor)
                {
                    if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                    {
                        fBattery = workerThreadReadProgress_SensorFive.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            // Example: a raw LQI byte of 255 is above 127, so it becomes -1 and
                            // then -1 - 45 = -46.
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorFive.GetSetLQI);
                            return fBattery;
                        }
                    }
                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Exceptions reach WorkerThreadReadProgressException handlers when any are
                // attached. The caller still gets 0.0F and an LQI of -45.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        } // End internal float GetBucketSensorBatteryVoltage()

        // Get bucket lower limit battery.
        internal float GetBucketSensor_LowerLimitBatteryVoltage()
        {
            // Uses the same slot-five guards as the voltage getter, without a try/catch.
            if (SensorFiveIs == enumTypeOfSensor.BucketSensor
                )
            {
                if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                {
                    // Example: 0 °C is not above 0, so it falls in the band above -10 up to 0 and
                    // yields 3.2.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorFive.GetSetBattery, GetBucketSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetBucketSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetBucketSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bBucketSensorBatteryVoltageIsOK flag without recalculating it.
        /// </summary>
        internal bool IsBucketSensorBatteryVoltageOK()
        {
            return bBucketSensorBatteryVoltageIsOK;
        }

        // Get tilt bucket battery.
        internal float GetTiltBucketSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Slot six is read only when configured as TiltBucketSensor and its snapshot reports
            // number 6. Failures give 0.0F and an LQI of -45.
            try
            {
                if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor)
                {
                    if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                    {
                        fBattery = workerThreadReadProgress_SensorSix.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorSix.GetSetLQI);
                            return fBattery;
                        }
                    }
                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Forwards the exception to any attached handlers, then assigns the out LQI and
                // returns 0.0F.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        } // End internal float GetTiltBucketSensorBatteryVoltage()

        // Get tilt bucket lower limit battery.
        internal float GetTiltBucketSensor_LowerLimitBatteryVoltage()
        {
            // When these guards pass, the temperature getter's identical guards pass too. Its only
            // remaining fallback is a NaN temperature, which it reports as 0.0F.
            if (SensorSixIs == enumTypeOfSensor.TiltBucketSensor
                )
            {
                if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                {
                    // GetTiltBucketSensorTemperature returns 0.0F on a NaN, and 0.0F falls in the
                    // band above -10 up to 0. An unreadable temperature therefore still yields a
                    // threshold of 3.2, not a failure value. With bDEBUG_TemperatureReading on,
                    // each call here also advances that method's debug counter.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorSix.GetSetBattery, GetTiltBucketSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetTiltBucketSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetTiltBucketSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bTiltBucketSensorBatteryVoltageIsOK flag without recalculating it.
        /// </summary>
        internal bool IsTiltBucketSensorBatteryVoltageOK()
        {
            return bTiltBucketSensorBatteryVoltageIsOK;
        }

        // Get pitch/roll/compass battery.
        internal float GetPitchRollCompassSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Slot two accepts both PitchRollCompassSensor and PitchRollSensor, matching
            // GetPitchRollCompassSensorTemperature. The snapshot must report number 2. Failures
            // give 0.0F and an LQI of -45.
            try
            {
                if ((SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                    || (SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
                    )
                {
                    if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                    {
                        fBattery = workerThreadReadProgress_SensorTwo.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            LQIValueIncoming = LQI_Value(workerThreadReadProgress_SensorTwo.GetSetLQI);
                            return fBattery;
                        }
                    }
                    else
                    {
                        LQIValueIncoming = LQI_Value(0);
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Exceptions are handed to attached handlers. The out LQI is still assigned, and
                // 0.0F is returned.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        }

        // Get pitch/roll/compass lower limit battery.
        internal float GetPitchRollCompassSensor_LowerLimitBatteryVoltage()
        {
            // Same slot-two types as the voltage getter, without a try/catch.
            if ((SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                    || (SensorTwoIs == enumTypeOfSensor.PitchRollSensor)
                    )
            {
                if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                {
                    // When slot two's temperature is NaN, GetPitchRollCompassSensorTemperature
                    // returns 0.0F, which LowerBatteryVoltage maps to 3.2. A reading of 21 °C
                    // would give 3.5.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorTwo.GetSetBattery, GetPitchRollCompassSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetPitchRollCompassSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetPitchRollCompassSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bPitchRollCompassSensorBatteryVoltageIsOK flag without recalculating
        /// it.
        /// </summary>
        internal bool IsPitchRollCompassSensorBatteryVoltageOK()
        {
            return bPitchRollCompassSensorBatteryVoltageIsOK;
        }

        // Get artic boom battery.
        internal float GetArticBoomSensorBatteryVoltage(out short LQIValueIncoming)
        {
            // Slot three is read only when configured as ArticBoomSensor and its snapshot reports
            // number 3. Failures give 0.0F and an LQI of -45.
            try
            {
                if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
                {
                    if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                    {
                        fBattery = workerThreadReadProgress_SensorThree.GetSetBattery;

                        if (float.IsNaN(fBattery))
                        {
                            LQIValueIncoming = LQI_Value(0);
                            return 0.0F; // Due to exception.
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
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    LQIValueIncoming = LQI_Value(0);
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                // Handlers, if attached, receive the exception. The out LQI is set before
                // returning 0.0F.
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                LQIValueIncoming = LQI_Value(0);
                return 0.0F; // Due to exception.
            }
        } // End internal float GetArticBoomSensorBatteryVoltage()

        // Get artic boom lower limit battery.
        internal float GetArticBoomSensor_LowerLimitBatteryVoltage()
        {
            // Same slot-three guards as GetArticBoomSensorBatteryVoltage, without a try/catch.
            if(SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
            {
                if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                {
                    // GetArticBoomSensorTemperature applies the same guards and returns 0.0F for a
                    // NaN reading, which lands in the 3.2 band. For example, -10 °C exactly gives
                    // 3.05.
                    fLowerLimitBattery = LowerBatteryVoltage(workerThreadReadProgress_SensorThree.GetSetBattery, GetArticBoomSensorTemperature());

                    if (float.IsNaN(fLowerLimitBattery))
                    {
                        if (bDEBUG_ExOnly) {System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. Single.IsNaN. Returning 0."); }
                        return 0.0F; // Due to exception.
                    }
                    else
                    {
                        return fLowerLimitBattery;
                    }
                }
                else
                {
                    if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. Mismatch. Returning 0."); }
                    return 0.0F; // Due to exception.
                }
            }
            else
            {
                if (bDEBUG_ExOnly) { System.Console.WriteLine("SerialPortSupervisor.GetArticBoomSensor_LowerLimitBatteryVoltage(): Exception. No such sensor. Returning 0."); }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetArticBoomSensor_LowerLimitBatteryVoltage()

        /// <summary>
        /// Returns the stored bArticBoomSensorBatteryVoltageIsOK flag without recalculating it.
        /// </summary>
        internal bool IsArticBoomSensorBatteryVoltageOK()
        {
            return bArticBoomSensorBatteryVoltageIsOK;
        }

        // Get laser beam.
        internal float GetLaserBeam()
        {
            // Returns slot four's laser value only when slot four is an ArmLaserSensor and its
            // snapshot reports number 4. A plain ArmSensor, a mismatch, NaN or an exception all
            // give 0.0F. The reading is also kept in the shared fLaser field.
            try
            {
                if (SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                {
                    if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                    {
                        fLaser = workerThreadReadProgress_SensorFour.GetSetLaser;
                        
                        if (float.IsNaN(fLaser))
                        {
                            return 0.0F; // Due to exception.
                        }
                        else
                        {
                            return fLaser;
                        }
                    }
                    else
                    {
                        return 0.0F; // Because of exception.
                    }
                }
                else
                {
                    return 0.0F; // Because of exception.
                }
            }
            catch (Exception exc)
            {
                if (WorkerThreadReadProgressException != null)
                {
                    WorkerThreadReadProgressException(EventArgs.Empty, exc);
                }
                return 0.0F; // Due to exception.
            }
        } // End internal float GetLaserBeam()

        /// <summary>
        /// Looks up the raw LQI byte of the chosen slot, converts it with LQI_Value and widens the
        /// result to float. Unlike the other getters, it checks only the snapshot's sensor number,
        /// not the slot's configured type, and it does not raise WorkerThreadReadProgressException.
        /// A raw byte of 45 also converts to 0, so a result of 0.0F does not by itself mean
        /// failure.
        /// </summary>
        internal float GetLQI(SerialPortMethods.enumSensorNumber SensorNumberIncoming)
        {
            byte LQIByteIncoming = 0;
            float fReturned;

            try
            {
                // Each case pairs the enum value with its own snapshot and expected number; for
                // example, Three reads workerThreadReadProgress_SensorThree and requires number 3.
                // A mismatch returns 0.0F straight away, skipping the conversion.
                switch (SensorNumberIncoming)
                {
                    case SerialPortMethods.enumSensorNumber.One:
                        {
                            if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorOne.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    case SerialPortMethods.enumSensorNumber.Two:
                        {
                            if (workerThreadReadProgress_SensorTwo.GetSetSensorNumber == 2)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorTwo.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    case SerialPortMethods.enumSensorNumber.Three:
                        {
                            if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorThree.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    case SerialPortMethods.enumSensorNumber.Four:
                        {
                            if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorFour.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    case SerialPortMethods.enumSensorNumber.Five:
                        {
                            if (workerThreadReadProgress_SensorFive.GetSetSensorNumber == 5)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorFive.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    case SerialPortMethods.enumSensorNumber.Six:
                        {
                            if (workerThreadReadProgress_SensorSix.GetSetSensorNumber == 6)
                            {
                                LQIByteIncoming = workerThreadReadProgress_SensorSix.GetSetLQI;
                            }
                            else
                            {
                                return 0.0F; // Error.
                            }
                        }
                        break;
                    default:
                        // Any enum value other than One to Six ends here and returns 0.0F.
                        return 0.0F; // Error.
                }
                // The conversion happens once, after the switch. For example, a raw byte of 100
                // stays positive and becomes 100 - 45 = 55, returned as 55.0F.
                fReturned = LQI_Value(LQIByteIncoming);
            }
            catch (Exception exc)
            {
                exc.ToString();
                // On an exception, 0.0F is returned without notifying anyone.
                fReturned = 0.0F; // Error.
            }
            return fReturned;
        } // End internal float GetLQI()

        // Convert unsigned byte LQI value to signed, offset by 45.
        private static System.Int16 LQI_Value(byte data)
        {
            // Widens the byte to 16 bits and reads it as a two's-complement signed byte: values
            // above 127 drop by 256, so 255 becomes -1 and 128 becomes -128. Then 45 is
            // subtracted. Results therefore run from -173 (raw 128) to 82 (raw 127). Raw 0 gives
            // -45, the LQI the battery getters report on failure. A 16-bit result cannot overflow
            // here.
            System.Int16 res = data;
            if (res > 127)
                res -= 256;

            res -= 45;

            return res;
        }

        // Battery power conversion and status.

        internal float LowerBatteryVoltage(float fBatteryVoltageIncoming, float fTemperatureInCELCIUSIncoming)
        {
            // Picks a minimum battery voltage from four temperature bands: 20 °C and above gives
            // 3.5, above 0 up to 20 gives 3.4, above -10 up to 0 gives 3.2, and -10 or below gives
            // 3.05. At the edges, exactly 20 gives 3.5, exactly 0 gives 3.2, and exactly -10 gives
            // 3.05. A NaN temperature fails every comparison and drops to the last branch, giving
            // 3.05.
            if (fTemperatureInCELCIUSIncoming >= 20.0F)
            {
                return 3.5F;
            }
            else if (
                ((fTemperatureInCELCIUSIncoming < 20.0F) && (fTemperatureInCELCIUSIncoming > 0.0F))
                )
            {
                return 3.4F;
            }
            else if (
                ((fTemperatureInCELCIUSIncoming <= 0.0F) && (fTemperatureInCELCIUSIncoming > -10.0F))
                )
            {
                return 3.2F;
            }
            else // Temp is (-10.0F >= fTemperatureInCELCIUSIncoming) here.
            {
                return 3.05F;
            }
        }

        /// <summary>
        /// Grades a voltage into five levels using the same four temperature bands as
        /// LowerBatteryVoltage. In each band the Low_1 ceiling equals the threshold
        /// LowerBatteryVoltage returns for that band, so a voltage at or below the lower limit
        /// always grades as Low_1. Within a band the ranges leave no gaps: Low_1 at or below the
        /// limit, then Medium_Low_2, Medium_3 and Medium_High_4 up to exclusive upper edges, and
        /// High_5 for anything higher.
        /// </summary>
        internal enumBatteryPowerStatus ReturnBatteryPowerStatus(float fBatteryVoltageIncoming, float fTemperatureInCELCIUSIncoming)
        {
            
            // Example at 25 °C: 3.62 V is neither at most 3.5 nor below 3.6, but lies in [3.6,
            // 3.65), giving Medium_3. A reading of 3.75 V fails every test and reaches High_5.
            if (fTemperatureInCELCIUSIncoming >= 20.0F)
            {
                if (fBatteryVoltageIncoming <= 3.5F)
                {
                    return enumBatteryPowerStatus.Low_1;
                }
                else if ( (fBatteryVoltageIncoming > 3.5F) && (fBatteryVoltageIncoming < 3.6F) )
                {
                    return enumBatteryPowerStatus.Medium_Low_2;
                }
                else if ( (fBatteryVoltageIncoming >= 3.6F) && (fBatteryVoltageIncoming < 3.65F) )
                {
                    return enumBatteryPowerStatus.Medium_3;
                }
                else if ((fBatteryVoltageIncoming >= 3.65F) && (fBatteryVoltageIncoming < 3.75F))
                {
                    return enumBatteryPowerStatus.Medium_High_4;
                }
                else
                {
                    return enumBatteryPowerStatus.High_5;
                }
               
            }
            else if (
                ((fTemperatureInCELCIUSIncoming < 20.0F) && (fTemperatureInCELCIUSIncoming > 0.0F))
                )
            {
                // Example at 10 °C: 3.45 V lies in (3.4, 3.5) and gives Medium_Low_2, while the
                // same voltage at 25 °C would grade as Low_1.
                if (fBatteryVoltageIncoming <= 3.4F)
                {
                    return enumBatteryPowerStatus.Low_1;
                }
                else if ((fBatteryVoltageIncoming > 3.4F) && (fBatteryVoltageIncoming < 3.5F))
                {
                    return enumBatteryPowerStatus.Medium_Low_2;
                }
                else if ((fBatteryVoltageIncoming >= 3.5F) && (fBatteryVoltageIncoming < 3.65F))
                {
                    return enumBatteryPowerStatus.Medium_3;
                }
                else if ((fBatteryVoltageIncoming >= 3.65F) && (fBatteryVoltageIncoming < 3.8F))
                {
                    return enumBatteryPowerStatus.Medium_High_4;
                }
                else
                {
                    return enumBatteryPowerStatus.High_5;
                }
            }
            else if (
                ((fTemperatureInCELCIUSIncoming <= 0.0F) && (fTemperatureInCELCIUSIncoming > -10.0F))
                )
            {
                // Example at -5 °C: 3.55 V lies in [3.5, 3.65) and gives Medium_High_4, while the
                // same voltage between 0 and 20 °C grades as Medium_3.
                if (fBatteryVoltageIncoming <= 3.2F)
                {
                    return enumBatteryPowerStatus.Low_1;
                }
                else if ((fBatteryVoltageIncoming > 3.2F) && (fBatteryVoltageIncoming < 3.3F))
                {
                    return enumBatteryPowerStatus.Medium_Low_2;
                }
                else if ((fBatteryVoltageIncoming >= 3.3F) && (fBatteryVoltageIncoming < 3.5F))
                {
                    return enumBatteryPowerStatus.Medium_3;
                }
                else if ((fBatteryVoltageIncoming >= 3.5F) && (fBatteryVoltageIncoming < 3.65F))
                {
                    return enumBatteryPowerStatus.Medium_High_4;
                }
                else
                {
                    return enumBatteryPowerStatus.High_5;
                }
            }
            else // Temp is (-10.0F >= fTemperatureInCELCIUSIncoming) here.
            {
                // A NaN temperature also ends up in this band. A NaN voltage fails every
                // comparison in any band and returns High_5. Example at -15 °C: 3.25 V lies in
                // [3.2, 3.3), giving Medium_3.
                if (fBatteryVoltageIncoming <= 3.05F)
                {
                    return enumBatteryPowerStatus.Low_1;
                }
                else if ((fBatteryVoltageIncoming > 3.05F) && (fBatteryVoltageIncoming < 3.2F))
                {
                    return enumBatteryPowerStatus.Medium_Low_2;
                }
                else if ((fBatteryVoltageIncoming >= 3.2F) && (fBatteryVoltageIncoming < 3.3F))
                {
                    return enumBatteryPowerStatus.Medium_3;
                }
                else if ((fBatteryVoltageIncoming >= 3.3F) && (fBatteryVoltageIncoming < 3.4F))
                {
                    return enumBatteryPowerStatus.Medium_High_4;
                }
                else
                {
                    return enumBatteryPowerStatus.High_5;
                }
            }
        }

   
    } // End class...
} // End namespace...
