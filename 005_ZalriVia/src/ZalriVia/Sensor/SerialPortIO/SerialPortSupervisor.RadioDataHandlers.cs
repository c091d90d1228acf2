/*
 * Runs the form's reactions to notifications from the sensor radio worker threads. Each entry
 * point checks InvokeRequired; when called from another thread it posts itself back onto the
 * form's UI thread with BeginInvoke, and there it raises the matching event. DataReceived acts on
 * status flags left on the sensor-one progress object by the worker. When no flag is set, it
 * updates the packet-loss ring buffer and the per-sensor battery flags. Those flags feed
 * Sensor_BelowVoltageLevel and Lowest_Sensor_PowerStatus_IfBelow. EEPROM_Read stores the
 * accelerometer interpolation points for one sensor at a time.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using HardwareMethods;
using System.IO.Ports;
using ZalriVia.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;


namespace ZalriVia.Sensor.SerialPortIO
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        /// <summary>
        /// Called once for each batch of readings from the worker. Each call handles at most one
        /// status flag, checked in a fixed order: receive failure, then coordinator reconnected,
        /// then identification complete. Only when none of these is set does it run the routine
        /// pass that refreshes packet loss and battery flags and may raise LowBatteryWarning.
        /// </summary>
        internal void DataReceived(object sender)

        {
                // InvokeRequired is false only on the thread that owns the form's handle, so
                // everything below runs on the UI thread and touches the shared flags and counters
                // from there alone.
                if ( !this.InvokeRequired  ) 
                { 

                    // If the worker's continue flag is false, none of the events or state updates
                    // below happen; at most a debug line is written in the matching else branch.
                    if ( workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution ) 
                    {


                        if ( workerThreadReadProgress_SensorOne.ReceiveFailureHasOccured  )
                        {
                            // The flag is cleared before the event is raised, so one failure is
                            // reported once. A later call only reports again if the worker sets
                            // the flag again.
                            workerThreadReadProgress_SensorOne.ReceiveFailureHasOccured = false;

                            if ( bDEBUG_DR)
                                System.Console.WriteLine("\nDataReceived triggers SensorsNotRespondingException");


                            // Subscribers get a new object as sender rather than this form or the
                            // incoming sender.
                            if ( SensorsNotRespondingException != null )
                                SensorsNotRespondingException( new object(), new EventArgs() ); 

                        }

                        else if ( workerThreadReadProgress_SensorOne.CoordinatorConnectedAgain )
                        {



                            if (bDEBUG_DR)
                                System.Console.WriteLine("\nDataReceived(): CoordinatorConnectedAgain");


                            // Clearing the flag first means the next call goes on to the later
                            // checks or to the routine pass instead of reporting the reconnect
                            // again.
                            workerThreadReadProgress_SensorOne.CoordinatorConnectedAgain = false;


                            if (SensorCommunicationConnected != null)
                                SensorCommunicationConnected(new object(), new EventArgs());
        
                        }
                        else if ( workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensorsComplete )
                        {
                            if (bDEBUG_DR)
                                System.Console.WriteLine("\nDataReceived triggers IdentifyNonRespondingSensorsComplete");

                            // Cleared like the other flags so completion is reported once per time
                            // the worker sets it.
                            workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensorsComplete = false;


                            if ( IdentifyNonRespondingSensorsComplete != null )
                                IdentifyNonRespondingSensorsComplete( new object() );

                        }
                        else 
                        {


                            // In the routine pass SensorCommunicationConnected is raised on every
                            // call, before any battery evaluation. Subscribers therefore see it
                            // repeatedly, not just on a change of state.
                            if (SensorCommunicationConnected != null)
                                SensorCommunicationConnected(new object(), new EventArgs());


                            // Debug-only voltage trace. Printing happens on the first call; the
                            // counter is then reset to 2. It must climb past 2100 before the next
                            // print, which is 2099 calls later (2 to 2101).
                            if (bDEBUG_VoltageReading)
                            {
                                iDEBUG_CounterVoltage++;
                                if (iDEBUG_CounterVoltage == 1 || iDEBUG_CounterVoltage > 2100)
                                {
                                    System.Console.WriteLine("\nDataReceived(): Voltage SensorOne = " + workerThreadReadProgress_SensorOne.GetSetBattery.ToString());
                                    System.Console.WriteLine("\nDataReceived(): Voltage SensorTwo = " + workerThreadReadProgress_SensorTwo.GetSetBattery.ToString());
                                    System.Console.WriteLine("\nDataReceived(): Voltage SensorFour = " + workerThreadReadProgress_SensorFour.GetSetBattery.ToString());
                                    System.Console.WriteLine("\nDataReceived(): Voltage SensorFive = " + workerThreadReadProgress_SensorFive.GetSetBattery.ToString());
                                    System.Console.WriteLine("\nDataReceived(): Voltage SensorSix = " + workerThreadReadProgress_SensorSix.GetSetBattery.ToString());

                                    iDEBUG_CounterVoltage = 2;
                                }
                            }

                            // Each installed sensor refreshes only its own OK flag. For a sensor
                            // marked NOT_INSTALLED_SO_EXIT the flag is left at whatever value it
                            // already had, and that value still counts in the combined check
                            // further down.
                            if (SensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                // Packet-loss bookkeeping is tied to sensor one. The flag tells
                                // readers that the ring buffer has a new entry.
                                bPacketLossUpDated = true;

                                // Any positive loss count from the worker marks the current slot
                                // true; zero or a negative count marks it false.
                                iNumberOfPacketLosses = workerThreadReadProgress_SensorOne.iPacketLossCounter;
                                if (iNumberOfPacketLosses > 0)
                                    packetLosses[packetLossCounter] = true;
                                else
                                    packetLosses[packetLossCounter] = false;
                                // Ring buffer advance: with a 10-slot array and the index at 9,
                                // slot 9 is written, the index becomes 10 and wraps to 0. The
                                // oldest entry is overwritten next.
                                packetLossCounter++;
                                if (packetLossCounter >= packetLosses.Length)
                                    packetLossCounter = 0;







                                // The threshold comes from LowerBatteryVoltage, fed with this
                                // sensor's own battery and temperature readings. The comparison is
                                // strict, so a reading exactly equal to the threshold counts as
                                // OK.
                                if (workerThreadReadProgress_SensorOne.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorOne.GetSetBattery, workerThreadReadProgress_SensorOne.GetSetTemperature))
                                {
                                    bBoomSensorBatteryVoltageIsOK = false;
                                }
                                else
                                {
                                    bBoomSensorBatteryVoltageIsOK = true;
                                }
                            }
                            //else not installed/active

                            if (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                // Same battery test as sensor one, writing the flag for sensor
                                // two.
                                if (workerThreadReadProgress_SensorTwo.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorTwo.GetSetBattery, workerThreadReadProgress_SensorTwo.GetSetTemperature))
                                {
                                    bPitchRollCompassSensorBatteryVoltageIsOK = false;
                                }
                                else
                                {
                                    bPitchRollCompassSensorBatteryVoltageIsOK = true;
                                }
                            }


                            if (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                // A disabled sensor three is forced to OK, so its battery reading
                                // can never contribute to a low-battery warning while disabled.
                                if (bSensor3_isDisabled == true)
                                {
                                    bArticBoomSensorBatteryVoltageIsOK = true;
                                }
                                else
                                {

                                    // Battery test for sensor three when it is installed and not
                                    // disabled.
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


                            // Same test for sensor four.
                            if (SensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (workerThreadReadProgress_SensorFour.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorFour.GetSetBattery, workerThreadReadProgress_SensorFour.GetSetTemperature))
                                {

                                    bArmSensorBatteryVoltageIsOK = false;

                                }
                                else
                                {
                                    bArmSensorBatteryVoltageIsOK = true;
                                }
                            }

                            // Same test for sensor five.
                            if (SensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (workerThreadReadProgress_SensorFive.GetSetBattery < LowerBatteryVoltage(workerThreadReadProgress_SensorFive.GetSetBattery, workerThreadReadProgress_SensorFive.GetSetTemperature))
                                {
                                    bBucketSensorBatteryVoltageIsOK = false;
                                }
                                else
                                {
                                    bBucketSensorBatteryVoltageIsOK = true;
                                }
                            }

                            if (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                // As with sensor three, a disabled sensor six is forced to OK
                                // regardless of its reading.
                                if (bSensor6_isDisabled == true)
                                {
                                    bTiltBucketSensorBatteryVoltageIsOK = true;
                                }

                                else
                                {

                                    // Battery test for sensor six when it is enabled.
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

                            // One false flag from any of the six sensors is enough to count this
                            // call as a low-battery sample.
                            if (bBoomSensorBatteryVoltageIsOK == false || bPitchRollCompassSensorBatteryVoltageIsOK == false ||
                                bArticBoomSensorBatteryVoltageIsOK == false || bArmSensorBatteryVoltageIsOK == false
                                || bBucketSensorBatteryVoltageIsOK == false || bTiltBucketSensorBatteryVoltageIsOK == false)
                            {
                                // Counts consecutive low samples. With
                                // iMinSamplesRequiredToTriggerLowBatteryWarning at 3, three low
                                // calls in a row raise the warning once and reset the count. A
                                // warning needs three more low calls after that.
                                iLowBattery_Counter++;
                                if (iLowBattery_Counter >= iMinSamplesRequiredToTriggerLowBatteryWarning)
                                {
                                    // The counter is reset before the event is raised, so a
                                    // persistent low battery produces one warning per full run of
                                    // samples, not one per call.
                                    iLowBattery_Counter = 0;



                                    // Debug trace of the warning. The counter is set to 10 after
                                    // printing, which keeps the below-5 test false on later
                                    // increments here.
                                    if (bDEBUG_VoltageReading)
                                    {
                                        iDEBUG_DR_Counter++;
                                        if (iDEBUG_DR_Counter < 5)
                                        {
                                            System.Console.WriteLine("\n => SerialPortSupervisor.DataReceived() fires LowBatteryWarning");
                                            System.Console.WriteLine("\n iMinSamplesRequiredToTriggerLowBatteryWarning = " + iMinSamplesRequiredToTriggerLowBatteryWarning);
                                            System.Console.WriteLine("\n  _SensorOne.GetSetBattery = " + workerThreadReadProgress_SensorOne.GetSetBattery.ToString());
                                            System.Console.WriteLine("\n  _SensorOne.GetSetTemperature = " + workerThreadReadProgress_SensorOne.GetSetTemperature.ToString());
                                            iDEBUG_DR_Counter = 10;
                                        }

                                    }

                                    // LowBatteryWarning takes only an EventArgs, with no sender
                                    // argument.
                                    if (LowBatteryWarning != null)
                                        LowBatteryWarning(new EventArgs());

                                }
                            }
                            else
                            {
                                // Any call with all six flags OK clears the count. A single good
                                // sample between low ones therefore restarts the run.
                                iLowBattery_Counter = 0;
                            }
                        }
                        }
                        else if (!workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                        {
                        if (bDEBUG_DR)
                        {
                            System.Console.WriteLine("DataReceived: workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == false");
                        }
                    }
                }
                else 
                {
                // BeginInvoke posts the call to the UI thread and returns at once, so the worker
                // does not wait for the handlers. The posted call re-enters this method, where
                // InvokeRequired is then false.
                DataReceivedHandler Handler = new DataReceivedHandler(DataReceived);
                this.BeginInvoke(Handler, new object[] {sender} ); 
                }
        }



        /// <summary>
        /// True when at least one of the six battery flags is false. It reflects the flags as last
        /// set by DataReceived, including forced-OK values for disabled sensors and untouched
        /// values for sensors not installed.
        /// </summary>
        internal bool Sensor_BelowVoltageLevel
        {
            get
            {

                // Every flag must be true for the result to be false.
                if (bBoomSensorBatteryVoltageIsOK == true &&
                bPitchRollCompassSensorBatteryVoltageIsOK == true
                && bArticBoomSensorBatteryVoltageIsOK == true &&
                bArmSensorBatteryVoltageIsOK == true &&
                bBucketSensorBatteryVoltageIsOK == true && bTiltBucketSensorBatteryVoltageIsOK == true)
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
        /// Returns the weaker of two power statuses, ranked High_5 &gt; Medium_High_4 &gt; Medium_3
        /// &gt; Medium_Low_2 &gt; Low_1. Example: OldStatus Medium_3 with NewStatus Low_1 gives
        /// Low_1; with NewStatus High_5 it keeps Medium_3.
        /// </summary>
        private enumBatteryPowerStatus ReturnLowestStatus(enumBatteryPowerStatus OldStatus, enumBatteryPowerStatus NewStatus)
        {
            // Equal inputs short-cut to the shared value.
            if (NewStatus == OldStatus)
                return OldStatus;

            // Each case returns OldStatus only when NewStatus ranks higher. Any other NewStatus is
            // returned, including values outside the five listed.
            switch (OldStatus)
            {
                // High_5 is the top rank, so any different NewStatus is at least as low and wins.
                case enumBatteryPowerStatus.High_5:
                    return NewStatus;


                case enumBatteryPowerStatus.Medium_High_4:
                    if (NewStatus == enumBatteryPowerStatus.High_5)
                        return OldStatus;
                    else
                        return NewStatus;

                
                case enumBatteryPowerStatus.Medium_3:
                    if (NewStatus == enumBatteryPowerStatus.High_5 || NewStatus == enumBatteryPowerStatus.Medium_High_4)
                        return OldStatus;
                    else
                        return NewStatus;

                
                case enumBatteryPowerStatus.Medium_Low_2:
                    if (NewStatus == enumBatteryPowerStatus.High_5 || NewStatus == enumBatteryPowerStatus.Medium_High_4 || NewStatus == enumBatteryPowerStatus.Medium_3)
                        return OldStatus;
                    else
                        return NewStatus;

                
                // From Low_1 only the four higher ranks keep OldStatus. A NewStatus that is none
                // of the five listed values is returned as is.
                case enumBatteryPowerStatus.Low_1:
                    if (NewStatus == enumBatteryPowerStatus.High_5 || NewStatus == enumBatteryPowerStatus.Medium_High_4 || NewStatus == enumBatteryPowerStatus.Medium_3 || NewStatus == enumBatteryPowerStatus.Medium_Low_2)
                        return OldStatus;
                    else
                        return NewStatus;

                // An OldStatus outside the five listed values is kept, whatever NewStatus is.
                default: return OldStatus;
            
            
            }
        }

 


        /// <summary>
        /// Folds the power status of every sensor whose OK flag is false into a single lowest
        /// status, using ReturnLowestStatus. If all flags are OK, nothing is folded and High_5 is
        /// returned. The result is also left in BatteryStatusToReturnFromSensorPowerStatus.
        /// </summary>
        internal enumBatteryPowerStatus Lowest_Sensor_PowerStatus_IfBelow()
        {
            // Starting from the highest rank makes High_5 the neutral value, so the first low
            // sensor's status always replaces it.
            BatteryStatusToReturnFromSensorPowerStatus = enumBatteryPowerStatus.High_5;

            if (bBoomSensorBatteryVoltageIsOK == false)
            {
                // The out argument refreshes this sensor's LQI field as a side effect. This
                // happens only for sensors whose flag is false, so the LQI fields of healthy
                // sensors are not updated by this method.
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetBoomSensorBatteryVoltage(out BoomLQI), GetBoomSensorTemperature()));
            }

            if (bPitchRollCompassSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI), GetPitchRollCompassSensorTemperature()));
            }

            if (bArticBoomSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetArticBoomSensorBatteryVoltage(out ArticBoomLQI), GetArticBoomSensorTemperature()));
            }

            if (bArmSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetArmSensorBatteryVoltage(out ArmLQI), GetArmSensorTemperature()));
            }

            if (bBucketSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetBucketSensorBatteryVoltage(out BucketLQI), GetBucketSensorTemperature()));
            }

            if (bTiltBucketSensorBatteryVoltageIsOK == false)
            {
                BatteryStatusToReturnFromSensorPowerStatus = ReturnLowestStatus(BatteryStatusToReturnFromSensorPowerStatus, ReturnBatteryPowerStatus(GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI), GetTiltBucketSensorTemperature()));
            }


            // Example: if only the boom and bucket flags are false and their statuses are Medium_3
            // and Medium_Low_2, the fold goes High_5 to Medium_3 to Medium_Low_2, and Medium_Low_2
            // is returned.
            return BatteryStatusToReturnFromSensorPowerStatus;
        }



        /// <summary>
        /// Forwards the result of checking one sensor as NewSensorChecked. The sensor number is
        /// translated into that sensor's configured type before the event is raised.
        /// </summary>
        internal void NewSensorAnalyzed(object sender, int iSensorNumber, bool bSensorIsDead) 
        {

            if (!this.InvokeRequired)
            {
                // With no subscriber, nothing is raised at all.
                if (NewSensorChecked != null)
                {
                    // Numbers 1 to 6 map to SensorOneIs through SensorSixIs. Any other number
                    // raises no event.
                    if (iSensorNumber == 1)
        	            NewSensorChecked(this, this.SensorOneIs, bSensorIsDead);
                    else if (iSensorNumber ==2)
                        NewSensorChecked(this, this.SensorTwoIs, bSensorIsDead);
                    else if (iSensorNumber ==3)
                        NewSensorChecked(this, this.SensorThreeIs, bSensorIsDead);
                    else if (iSensorNumber ==4)
                        NewSensorChecked(this, this.SensorFourIs, bSensorIsDead);
                    else if (iSensorNumber ==5)
                        NewSensorChecked(this, this.SensorFiveIs, bSensorIsDead);
                    else if (iSensorNumber ==6)
                        NewSensorChecked(this, this.SensorSixIs, bSensorIsDead);
                }
            }
            else
            {
            // The posted call carries all three arguments so the UI-thread run reaches the same
            // branch.
            NewSensorAnalyzedHandler Handler = new NewSensorAnalyzedHandler(NewSensorAnalyzed);
            this.BeginInvoke(Handler, new object[] { sender, iSensorNumber, bSensorIsDead });
            }
        }


        /// <summary>
        /// Stores one sensor's accelerometer interpolation points read from that sensor's EEPROM
        /// into the per-angle arrays. It only writes into the arrays and raises no event, and every
        /// exception is caught inside.
        /// </summary>
        internal void EEPROM_Read(object sender, bool bReadSuccessful, float[] faAccInterpolationPointIncoming) 
        {
          
            
            if (!this.InvokeRequired)
            {

                try
                {
                        // Element 0 is read here even before bReadSuccessful is checked. This is
                        // inside the try, so a null or empty array ends in the catch block below.
                        if ( bDEBUG_EEPROM_RW)
                        System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read() entered. faAccInterpolationPointIncoming[0] = " + faAccInterpolationPointIncoming[0].ToString());

                        // When the read failed, the stored interpolation points stay as they were.
                        if ( bReadSuccessful ) 
                        { 

                            // Element 0 selects the sensor (1 to 6, stored at array index 0 to 5).
                            // Elements 1 to 16 are X,Y pairs for 0, 45, 90, 135, 180, 225, 270 and
                            // 315 degrees. The array therefore needs at least 17 elements. A
                            // selector outside 1 to 6 changes nothing.
                            if (faAccInterpolationPointIncoming[0] == 1)
                            {
                                // Odd incoming indices go to the X arrays and even ones to the Y
                                // arrays. For example, elements 5 and 6 become the 90-degree pair.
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


                                if ( bDEBUG_EEPROM_RW )
                                System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#1 interpolation values updated.");


                            }
                            else if (faAccInterpolationPointIncoming[0] == 2)
                            {
                            // Sensor 2 is stored at index 1 of every angle array, using the same
                            // element layout.
                            AccX_When_0deg[1] = faAccInterpolationPointIncoming[1] ;
                             AccY_When_0deg[1] =faAccInterpolationPointIncoming[2] ;
                             AccX_When_45deg[1] =faAccInterpolationPointIncoming[3] ;
                             AccY_When_45deg[1] =faAccInterpolationPointIncoming[4] ;
                             AccX_When_90deg[1] =faAccInterpolationPointIncoming[5] ;
                             AccY_When_90deg[1] =faAccInterpolationPointIncoming[6] ;
                             AccX_When_135deg[1] =faAccInterpolationPointIncoming[7] ;
                             AccY_When_135deg[1] =faAccInterpolationPointIncoming[8] ;
                             AccX_When_180deg[1] =faAccInterpolationPointIncoming[9] ;
                             AccY_When_180deg[1] =faAccInterpolationPointIncoming[10] ;
                             AccX_When_225deg[1] =faAccInterpolationPointIncoming[11] ;
                             AccY_When_225deg[1] =faAccInterpolationPointIncoming[12] ;
                             AccX_When_270deg[1] =faAccInterpolationPointIncoming[13] ;
                             AccY_When_270deg[1] =faAccInterpolationPointIncoming[14] ;
                             AccX_When_315deg[1] =faAccInterpolationPointIncoming[15] ;
                             AccY_When_315deg[1] =faAccInterpolationPointIncoming[16] ;



                             if ( bDEBUG_EEPROM_RW)
                             System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#2 interpolation values updated.");

                            }
                            else if (faAccInterpolationPointIncoming[0] == 3)
                            {
                            // Sensor 3 goes to index 2.
                            AccX_When_0deg[2] = faAccInterpolationPointIncoming[1] ;
                            AccY_When_0deg[2] =faAccInterpolationPointIncoming[2] ;
                            AccX_When_45deg[2] =faAccInterpolationPointIncoming[3] ;
                            AccY_When_45deg[2] =faAccInterpolationPointIncoming[4] ;
                            AccX_When_90deg[2] =faAccInterpolationPointIncoming[5] ;
                            AccY_When_90deg[2] =faAccInterpolationPointIncoming[6] ;
                            AccX_When_135deg[2] =faAccInterpolationPointIncoming[7] ;
                            AccY_When_135deg[2] =faAccInterpolationPointIncoming[8] ;
                            AccX_When_180deg[2] =faAccInterpolationPointIncoming[9] ;
                            AccY_When_180deg[2] =faAccInterpolationPointIncoming[10] ;
                            AccX_When_225deg[2] =faAccInterpolationPointIncoming[11] ;
                            AccY_When_225deg[2] =faAccInterpolationPointIncoming[12] ;
                            AccX_When_270deg[2] =faAccInterpolationPointIncoming[13] ;
                            AccY_When_270deg[2] =faAccInterpolationPointIncoming[14] ;
                            AccX_When_315deg[2] =faAccInterpolationPointIncoming[15] ;
                            AccY_When_315deg[2] =faAccInterpolationPointIncoming[16] ;


                            if ( bDEBUG_EEPROM_RW)
                            System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#3 interpolation values updated.");

                            }
                             else if (faAccInterpolationPointIncoming[0] == 4)
                            {
                                // Sensor 4 goes to index 3.
                                AccX_When_0deg[3] = faAccInterpolationPointIncoming[1];
                                 AccY_When_0deg[3] =faAccInterpolationPointIncoming[2] ;
                                 AccX_When_45deg[3] =faAccInterpolationPointIncoming[3] ;
                                 AccY_When_45deg[3] =faAccInterpolationPointIncoming[4] ;
                                 AccX_When_90deg[3] =faAccInterpolationPointIncoming[5] ;
                                 AccY_When_90deg[3] =faAccInterpolationPointIncoming[6] ;
                                 AccX_When_135deg[3] =faAccInterpolationPointIncoming[7] ;
                                 AccY_When_135deg[3] =faAccInterpolationPointIncoming[8] ;
                                 AccX_When_180deg[3] =faAccInterpolationPointIncoming[9] ;
                                 AccY_When_180deg[3] =faAccInterpolationPointIncoming[10] ;
                                 AccX_When_225deg[3] =faAccInterpolationPointIncoming[11] ;
                                 AccY_When_225deg[3] =faAccInterpolationPointIncoming[12] ;
                                 AccX_When_270deg[3] =faAccInterpolationPointIncoming[13] ;
                                 AccY_When_270deg[3] =faAccInterpolationPointIncoming[14] ;
                                 AccX_When_315deg[3] =faAccInterpolationPointIncoming[15] ;
                                 AccY_When_315deg[3] =faAccInterpolationPointIncoming[16] ;


                                 if ( bDEBUG_EEPROM_RW)
                                 System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#4 interpolation values updated.");

                            }
                             else if (faAccInterpolationPointIncoming[0] == 5)
                            {
                                    // Sensor 5 goes to index 4.
                                    AccX_When_0deg[4] = faAccInterpolationPointIncoming[1];
                                     AccY_When_0deg[4] =faAccInterpolationPointIncoming[2] ;
                                     AccX_When_45deg[4] =faAccInterpolationPointIncoming[3] ;
                                     AccY_When_45deg[4] =faAccInterpolationPointIncoming[4] ;
                                     AccX_When_90deg[4] =faAccInterpolationPointIncoming[5] ;
                                     AccY_When_90deg[4] =faAccInterpolationPointIncoming[6] ;
                                     AccX_When_135deg[4] =faAccInterpolationPointIncoming[7] ;
                                     AccY_When_135deg[4] =faAccInterpolationPointIncoming[8] ;
                                     AccX_When_180deg[4] =faAccInterpolationPointIncoming[9] ;
                                     AccY_When_180deg[4] =faAccInterpolationPointIncoming[10] ;
                                     AccX_When_225deg[4] =faAccInterpolationPointIncoming[11] ;
                                     AccY_When_225deg[4] =faAccInterpolationPointIncoming[12] ;
                                     AccX_When_270deg[4] =faAccInterpolationPointIncoming[13] ;
                                     AccY_When_270deg[4] =faAccInterpolationPointIncoming[14] ;
                                     AccX_When_315deg[4] =faAccInterpolationPointIncoming[15] ;
                                     AccY_When_315deg[4] =faAccInterpolationPointIncoming[16] ;

                                    if ( bDEBUG_EEPROM_RW)
                                    System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#5 interpolation values updated.");

                            }
                            else if (faAccInterpolationPointIncoming[0] == 6)
                            {
                                // Sensor 6 goes to index 5.
                                AccX_When_0deg[5] = faAccInterpolationPointIncoming[1] ;
                                AccY_When_0deg[5] = faAccInterpolationPointIncoming[2] ;
                                AccX_When_45deg[5] = faAccInterpolationPointIncoming[3] ;
                                AccY_When_45deg[5] = faAccInterpolationPointIncoming[4] ;
                                AccX_When_90deg[5] = faAccInterpolationPointIncoming[5] ;
                                AccY_When_90deg[5] = faAccInterpolationPointIncoming[6] ;
                                AccX_When_135deg[5] = faAccInterpolationPointIncoming[7] ;
                                AccY_When_135deg[5] = faAccInterpolationPointIncoming[8] ;
                                AccX_When_180deg[5] = faAccInterpolationPointIncoming[9] ;
                                AccY_When_180deg[5] = faAccInterpolationPointIncoming[10] ;
                                AccX_When_225deg[5] = faAccInterpolationPointIncoming[11] ;
                                AccY_When_225deg[5] = faAccInterpolationPointIncoming[12] ;
                                AccX_When_270deg[5] = faAccInterpolationPointIncoming[13] ;
                                AccY_When_270deg[5] = faAccInterpolationPointIncoming[14] ;
                                AccX_When_315deg[5] = faAccInterpolationPointIncoming[15] ;
                                AccY_When_315deg[5] = faAccInterpolationPointIncoming[16] ;


                                if ( bDEBUG_EEPROM_RW)
                                System.Console.WriteLine("\n-*-*-*SerialPortSupervisor.EEPROM_Read(): Sensor#6 interpolation values updated.");

                            }//endif which sensor

                        }//endif bReadSuccessful
                        else
                        {
                            // A failed read is only reported through the debug console.
                            if ( bDEBUG_EEPROM_RW )
                                System.Console.WriteLine("\nSerialPortSupervisor.EEPROM_Read(): bReadSuccessful = false.");

                        }


                    }//end try
                catch(Exception e)
                {
                    // The string from ToString is discarded. Outside debug mode the exception is
                    // swallowed without any trace, and the caller is not told.
                    e.ToString ();
                    if ( bDEBUG_EEPROM_RW)
                    {
                        System.Console.WriteLine("\nSerialPortSupervisor.EEPROM_Read(): Exception");
                        System.Console.WriteLine(e.ToString ());
                    }
                }
            }
            else
            {
                // The array reference is passed to the posted call, and its elements are read only
                // when the UI thread runs it.
                EEPROM_ReadHandler Handler = new EEPROM_ReadHandler(EEPROM_Read);
                this.BeginInvoke(Handler, new object[] { sender, bReadSuccessful, faAccInterpolationPointIncoming });
            }

        }


        /// <summary>
        /// VerifyingRadioConnection is raised for every reason. The MakeSure_VerifyingRadioForm_IsClosed
        /// reason then raises an extra close event, and this always happens after the general
        /// event.
        /// </summary>
        internal void VerifyingRadio(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason) 
        {

            // The general event always comes first, and the close event is then raised within the
            // same call.
            if ( !this.InvokeRequired ) 
            { 



                try
                {

                        // The close reason is left out of the debug trace; only the other reasons
                        // are printed.
                        if ( bDEBUG_ANS && reason != enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed )
                        System.Console.WriteLine("\n¤ ¤ SerialPortSupervisor.VerifyingRadio():  reason = " + reason.ToString());


                        // Raised for every reason, with this form as sender.
                        if (VerifyingRadioConnection != null)
                            VerifyingRadioConnection( this, reason );



                        // Only this reason adds the second, close event after the general one.
                        if (reason == enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed)
                        {
                            if (CloseVerifyingRadioForm != null)
                                CloseVerifyingRadioForm(this, new EventArgs());

                        }


                    }//end try
                catch ( Exception e)
                {
                    // Exceptions from either event's handlers are swallowed here. This means the
                    // close event is skipped if a VerifyingRadioConnection handler throws.
                    e.ToString ();
                }




            }
            else 
            {
            // Posts the call with its reason so the UI-thread run raises the same events.
            VerifyingRadioHandler Handler = new VerifyingRadioHandler(VerifyingRadio);
            this.BeginInvoke(Handler, new object[] { sender, reason } );
            }

        }



        /// <summary>
        /// Carries a communication status value to subscribers; it is raised from
        /// FireSensorCommunicationStatusEvent and OnSensorCommunicationStatus.
        /// </summary>
        internal event SensorCommunicationStatusHandler SensorCommunicationStatus;

        /// <summary>
        /// Raises SensorCommunicationStatus on the UI thread, with this form as sender rather than
        /// the incoming sender.
        /// </summary>
        internal void FireSensorCommunicationStatusEvent(object sender, enumSensorCommunicationStatus status)
        {
            if (!this.InvokeRequired)
            {
                if (SensorCommunicationStatus != null)
                    SensorCommunicationStatus(this, status);
            }
            else
            {
                // When called from a worker thread, the call is posted and this method runs again
                // on the UI thread.
                SensorCommunicationStatusHandler Handler = new SensorCommunicationStatusHandler(FireSensorCommunicationStatusEvent);
                this.BeginInvoke(Handler, new object[] { sender, status });
            }
            //end else
        }

        /// <summary>
        /// Copying the delegate into a local before the null check means a handler removed on
        /// another thread between the check and the call cannot leave a null delegate to invoke.
        /// This method does not marshal to the UI thread itself.
        /// </summary>
        private void OnSensorCommunicationStatus(enumSensorCommunicationStatus status)
        {
            SensorCommunicationStatusHandler handler = SensorCommunicationStatus;
            if (handler != null)
            {
                handler(this, status);
            }
        }



        /// <summary>
        /// Raises NewCoordinatorWarning on the UI thread. The incoming sender is only used to
        /// rebuild the posted call.
        /// </summary>
        internal void Fire_NewCoordinatorWarning(object sender)
        {
            if ( !this.InvokeRequired ) 
        	{
                // Subscribers receive only EventArgs.Empty.
                if ( NewCoordinatorWarning != null ) 
                    NewCoordinatorWarning( EventArgs.Empty );
    		} 
        	else 
        	{ 
                Fire_NewCoordinatorWarningHandler Handler = new Fire_NewCoordinatorWarningHandler(Fire_NewCoordinatorWarning);
				this.BeginInvoke(Handler, new object[] {sender} ); 
    		}
            //end else
        }

        /// <summary>
        /// Reports, on the UI thread, the outcome of a radio-channel change for one sensor, passing
        /// the sensor number and success flag through unchanged.
        /// </summary>
        internal void Fire_ChangeRFChannelProgress(object sender, int iSensorNumberIncoming, bool bRFchangeSuccessfulIncoming)
        {

            if (!this.InvokeRequired)
            {
                if (ChangeRFChannelProgress != null)
                    ChangeRFChannelProgress(this, iSensorNumberIncoming,bRFchangeSuccessfulIncoming);

            }
            else
            {
                // Both values travel in the posted call, so the UI-thread run reports the same
                // sensor and outcome.
                Fire_ChangeRFChannelProgressHandler Handler = new Fire_ChangeRFChannelProgressHandler(Fire_ChangeRFChannelProgress);
                this.BeginInvoke(Handler, new object[] { sender, iSensorNumberIncoming,bRFchangeSuccessfulIncoming});
            }
            //end else
        }


        /// <summary>
        /// Reports the overall success of a radio-channel change on the UI thread, with this form
        /// as sender.
        /// </summary>
        internal void Fire_ChangeRFChannelComplete(object sender, bool bRFchangeSuccessfulIncoming)
        {

            if (!this.InvokeRequired)
            {
                if (ChangeRFChannelComplete != null)
                    ChangeRFChannelComplete(this, bRFchangeSuccessfulIncoming);

            }
            else
            {
                Fire_ChangeRFChannelCompleteHandler Handler = new Fire_ChangeRFChannelCompleteHandler(Fire_ChangeRFChannelComplete);
                this.BeginInvoke(Handler, new object[] { sender, bRFchangeSuccessfulIncoming});
            }
            //end else
        }

        /// <summary>
        /// Raises RadioError on the UI thread. Subscribers get a new object, not the incoming
        /// sender.
        /// </summary>
        internal void Fire_RadioError(object sender)
        {
            if ( !this.InvokeRequired ) 
        	{
                if ( RadioError != null ) 
                    RadioError( new object() );

    		} 
        	else 
        	{ 
                Fire_RadioErrorHandler Handler = new Fire_RadioErrorHandler(Fire_RadioError);
				this.BeginInvoke(Handler, new object[] {sender} ); 
    		}
            //end else
        }

        /// <summary>
        /// Raises KillCoordinatorWarningForm on the UI thread with a new object argument.
        /// </summary>
        internal void Fire_KillCoordinatorWarningForm(object sender)
        {
            if ( !this.InvokeRequired ) 
        	{
                if ( KillCoordinatorWarningForm != null ) 
                    KillCoordinatorWarningForm( new object() );

            } 
        	else 
        	{ 
                Fire_KillCoordinatorWarningFormHandler Handler = new Fire_KillCoordinatorWarningFormHandler(Fire_KillCoordinatorWarningForm);
				this.BeginInvoke(Handler, new object[] {sender} ); 
    		}
            //end else
        }

        /// <summary>
        /// Raises KillDiagnosingForm on the UI thread with a new object argument.
        /// </summary>
        internal void Fire_KillDiagnosingForm(object sender)
        {
            if ( !this.InvokeRequired ) 
        	{
                if ( KillDiagnosingForm != null ) 
                    KillDiagnosingForm( new object() );

    		} 
        	else 
        	{ 
                Fire_KillDiagnosingFormHandler Handler = new Fire_KillDiagnosingFormHandler(Fire_KillDiagnosingForm);
				this.BeginInvoke(Handler, new object[] {sender} ); 
    		}
            //end else
        }

        /// <summary>
        /// Forwards the sensor-chain import result to ResultOfImportingSensorChainEvent on the UI
        /// thread, with this form as sender.
        /// </summary>
        internal void ResultOfImportingSensorChain(object sender, bool bSensorChainSuccessfullyImported)
        {
            if ( !this.InvokeRequired ) 
        	{ 
                // Both branches pass the same value the method received. The null-conditional call
                // raises nothing when there are no subscribers.
                if ( bSensorChainSuccessfullyImported == true )
                    ResultOfImportingSensorChainEvent?.Invoke(this, true);
                else
                    ResultOfImportingSensorChainEvent?.Invoke(this, false);


    		} 
        	else 
        	{ 
                // Posted like the other notifications so subscribers always run on the UI thread.
                ResultOfImportingSensorChainEventHandler Handler = new ResultOfImportingSensorChainEventHandler(ResultOfImportingSensorChain);
				this.BeginInvoke(Handler, new object[] {sender, bSensorChainSuccessfullyImported} ); 
    		}
            //end else
        }





    }//end of class
}
