/*
 * Moves callbacks from background sensor workers onto the form's UI thread and turns them into
 * this form's own events. DataReceived is the central path. It reads status flags on the
 * sensor-one worker in a fixed priority order, and for an ordinary sample it updates a ring of
 * packet-loss flags and six per-sensor battery-OK flags. It raises LowBatteryWarning only after
 * enough consecutive low samples. Sensor_BelowVoltageLevel and Lowest_Sensor_PowerStatus_IfBelow
 * read those same flags, so they reflect the last sample DataReceived handled. EEPROM_Read stores
 * sixteen calibration values per sensor into six-slot arrays, and every other Fire_ method
 * re-posts itself with BeginInvoke and then raises its matching event if anyone subscribes.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        /// <summary>
        /// Entry point for each worker read cycle. When called from a worker thread it only queues
        /// itself and returns at once. The real work runs later on the UI thread, so by then the
        /// worker flags it reads may differ from those at the moment of the call.
        /// </summary>
        public void DataReceived(object sender)
        {
            // InvokeRequired is true when the caller is not the thread that owns the form's
            // handle. Touching the event subscribers or form state from such a thread is not
            // allowed in WinForms, so the call is forwarded.
            if (this.InvokeRequired)
            {
                DataReceivedHandler d = new DataReceivedHandler(DataReceived);
                // BeginInvoke is asynchronous, so the worker thread is never blocked waiting for
                // the UI. The incoming sender is passed through only so the re-posted call has the
                // same signature.
                this.BeginInvoke(d, new object[] { sender});
            }
            else
            {
                // All branching is keyed off the sensor-one worker object. The other five workers
                // are read only for their battery and temperature values further down.
                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                {
                    // The branches are exclusive and checked in this order, so each call handles
                    // at most one condition. A pending receive failure wins over a reconnect,
                    // which wins over an identify-complete, which wins over normal sample
                    // processing.
                    if(workerThreadReadProgress_SensorOne.ReceiveFailureHasOccured == true)
                    {
                        // The flag is consumed before the event is raised, and even when nobody
                        // subscribes, so the same failure is not reported again on the next call.
                        workerThreadReadProgress_SensorOne.ReceiveFailureHasOccured = false;
                        //Trigger the event
                        if (bDEBUG_DR) 
                            Console.WriteLine("\nDataReceived triggers SensorsNotRespondingException");
                        // Raising an event with no subscribers would throw a
                        // NullReferenceException, hence the null check used on every event in this
                        // file.
                        if (SensorsNotRespondingException != null)
                        {
                            SensorsNotRespondingException(this, System.EventArgs.Empty);
                        }
                    }
                    else if (workerThreadReadProgress_SensorOne.CoordinatorConnectedAgain)
                    {
                        if (bDEBUG_DR) 
                            Console.WriteLine("\nDataReceived(): CoordinatorConnectedAgain");
                        // Consumes the reconnect notice. The early return means no packet-loss or
                        // battery evaluation happens for this callback, and the low-battery
                        // counter is left unchanged.
                        workerThreadReadProgress_SensorOne.CoordinatorConnectedAgain = false;
                        return;
                    }
                    else if (workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensorsComplete)
                    {
                        if (bDEBUG_DR) 
                            Console.WriteLine("\nDataReceived triggers IdentifyNonRespondingSensorsComplete");

                        // Consumed once, like the failure flag, so a later ordinary sample is not
                        // mistaken for another completion.
                        workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensorsComplete = false;

                        //Trigger the event
                        if (IdentifyNonRespondingSensorsComplete != null)
                        {
                            IdentifyNonRespondingSensorsComplete(this);
                        }
                    }
                    else 
                    {
                        if (bDEBUG_VoltageReading)
                        {
                            // Debug-only throttle: the counter starts the first print at 1. It is
                            // then reset to 2, so the next print comes when it passes 2100. For
                            // example, 3, 4 … 2101 prints and resets again, giving one print every
                            // 2099 calls after the first.
                            this.iDEBUG_CounterVoltage++;

                            if (this.iDEBUG_CounterVoltage == 1 || this.iDEBUG_CounterVoltage > 2100)
                            {
                                Console.WriteLine("\nDataReceived(): Voltage SensorOne = " + workerThreadReadProgress_SensorOne.GetSetBattery.ToString());
                                Console.WriteLine("\nDataReceived(): Voltage SensorTwo = " + workerThreadReadProgress_SensorTwo.GetSetBattery.ToString());
                                Console.WriteLine("\nDataReceived(): Voltage SensorFour = " + workerThreadReadProgress_SensorFour.GetSetBattery.ToString());
                                Console.WriteLine("\nDataReceived(): Voltage SensorFive = " + workerThreadReadProgress_SensorFive.GetSetBattery.ToString());
                                Console.WriteLine("\nDataReceived(): Voltage SensorSix = " + workerThreadReadProgress_SensorSix.GetSetBattery.ToString());
                                this.iDEBUG_CounterVoltage = 2;
                            }
                        }

                        // Each sensor block is skipped when that slot is NOT_INSTALLED_SO_EXIT.
                        // Its battery-OK flag then keeps whatever value it last held and still
                        // takes part in the combined check below.
                        if (SensorOneIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            //-*-*-*Packetloss stuff
                            bPacketLossUpDated = true;
                            // Packet-loss data comes only from the sensor-one worker and is
                            // recorded only when sensor one is installed. bPacketLossUpDated tells
                            // other code that a new entry is available.
                            iNumberOfPacketLosses = workerThreadReadProgress_SensorOne.iPacketLossCounter;
                            // packetLosses is a ring buffer holding one bool per sample, true when
                            // the worker reported any lost packets. packetLossCounter is the next
                            // write position.
                            packetLosses[packetLossCounter] = (iNumberOfPacketLosses > 0);
                            packetLossCounter++;
                            if (packetLossCounter >= packetLosses.Length)
                            {
                                // Wraps the write index. With a 10-element array, index 9 is
                                // written, the counter becomes 10, and it is reset to 0, so the
                                // array always holds the latest 10 samples, overwriting the
                                // oldest.
                                packetLossCounter = 0;
                            }

                            //Battery voltage level     
                            if (workerThreadReadProgress_SensorOne.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorOne.GetSetBattery, workerThreadReadProgress_SensorOne.GetSetTemperature))
                            {
                                // Only a reading strictly below the limit from
                                // LowerBatteryVoltage, which takes the reading and the sensor
                                // temperature, marks the sensor low. A reading exactly equal to
                                // the limit goes to the else branch and counts as OK.
                                bBoomSensorBatteryVoltageIsOK = false;
                            }
                            else
                            {
                                bBoomSensorBatteryVoltageIsOK = true;
                            } 
                        }
                     

                        if (SensorTwoIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            //Battery voltage level     
                            if (workerThreadReadProgress_SensorTwo.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorTwo.GetSetBattery, workerThreadReadProgress_SensorTwo.GetSetTemperature))
                            {
                                // Sensor two feeds the pitch/roll/compass flag. Unlike sensor one
                                // it touches no packet-loss state.
                                bPitchRollCompassSensorBatteryVoltageIsOK = false;
                            }
                            else
                            {
                                bPitchRollCompassSensorBatteryVoltageIsOK = true;
                            } 
                        }

                        if (SensorThreeIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            if (bSensor3_isDisabled)
                            {
                                // A disabled sensor three is forced to OK so that its stale
                                // battery value cannot hold the low-battery warning on.
                                bArticBoomSensorBatteryVoltageIsOK = true;
                            }
                            else
                            {
                                //Battery voltage level     
                                if (workerThreadReadProgress_SensorThree.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorThree.GetSetBattery, workerThreadReadProgress_SensorThree.GetSetTemperature))
                                {
                                    bArticBoomSensorBatteryVoltageIsOK = false;
                                }
                                else
                                {
                                    bArticBoomSensorBatteryVoltageIsOK = true;
                                } 
                            }
                        }

                        if (SensorFourIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            //Battery voltage level     
                            if (workerThreadReadProgress_SensorFour.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorFour.GetSetBattery, workerThreadReadProgress_SensorFour.GetSetTemperature))
                            {
                                // Same strict-below rule, for sensor four's flag.
                                bArmSensorBatteryVoltageIsOK = false;
                            }
                            else
                            {
                                bArmSensorBatteryVoltageIsOK = true;
                            } 
                        }


                        if (SensorFiveIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            //Battery voltage level     
                            if (workerThreadReadProgress_SensorFive.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorFive.GetSetBattery, workerThreadReadProgress_SensorFive.GetSetTemperature))
                            {
                                // Same strict-below rule, for sensor five's flag.
                                bBucketSensorBatteryVoltageIsOK = false;
                            }
                            else
                            {
                                bBucketSensorBatteryVoltageIsOK = true;
                            } 
                        }

                        if (SensorSixIs != TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            if (bSensor6_isDisabled)
                            {
                                // A disabled sensor six is forced to OK, mirroring the
                                // sensor-three case.
                                bTiltBucketSensorBatteryVoltageIsOK = true;
                            }
                            else
                            {
                                //Battery voltage level     
                                if (workerThreadReadProgress_SensorSix.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorSix.GetSetBattery, workerThreadReadProgress_SensorSix.GetSetTemperature))
                                {
                                    bTiltBucketSensorBatteryVoltageIsOK = false;
                                }
                                else
                                {
                                    bTiltBucketSensorBatteryVoltageIsOK = true;
                                } 
                            }
                        }

                        // A single low flag among the six is enough to count this sample as low.
                        if (  
                                (bBoomSensorBatteryVoltageIsOK == false)            || 
                                (bPitchRollCompassSensorBatteryVoltageIsOK == false)    || 
                                (bArticBoomSensorBatteryVoltageIsOK == false) ||
                                (bArmSensorBatteryVoltageIsOK == false)             ||
                                (bBucketSensorBatteryVoltageIsOK == false)          ||
                                (bTiltBucketSensorBatteryVoltageIsOK == false)                    
                            )
                        {
                            //Trigger the event
                            iLowBattery_Counter++;
                            // Debounce: iLowBattery_Counter counts consecutive low samples and is
                            // reset both when the warning fires and when a sample is all OK. With
                            // a threshold of 3, the sequence low, low, low fires on the third;
                            // low, low, OK, low does not fire. After firing, three more low
                            // samples are needed to fire again.
                            if (iLowBattery_Counter >= iMinSamplesRequiredToTriggerLowBatteryWarning)
                            {
                                iLowBattery_Counter = 0;

                                if (bDEBUG_VoltageReading)
                                {
                                    iDEBUG_DR_Counter++;

                                    // Debug-only: the counter jumps to 10 after the first print,
                                    // so these details print once per run rather than on every
                                    // warning.
                                    if (iDEBUG_DR_Counter < 5)
                                    {
                                        Console.WriteLine("\n => SerialPortSupervisor.DataReceived() fires LowBatteryWarning");
                                        Console.WriteLine("\n iMinSamplesRequiredToTriggerLowBatteryWarning = " + iMinSamplesRequiredToTriggerLowBatteryWarning.ToString());
                                        Console.WriteLine("\n  _SensorOne.GetSetBattery = " + workerThreadReadProgress_SensorOne.GetSetBattery.ToString());
                                        Console.WriteLine("\n  _SensorOne.GetSetTemperature = " + workerThreadReadProgress_SensorOne.GetSetTemperature.ToString());
                                        iDEBUG_DR_Counter = 10;
                                    }
                                }

                                if (LowBatteryWarning != null)
                                {
                                    // Unlike most events here, LowBatteryWarning is raised with
                                    // only EventArgs and no sender.
                                    LowBatteryWarning(EventArgs.Empty);
                                }
                            }
                        }
                        else
                        {
                            // Resetting here is what makes the counter count consecutive low
                            // samples rather than total ones. The return ends the call exactly as
                            // falling through would.
                            iLowBattery_Counter = 0;
                            return;
                        }                    
                    }


                }
                else if (!workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                {
                    // Once the sensor-one worker is told to stop, callbacks still arrive but
                    // change no state and raise no events; they only log in debug builds.
                    if (bDEBUG_DR)
                        Console.WriteLine("DataReceived: workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == false");
                }
            }
        }

        /// <summary>
        /// True when any of the six battery-OK flags is false. For example, if only the bucket flag
        /// is false, the getter returns true. The value is only as fresh as the last ordinary
        /// sample DataReceived processed.
        /// </summary>
        public bool Sensor_BelowVoltageLevel
        {
            get
            {
                if (
                        (bBoomSensorBatteryVoltageIsOK == true)             && 
                        (bPitchRollCompassSensorBatteryVoltageIsOK == true) && 
                        (bArticBoomSensorBatteryVoltageIsOK == true)        &&
                        (bArmSensorBatteryVoltageIsOK == true)              &&
                        (bBucketSensorBatteryVoltageIsOK == true)           &&        
                        (bTiltBucketSensorBatteryVoltageIsOK == true)              
                    )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns the lower of two statuses using an explicit ranking, High_5 &gt; Medium_High_4
        /// &gt; Medium_3 &gt; Medium_Low_2 &gt; Low_1, rather than the enum's numeric values. For
        /// example, Old Medium_3 with New Low_1 gives Low_1, and Old Medium_3 with New High_5 gives
        /// Medium_3.
        /// </summary>
        private enumBatteryPowerStatus ReturnLowestStatus(enumBatteryPowerStatus OldStatus, enumBatteryPowerStatus NewStatus)
        {
            // Equal inputs return immediately, so each case below only has to decide between two
            // different values.
            if (NewStatus == OldStatus)
            {
                return OldStatus;
            }
            else
            {
                // Each case returns NewStatus unless NewStatus ranks above OldStatus. Because of
                // this, a NewStatus outside the five listed members replaces any listed OldStatus,
                // including Low_1.
                switch (OldStatus)
                {
                    case enumBatteryPowerStatus.High_5:
                        {
                            return NewStatus;
                        }
                    case enumBatteryPowerStatus.Medium_High_4:
                        {
                            if (NewStatus != enumBatteryPowerStatus.High_5)
                            {
                                return NewStatus;
                            }
                            else
                            {
                                return OldStatus;
                            }
                        }
                    case enumBatteryPowerStatus.Medium_3:
                        {
                            if (NewStatus != enumBatteryPowerStatus.High_5 &&
                                NewStatus != enumBatteryPowerStatus.Medium_High_4)
                            {
                                return NewStatus;
                            }
                            else
                            {
                                return OldStatus;
                            }
                        }
                    case enumBatteryPowerStatus.Medium_Low_2:
                        {
                            if (NewStatus != enumBatteryPowerStatus.High_5 &&
                                NewStatus != enumBatteryPowerStatus.Medium_High_4 &&
                                NewStatus != enumBatteryPowerStatus.Medium_3)
                            {
                                return NewStatus;
                            }
                            else
                            {
                                return OldStatus;
                            }
                        }
                    case enumBatteryPowerStatus.Low_1:
                        {
                            if (NewStatus != enumBatteryPowerStatus.High_5 &&
                                NewStatus != enumBatteryPowerStatus.Medium_High_4 &&
                                NewStatus != enumBatteryPowerStatus.Medium_3 &&
                                NewStatus != enumBatteryPowerStatus.Medium_Low_2)
                            {
                                return NewStatus;
                            }
                            else
                            {
                                return OldStatus;
                            }
                        }
                    default:
                        {
                            // Reached only when OldStatus is not one of the five listed members;
                            // the old value is then kept whatever NewStatus is.
                            return OldStatus;
                        }
                }
            }
        }

        /// <summary>
        /// Folds the status of every sensor currently flagged low into one worst status. Sensors
        /// whose flag is OK are not consulted, so the result is High_5 when no sensor is low.
        /// </summary>
        public enumBatteryPowerStatus Lowest_Sensor_PowerStatus_IfBelow()
        {
            // The field is reset on every call so that a low result from an earlier call does not
            // carry over into this one.
            BatteryStatusToReturnFromSensorPowerStatus = enumBatteryPowerStatus.High_5;

            // The out arguments write the link-quality fields, such as BoomLQI, only for sensors
            // flagged low. Fields for OK sensors keep their earlier values after this call.
            if ((bBoomSensorBatteryVoltageIsOK == false))
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                   ReturnBatteryPowerStatus(GetBoomSensorBatteryVoltage(out BoomLQI),GetBoomSensorTemperature())
                   );
            }
            if (bPitchRollCompassSensorBatteryVoltageIsOK == false) 
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                   ReturnBatteryPowerStatus(GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI), GetPitchRollCompassSensorTemperature())
                    );
            }
            if (bArticBoomSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                  ReturnBatteryPowerStatus(GetArticBoomSensorBatteryVoltage(out ArticBoomLQI), GetArticBoomSensorTemperature())
                   );
            }
            if (bArmSensorBatteryVoltageIsOK == false) 
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                   ReturnBatteryPowerStatus(GetArmSensorBatteryVoltage(out ArmLQI), GetArmSensorTemperature())
                   );
            }
            if (bBucketSensorBatteryVoltageIsOK == false) 
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                  ReturnBatteryPowerStatus(GetBucketSensorBatteryVoltage(out BucketLQI), GetBucketSensorTemperature())
                   );
            }
            if (bTiltBucketSensorBatteryVoltageIsOK == false) 
            {
                BatteryStatusToReturnFromSensorPowerStatus =
                   ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus,
                  ReturnBatteryPowerStatus(GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI), GetTiltBucketSensorTemperature())
                   );
            }

            return BatteryStatusToReturnFromSensorPowerStatus;
        }

        /// <summary>
        /// Forwards one sensor-check result to subscribers. The event carries the sensor's
        /// configured type from SensorOneIs to SensorSixIs instead of its number.
        /// </summary>
        public void NewSensorAnalyzed(object sender, int iSensorNumber, bool bSensorIsDead)
        {
            if (this.InvokeRequired)
            {
                NewSensorAnalyzedHandler d = new NewSensorAnalyzedHandler(NewSensorAnalyzed);
                this.BeginInvoke(d, new object[] { sender, iSensorNumber, bSensorIsDead });
            }
            else
            {
                if (NewSensorChecked != null)
                {
                    // Numbers are one-based, from 1 to 6. Any other number raises nothing.
                    if (iSensorNumber == 1)
                    {
                        NewSensorChecked(this, SensorOneIs, bSensorIsDead);
                    }
                    else if (iSensorNumber == 2)
                    {
                        NewSensorChecked(this, SensorTwoIs, bSensorIsDead);
                    }
                    else if (iSensorNumber == 3)
                    {
                        NewSensorChecked(this, SensorThreeIs, bSensorIsDead);
                    }
                    else if (iSensorNumber == 4)
                    {
                        NewSensorChecked(this, SensorFourIs, bSensorIsDead);
                    }
                    else if (iSensorNumber == 5)
                    {
                        NewSensorChecked(this, SensorFiveIs, bSensorIsDead);
                    }
                    else if (iSensorNumber == 6)
                    {
                        NewSensorChecked(this, SensorSixIs, bSensorIsDead);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one sensor's calibration block read from EEPROM. Element 0 holds the sensor
        /// number as a float, 1f to 6f. Elements 1 to 16 hold X/Y acceleration pairs for 0, 45 …
        /// 315 degrees in that order, stored at array slot number − 1.
        /// </summary>
        public void EEPROM_Read(object sender, bool bReadSuccessful, float[] faAccInterpolationPointIncoming)
        {
            if (this.InvokeRequired)
            {
                EEPROM_ReadHandler d = new EEPROM_ReadHandler(EEPROM_Read);
                this.BeginInvoke(d, new object[] {sender, bReadSuccessful, faAccInterpolationPointIncoming });
            }
            else
            {
                try
                {
                    // This debug line reads element 0 before bReadSuccessful is checked. It sits
                    // inside the try, so a null or empty array only reaches the catch.
                    if (bDEBUG_EEPROM_RW)
                        Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read() entered. faAccInterpolationPointIncoming[0] = " + faAccInterpolationPointIncoming[0].ToString());


                    if (bReadSuccessful)
                    {
                        // Exact float comparison: a block whose element 0 is 7f, or 1.5f, matches
                        // no branch and changes nothing. Example: element 0 = 3f selects slot 2,
                        // and element 5 then lands in AccX_When_90deg[2].
                        if (faAccInterpolationPointIncoming[0] == 1f) //Sensor#1
                        {
                            // Needs at least 17 elements. If the array is shorter, the assignments
                            // made before the missing index stay in place when the exception is
                            // caught, so a slot can end up partly updated.
                            AccX_When_0deg[0] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[0] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[0] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[0] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[0] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[0] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[0] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[0] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[0] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[0] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[0] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[0] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[0] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[0] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[0] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[0] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#1 interpolation values updated.");
                        }
                        else if (faAccInterpolationPointIncoming[0] == 2f) //Sensor#2
                        {
                            AccX_When_0deg[1] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[1] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[1] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[1] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[1] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[1] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[1] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[1] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[1] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[1] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[1] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[1] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[1] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[1] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[1] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[1] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#2 interpolation values updated.");
                        }
                        else if (faAccInterpolationPointIncoming[0] == 3f) //Sensor#3
                        {
                            AccX_When_0deg[2] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[2] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[2] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[2] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[2] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[2] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[2] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[2] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[2] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[2] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[2] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[2] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[2] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[2] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[2] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[2] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#3 interpolation values updated.");
                        }
                        else if (faAccInterpolationPointIncoming[0] == 4f) //Sensor#4
                        {
                            AccX_When_0deg[3] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[3] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[3] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[3] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[3] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[3] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[3] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[3] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[3] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[3] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[3] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[3] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[3] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[3] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[3] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[3] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#4 interpolation values updated.");
                        }
                        else if (faAccInterpolationPointIncoming[0] == 5f) //Sensor#5
                        {
                            AccX_When_0deg[4] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[4] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[4] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[4] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[4] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[4] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[4] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[4] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[4] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[4] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[4] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[4] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[4] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[4] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[4] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[4] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#5 interpolation values updated.");
                        }
                        else if (faAccInterpolationPointIncoming[0] == 6f) //Sensor#6
                        {
                            AccX_When_0deg[5] = faAccInterpolationPointIncoming[1];
                            AccY_When_0deg[5] = faAccInterpolationPointIncoming[2];
                            AccX_When_45deg[5] = faAccInterpolationPointIncoming[3];
                            AccY_When_45deg[5] = faAccInterpolationPointIncoming[4];
                            AccX_When_90deg[5] = faAccInterpolationPointIncoming[5];
                            AccY_When_90deg[5] = faAccInterpolationPointIncoming[6];
                            AccX_When_135deg[5] = faAccInterpolationPointIncoming[7];
                            AccY_When_135deg[5] = faAccInterpolationPointIncoming[8];
                            AccX_When_180deg[5] = faAccInterpolationPointIncoming[9];
                            AccY_When_180deg[5] = faAccInterpolationPointIncoming[10];
                            AccX_When_225deg[5] = faAccInterpolationPointIncoming[11];
                            AccY_When_225deg[5] = faAccInterpolationPointIncoming[12];
                            AccX_When_270deg[5] = faAccInterpolationPointIncoming[13];
                            AccY_When_270deg[5] = faAccInterpolationPointIncoming[14];
                            AccX_When_315deg[5] = faAccInterpolationPointIncoming[15];
                            AccY_When_315deg[5] = faAccInterpolationPointIncoming[16];

                            if (bDEBUG_EEPROM_RW)
                                Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#6 interpolation values updated.");
                        }
                    }
                    else
                        if (bDEBUG_EEPROM_RW)
                            Console.WriteLine("\nSerialPortSupervisor.EEPROM_Read(): bReadSuccessful = false.");
                }
                catch (Exception ex)
                {
                    // Exceptions are swallowed here. Their text is only printed when
                    // bDEBUG_EEPROM_RW is set, and the caller gets no signal either way.
                    ex.ToString();
                    if (bDEBUG_EEPROM_RW)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.EEPROM_Read(): Exception");
                        Console.WriteLine(ex.ToString());
                    }
                }
            }
        }//End EEPROM_Read

        /// <summary>
        /// Reports a radio verification step. Unlike the other handlers it uses synchronous Invoke,
        /// so the calling worker waits until the UI thread has raised the events below.
        /// </summary>
        public void VerifyingRadio(object sender, TorlaLin.Sensor.enumReasonForReconfiguringOrVerifyingSensorChain reason)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate() {VerifyingRadio(sender, reason);}));
            }
            else
            {
                try
                {
                    // The close request is excluded from debug output. It is still passed to
                    // VerifyingRadioConnection like every other reason.
                    if (bDEBUG_ANS && reason != enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed)
                        Console.WriteLine("\n¤ ¤ SerialPortSupervisor.VerifyingRadio():  reason = " + reason.ToString());

                    if (VerifyingRadioConnection != null)
                    {
                        VerifyingRadioConnection(this, reason);
                    }

                    // The close reason raises CloseVerifyingRadioForm in addition to
                    // VerifyingRadioConnection, in that order, so subscribers of the first event
                    // see it before the form-close request.
                    if (reason == enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed)
                    {
                        if (CloseVerifyingRadioForm != null)
                        {
                            CloseVerifyingRadioForm(this, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown by a subscriber is swallowed, so the waiting worker
                    // thread gets no error back.
                    ex.ToString();
                }
            }
        }//End VerifyingRadio

        /// <summary>
        /// Raised on the UI thread by FireSensorCommunicationStatusEvent, and directly on the
        /// calling thread by OnSensorCommunicationStatus.
        /// </summary>
        public event SensorCommunicationStatusHandler SensorCommunicationStatus;

        #region SensorCommunicationStatus

        /// <summary>
        /// Same marshalling pattern as DataReceived. The event is raised with this form as sender;
        /// the incoming sender is used only for the re-posted call.
        /// </summary>
        public void FireSensorCommunicationStatusEvent(object sender, enumSensorCommunicationStatus status)
        {
            if (this.InvokeRequired)
            {
                SensorCommunicationStatusHandler d = new SensorCommunicationStatusHandler(FireSensorCommunicationStatusEvent);
                this.BeginInvoke(d, new object[] { sender, status });
            }
            else
            {
                if (SensorCommunicationStatus != null)
                {
                    SensorCommunicationStatus(this, status);
                }
            }
        }

        /// <summary>
        /// Has no InvokeRequired check, so subscribers run on whichever thread calls it. It should
        /// only be called from the UI thread.
        /// </summary>
        private void OnSensorCommunicationStatus(enumSensorCommunicationStatus status)
        {
            if (this.SensorCommunicationStatus != null)
            { this.SensorCommunicationStatus(this, status); }
        }

        #endregion

        /// <summary>
        /// NewCoordinatorWarning receives only EventArgs, not the form, so subscribers cannot tell
        /// which supervisor raised it.
        /// </summary>
        public void Fire_NewCoordinatorWarning(object sender)
        {
            if (this.InvokeRequired)
            {
                Fire_NewCoordinatorWarningHandler d = new Fire_NewCoordinatorWarningHandler(Fire_NewCoordinatorWarning);
                this.BeginInvoke(d, new object[] { sender });
            }
            else
            {
                if (NewCoordinatorWarning != null)
                {
                    NewCoordinatorWarning(EventArgs.Empty);
                }
            }
        }//End Fire_NewCoordinatorWarning()


        /// <summary>
        /// Reports one sensor's result while the RF channel is being changed. The number and
        /// success flag are passed through unchanged, with this form as sender.
        /// </summary>
        public void Fire_ChangeRFChannelProgress(object sender, int iSensorNumberIncoming, bool bRFchangeSuccessfulIncoming)
        {
            if (this.InvokeRequired)
            {
                Fire_ChangeRFChannelProgressHandler d = new Fire_ChangeRFChannelProgressHandler(Fire_ChangeRFChannelProgress);
                this.BeginInvoke(d, new object[] { sender, iSensorNumberIncoming, bRFchangeSuccessfulIncoming });
            }
            else
            {
                if (ChangeRFChannelProgress != null)
                {
                    ChangeRFChannelProgress(this, iSensorNumberIncoming, bRFchangeSuccessfulIncoming);
                }
            }
        }//End Fire_ChangeRFChannelProgress()


        /// <summary>
        /// Reports the overall result once the RF channel change has ended, separate from the
        /// per-sensor progress above.
        /// </summary>
        public void Fire_ChangeRFChannelComplete(object sender, bool bRFchangeSuccessfulIncoming)
        {
            if (this.InvokeRequired)
            {
                Fire_ChangeRFChannelCompleteHandler d = new Fire_ChangeRFChannelCompleteHandler(Fire_ChangeRFChannelComplete);
                this.BeginInvoke(d, new object[] { sender, bRFchangeSuccessfulIncoming });
            }
            else
            {
                if (ChangeRFChannelComplete != null)
                {
                    ChangeRFChannelComplete(this, bRFchangeSuccessfulIncoming);
                }
            }
        }//End Fire_ChangeRFChannelComplete()



        /// <summary>
        /// Raises RadioError on the UI thread, asynchronously with respect to the worker that
        /// reported it.
        /// </summary>
        public void Fire_RadioError(object sender)
        {
            if (this.InvokeRequired)
            {
                Fire_RadioErrorHandler d = new Fire_RadioErrorHandler(Fire_RadioError);
                this.BeginInvoke(d, new object[] { sender });
            }
            else
            {
                if (RadioError != null)
                {
                    RadioError(this);
                }
            }
        }//End Fire_RadioError()




        /// <summary>
        /// Asks subscribers, on the UI thread, to close the coordinator warning window.
        /// </summary>
        public void Fire_KillCoordinatorWarningForm(object sender)
        {
            if (this.InvokeRequired)
            {
                Fire_KillCoordinatorWarningFormHandler d = new Fire_KillCoordinatorWarningFormHandler(Fire_KillCoordinatorWarningForm);
                this.BeginInvoke(d, new object[] { sender });
            }
            else
            {
                if (KillCoordinatorWarningForm != null)
                {
                    KillCoordinatorWarningForm(this);
                }
            }
        }//End Fire_KillCoordinatorWarningForm()



        /// <summary>
        /// Asks subscribers, on the UI thread, to close the diagnosing window. Like the other Fire_
        /// methods, it does nothing when no one has subscribed.
        /// </summary>
        public void Fire_KillDiagnosingForm(object sender)
        {
            if (this.InvokeRequired)
            {
                Fire_KillDiagnosingFormHandler d = new Fire_KillDiagnosingFormHandler(Fire_KillDiagnosingForm);
                this.BeginInvoke(d, new object[] { sender });
            }
            else
            {
                if (KillDiagnosingForm != null)
                {
                    KillDiagnosingForm(this);
                }
            }
        }//End Fire_KillDiagnosingForm()
    }
}
