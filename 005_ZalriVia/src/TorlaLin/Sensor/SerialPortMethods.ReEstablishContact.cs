/*
 * Re-establishes contact with a chain of up to six sensors after one of them has been reset, and
 * checks how far along the chain commands still get through. ReEstablishContactWithSensors picks a
 * time limit from the chain length, the reset sensor and which of sensors Two and Three are
 * installed. It then calls IdentifyLastALIVESensor over and over until every installed sensor
 * answers or the limit runs out. IdentifyLastALIVESensor probes from the top of the chain downward
 * and then synchronizes the coordinator. IdentifyNonRespondingSensors instead tests each installed
 * sensor with a pair of reset writes and reports each result to the supervisor. The methods share
 * class-level state such as bResetSuccessful, ReadCommandReturn, the performance-counter fields
 * and the coordinator and all-responding flags.
 */
using System;
using System.IO.Ports;
using System.Threading;
using ZalriVia.Sensor.SerialPortIO;





namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {


        /// <summary>
        /// Blocks the calling thread until contact is restored or the time limit passes. Nothing is
        /// written to the sensors here; each pass only sends probe commands and a coordinator sync
        /// through IdentifyLastALIVESensor. Whether every sensor came back can be read only from
        /// the shared bAllSensorsAreResponding field, because _bMethodSuccessful is true on both
        /// exits.
        /// </summary>
        static void ReEstablishContactWithSensors(enumSensorNumber NumberOfSensorThatWasReset
                                                 ,ref DemandAllSensorData_Input demandAllSensorData_Input
                                                 ,ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne
                                                 ,ref object sender
                                                 ,ref bool _bMethodSuccessful
                                                 )
        {
            bool     bMethodSuccessful      = true;  // Always will be, since only performing tests that would not otherwise fail, and PERFORMING NO WRITES.
                                                     // Defaulted just in case.  Not actually TESTED ANYWHERE.

            int iMaxToleratedTimeInMSToAllowSensorsToWakeUp = iSleepTimeInMSRequiredByASensorToAwakeAfterReset;

            // Filled in by every probe pass and overwritten on the next one; the loop decides only
            // on the all-responding flag and the elapsed time.
            int iNumberOfLastRespondingSensor = 0;

            bool bGetOutOfWhileLoop = false;


            // Ticks per second of the performance counter, read once here and used below to turn
            // counter differences into milliseconds.
            QueryPerformanceFrequency(ref Frequency);


            if (bDEBUG_ReEst)
                System.Console.WriteLine("\nReEstablishContactWithSensors() entered  with dads.AdrLastSensor = " + demandAllSensorData_Input.GetAddressOfLastSensorInChain.ToString());




            // Time limit table. Under one chain length, each sensor number further from the end of
            // the chain gets 2000 ms more than the next one up. For a reset of One or Two, each
            // installed sensor among Two and Three adds another 2000 ms. A chain ending at Six
            // gets 2000 ms more than the same entry for a chain ending at Five.
            switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
            {
                
                // Chain ends at sensor Five: the limits run from 4000 ms for a reset of Five up to
                // 12000 ms for a reset of One with Two and Three both installed.
                case enumAddressOfLastSensorInChain.Five:
                

                    switch (NumberOfSensorThatWasReset)
                    {
                        // Base is 8000 ms when neither Two nor Three is installed, plus 2000 for
                        // each one present. Example: Two installed and Three not installed gives
                        // 10000 ms. So does the opposite case, because only the count of installed
                        // sensors matters.
                        case enumSensorNumber.One:
                            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // three, four and five active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000;
                                }
                                else
                                {
                                    // four and five are active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                            }
                            else
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // four and five active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                                else
                                {
                                    // five is active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                                }
                            }
                          break;

                          // Same pattern as One with a base of 6000 ms. The installed check is
                          // still made on sensor Two itself, so a reset of Two with Two and Three
                          // installed gives 6000 + 2000 + 2000 = 10000 ms.
                          case enumSensorNumber.Two:
                            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // three, four and five active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                                else
                                {
                                    // four and five are active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                                }
                            }
                            else
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // four and five active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                                }
                                else
                                {
                                    // five is active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 6000;
                                }
                            }
                        break;

                        // Sensors Three, Four and Five get fixed limits that do not depend on what
                        // is installed, because no lower sensors are counted for them.
                        case enumSensorNumber.Three:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                        break;

                        case enumSensorNumber.Four:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 6000;
                        break;

                        case enumSensorNumber.Five:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 4000;
                        break;

                    }//end switch (NumberOfSensorThatWasReset)
                
                    break;//end case enumAddressOfLastSensorInChain.Five:
           

                // Chain ends at sensor Six: every entry is 2000 ms above the matching entry for a
                // chain ending at Five, and Six itself gets the 4000 ms minimum.
                case enumAddressOfLastSensorInChain.Six:

                    switch (NumberOfSensorThatWasReset)
                    {
                        // Base is 10000 ms, plus 2000 for each of Two and Three installed. With
                        // both installed the limit is 14000 ms, the largest in the table.
                        case enumSensorNumber.One:
                            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // all six active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 14000;
                                }
                                else
                                {
                                    // four, five and six active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000;
                                }
                            }
                            else
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // four, five and six active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000;
                                }
                                else
                                {
                                    // five and six are active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                            }
                        break;

                        // Base is 8000 ms, plus 2000 per installed sensor among Two and Three.
                        // Example: only Three installed gives 10000 ms.
                        case enumSensorNumber.Two:
                            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // three, four, five and six active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000;
                                }
                                else
                                {
                                    // four, five and six are active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                            }
                            else
                            {
                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // four, five and six active.
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                                }
                                else
                                {
                                    // five and six are active
                                    iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                                }
                            }
                        break;


                        case enumSensorNumber.Three:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000;
                        break;

                        case enumSensorNumber.Four:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
                        break;

                        case enumSensorNumber.Five:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 6000;
                        break;

                        case enumSensorNumber.Six:
                            iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 4000;
                        break;

                    }//end switch (NumberOfSensorThatWasReset)
                    
                    break;//end case enumAddressOfLastSensorInChain.Six:



             // An unrecognized chain end is only logged. The time limit keeps its initial value
             // and the polling loop below still runs.
             default:
                    if((bDEBUG_ReEst) || (bDEBUG_ExOnly))
                        System.Console.WriteLine("\nReEstablishContactWithSensors(): Exception.  'demandAllSensorData_Input.GetAddressOfLastSensorInChain' is invalid.");

                break;



            }//end switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)



            // The start time is taken after the table lookup and the debug output, so the elapsed
            // time covers only the polling loop.
            QueryPerformanceCounter(ref BeginTime);


            if(bDEBUG_ReEst)
            {
                System.Console.WriteLine("\n� � �ReEstablishContactWithSensors(): iMaxToleratedTimeInMSToAllowSensorsToWakeUp = " + iMaxToleratedTimeInMSToAllowSensorsToWakeUp.ToString());
            }
            
            
            // The flag starts false, so at least one probe pass always runs. Passes follow one
            // another with no pause, so the number of probes depends on how long each probe and
            // sync takes.
            while (bGetOutOfWhileLoop == false)
            {

                // The coordinator and all-responding results go into shared class fields, so other
                // code in the class sees them after this returns. If the probe throws before it
                // sets the all-responding flag, the flag keeps whatever value it had from an
                // earlier pass or call.
                IdentifyLastALIVESensor(ref bCoordinatorConnected_ClassVar
                                       ,ref demandAllSensorData_Input
                                       ,ref workerThreadReadProgress_SensorOne
                                       ,ref sender

                                       ,ref bAllSensorsAreResponding
                                       ,ref iNumberOfLastRespondingSensor
                                       );


                QueryPerformanceCounter(ref EndTime);

                // Counter ticks divided by ticks per second give seconds, and multiplying by 1000
                // gives milliseconds. Example: a difference of 30,000,000 ticks at a frequency of
                // 10,000,000 gives 3 s, or 3000 ms.
                ElapsedTimeInMS = (((EndTime - BeginTime) / Frequency) * 1000.0);

                if(bDEBUG_ReEst)
                {
                    System.Console.WriteLine("\n� � �ReEstablishContactWithSensors(): ElapsedTimeInMS = " + ElapsedTimeInMS.ToString());
                }



                // Success is checked before the time limit, so if the sensors answer on the same
                // pass that crosses the limit, the pass counts as success.
                if (bAllSensorsAreResponding == true)
                {
                    bGetOutOfWhileLoop = true;


                    if (bDEBUG_ReEst)
                        System.Console.WriteLine("\nReEstablishContactWithSensors(): OK. All sensors are responding.");
                }

                else if(ElapsedTimeInMS >= iMaxToleratedTimeInMSToAllowSensorsToWakeUp)
                {
                    // Time limit reached. The loop ends with bAllSensorsAreResponding still false,
                    // and that shared field is the only sign of the timeout.
                    bGetOutOfWhileLoop = true;

                    if (bDEBUG_ReEst)
                        System.Console.WriteLine("\nReEstablishContactWithSensors(): More time than tolerated spent. Aborting.");

                    // Query PerformanceCounter ==>> Timeout
                }


            }//end of while (bGetOutOfWhileLoop == false)




            if(bDEBUG_ReEst)
                System.Console.WriteLine("\n* * ReEstablishContactWithSensors() exits * *");



            // Always passes back true, on both the all-responding exit and the timeout exit.
            _bMethodSuccessful = bMethodSuccessful;


        }//End static void ReEstablishContactWithSensors(...)
        //----------------------------------------------------------------------------------------------------------------------




        //----------------------------------------------------------------------------------------------------------------------------
        static void IdentifyNonRespondingSensors(ref bool bCoordinatorStillConnected
                                                ,ref DemandAllSensorData_Input demandAllSensorData_Input
                                                ,ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne
                                                ,ref object sender

                                                ,ref bool _bMethodSuccessful
                                                ,ref bool bAllSensorsAreRespondingIncoming
                                                )
        {
            // For each installed sensor from One to Six, runs a two-step check:
            // Write_NEXT_and_RESET from the coordinator toward that sensor's serial number, then
            // Write_PREV_and_RESET from that sensor back toward the coordinator. The supervisor is
            // told each result. Both step results come back in the shared bResetSuccessful field,
            // and each call overwrites it. One final Write_NEXT_and_RESET toward sensor One closes
            // the sequence. Like the other methods here, this local never changes from true.
            bool     bMethodSuccessful      = true;  // Always will be, since only performing tests that would not otherwise fail, and PERFORMING NO WRITES.
                                                     // Defaulted just in case.  Not actually TESTED ANYWHERE.



            bool bCoordinatorStillResponding = false;


            // Set to true at the start and only ever lowered. Any failed first step, or a failed
            // closing step, clears it for the rest of the call.
            bCoordinatorStillConnected = true;


            // Also starts true and is lowered only when a second step fails. A sensor whose first
            // step fails does not clear this flag.
            bAllSensorsAreRespondingIncoming = true;


            if(bDEBUG_INRS)
                System.Console.WriteLine("\n � � NEW IdentifyNonRespondingSensors() entered � �");



            // Sensors marked not installed are skipped completely. They are not tested, not
            // reported to the supervisor and not counted against either flag.
            if(demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // The first step of the pair. The local bCoordinatorStillResponding is always
                // false here and is passed by value, so this call cannot change it.
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor1

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );



                // bResetSuccessful now holds the outcome of the first step. The second step runs
                // only if the first one succeeded, and it then overwrites this field with its own
                // outcome.
                if(bResetSuccessful == true)
                {
                    // The second step goes the other way: it is sent from sensor One with the
                    // coordinator's serial number as the target.
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.One
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#1 is ok");

                        // Reports sensor 1 to the supervisor with false as the third argument,
                        // which is used only when both steps succeeded.
                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 1, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#1 is dead or out of reach");

                        // Reports sensor 1 with true as the third argument after a failed second
                        // step, and marks the chain as not fully responding.
                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 1, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    // A failed first step only marks the coordinator as disconnected. In that case
                    // the sensor is not reported to the supervisor and the all-responding flag
                    // keeps its value.
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)



        
            // Sensor Two repeats the same pair of steps. A failure on sensor One does not stop
            // this or any later block, so every installed sensor is tested on every call.
            if(demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor2

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );


                if(bResetSuccessful == true)
                {
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.Two
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#2 is ok");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 2, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#2 is dead or out of reach");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 2, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)




            // Sensor Three goes through the same pair of steps and the same reporting as the
            // sensors before it.
            if(demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor3

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );


                if(bResetSuccessful == true)
                {
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.Three
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#3 is ok");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 3, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#3 is dead or out of reach");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 3, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)




            // Sensor Four goes through the same pair of steps, reported as sensor 4.
            if(demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor4

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );

                if(bResetSuccessful == true)
                {
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.Four
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#4 is ok");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 4, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#4 is dead or out of reach");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 4, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)




            // Sensor Five goes through the same pair of steps, reported as sensor 5.
            if(demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor5

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );

                if(bResetSuccessful == true)
                {
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.Five
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#5 is ok");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 5, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#5 is dead or out of reach");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 5, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)




            // Sensor Six goes through the same pair of steps, reported as sensor 6.
            if(demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Write_NEXT_and_RESET(bCoordinatorStillResponding
                                    ,enumSensorNumber.ZeroMeaningCoordinator
                                    ,SN_Sensor6

                                    ,ref bResetSuccessful
                                    ,ref demandAllSensorData_Input
                                    ,ref workerThreadReadProgress_SensorOne
                                    ,ref sender
                                    );


                if(bResetSuccessful == true)
                {
                    Write_PREV_and_RESET(bCoordinatorStillResponding
                                        ,enumSensorNumber.Six
                                        ,SN_Coordinator

                                        ,ref bResetSuccessful
                                        ,ref demandAllSensorData_Input
                                        ,ref workerThreadReadProgress_SensorOne
                                        ,ref sender
                                        );


                    if(bResetSuccessful == true)
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#6 is ok");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 6, false);
                    }
                    else
                    {
                        if(bDEBUG_INRS)
                            System.Console.WriteLine("\nIdentifyNonRespondingSensors(): sensor#6 is dead or out of reach");

                        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed(sender, 6, true);
                        bAllSensorsAreRespondingIncoming = false;
                    }

                }
                else
                {
                    bCoordinatorStillConnected = false;
                }


            }//End if(demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)




            // The closing step runs on every call, whatever the flags say and even if sensor One
            // is not installed. It repeats the first-step write toward sensor One's serial number.
            Write_NEXT_and_RESET(bCoordinatorStillResponding
                                ,enumSensorNumber.ZeroMeaningCoordinator
                                ,SN_Sensor1

                                ,ref bResetSuccessful
                                ,ref demandAllSensorData_Input
                                ,ref workerThreadReadProgress_SensorOne
                                ,ref sender
                                );


            // Only a failure of the closing step matters here. A success does not restore a
            // coordinator flag that an earlier block already cleared.
            if(bResetSuccessful == false)
            {
                bCoordinatorStillConnected = false;
            }



            // This shared flag is set to true on every exit, whatever the individual sensors
            // reported.
            bDirectSingleSensorLinkRunning = true;


            // Passes back true on every call, because the local never changes. The per-sensor
            // results reach the caller only through the two ref flags and the supervisor
            // notifications.
            _bMethodSuccessful = bMethodSuccessful;//PROPERLY SET..........
        }//End void IdentifyNonRespondingSensors()
        //----------------------------------------------------------------------------------------------------------------------------




        //----------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Queries the sensors from the top of the chain downwards to find the last one that still responds,
        /// then synchronizes the coordinator.
        /// </summary>
        //
        // bCoordinatorStillConnected = false if the coordinator is be disconnected and you cannot talk to any or all of the 
        // sensors attached.
        static void IdentifyLastALIVESensor(ref bool bCoordinatorStillConnected

                              ,ref DemandAllSensorData_Input demandAllSensorData_Input
                              ,ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne
                              ,ref object sender
                              ,ref bool bAllSensorsAreRespondingIncoming
                              ,ref int iNumberOfLastRespondingSensorIncoming
                              )
        {

            // RESPONDING SENSOR NUMBER.
            // -------------------------//
            // If Sensor could respond to command. (Just one range cmd works at first for now)
            try
            {
                // The probe order is Six, Five, Four, Three, Two, One, and it stops at the first
                // sensor that answers command Zero. Six, Three and Two are probed only if they are
                // installed; an uninstalled one counts as no answer. Five, Four and One are always
                // probed. Each probe writes its reply into the shared ReadCommandReturn.
                if(demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Command Zero is sent with four zero arguments and the input's offset. The
                    // probe's only role is to check that a reply comes back.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                    ,enumSensorNumber.Six
                                                    ,0
                                                    ,0
                                                    ,0
                                                    ,0
                                                    ,demandAllSensorData_Input.offset
                                                    ,ref ReadCommandReturn
                                                    );
                }
                else
                    bCommandSuccessful = false;




                // Only an answer from Six, or from Five when Six is not installed, sets
                // all-responding to true. An answer from any lower sensor leaves it false.
                if (bCommandSuccessful)
                {
                   // This means sensor is ok. It responded.
                   iNumberOfLastRespondingSensorIncoming = 6;
                   bAllSensorsAreRespondingIncoming = true;
                }



                else
                {
                    // Five is probed even when it is not marked installed, so a chain that ends at
                    // Four still costs one probe of Five before Four is tried.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                    ,enumSensorNumber.Five
                                                    ,0
                                                    ,0
                                                    ,0
                                                    ,0
                                                    ,demandAllSensorData_Input.offset
                                                    ,ref ReadCommandReturn
                                                    );
                    if (bCommandSuccessful)
                    {
                       // This means sensor is ok. It responded.
                       iNumberOfLastRespondingSensorIncoming = 5;
                       // An answer from Five counts as all-responding only when Six is not
                       // installed. Example: if Six is installed but silent and Five answers, the
                       // last number is 5 and the flag is false.
                       bAllSensorsAreRespondingIncoming = (demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);
                    }



                    else
                    {

                        // If more than 1 sensors are connected then break; since it could have identified easily at this point. Otherwise there is problem
                        // with top 2 sensors.
                        bAllSensorsAreRespondingIncoming = false;

                        // From this point on the flag stays false, because the top of the chain
                        // did not answer. Four is probed without an installed check.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                        ,enumSensorNumber.Four
                                                        ,0
                                                        ,0
                                                        ,0
                                                        ,0
                                                        ,demandAllSensorData_Input.offset
                                                        ,ref ReadCommandReturn
                                                        );
                        if (bCommandSuccessful)
                        {
                           // This means sensor is ok. It responded.
                           iNumberOfLastRespondingSensorIncoming = 4;
                        }
                        else
                        {
                           // Three is probed only if it is installed; otherwise the search goes
                           // straight on to Two.
                           if(demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                           {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                                ,enumSensorNumber.Three
                                                                ,0
                                                                ,0
                                                                ,0
                                                                ,0
                                                                ,demandAllSensorData_Input.offset
                                                                ,ref ReadCommandReturn
                                                                );
                           }
                           else
                                bCommandSuccessful = false;




                            if (bCommandSuccessful)
                            {
                               // This means sensor is ok. It responded.
                               iNumberOfLastRespondingSensorIncoming = 3;
                            }
                            else
                            {
                                // SensorTwo
                                if(demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // Two is probed only if it is installed, using the same
                                    // command and arguments as the higher probes.
                                    bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                                    ,enumSensorNumber.Two
                                                                    ,0
                                                                    ,0
                                                                    ,0
                                                                    ,0
                                                                    ,demandAllSensorData_Input.offset
                                                                    ,ref ReadCommandReturn
                                                                    );
                                }
                                else
                                    bCommandSuccessful = false;




                                if (bCommandSuccessful)
                                {
                                   // This means sensor is ok. It responded.
                                   iNumberOfLastRespondingSensorIncoming = 2;
                                }

                                else
                                {
                                    // One is always probed, with no installed check. If it does
                                    // not answer, the last-responding number becomes 0, meaning no
                                    // sensor answered.
                                    bCommandSuccessful = SendCommand(enumCommandNumber.Zero
                                                                    ,enumSensorNumber.One
                                                                    ,0
                                                                    ,0
                                                                    ,0
                                                                    ,0
                                                                    ,demandAllSensorData_Input.offset
                                                                    ,ref ReadCommandReturn
                                                                    );
                                    if (bCommandSuccessful)
                                    {
                                       // This means sensor is ok. It responded.
                                       iNumberOfLastRespondingSensorIncoming = 1;
                                    }
                                    else
                                    {
                                       // Not even first sensor responded.
                                       iNumberOfLastRespondingSensorIncoming = 0;
                                    }
                                }//ENF of else
                            }//END of else
                        }//End of else of Sensor#4
                    } // End Of else of Sensor#5
                }//End of else of SensorSix




                // SYNC OF COORDINATOR.
                //-------------------
                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);




                // The coordinator sync runs after every probe sequence, even when no sensor
                // answered. Its result alone decides the coordinator flag, so a sync that succeeds
                // reports the coordinator as connected even with the last-responding number at 0.
                if (bCoordinatorSynchronized)
                {
                   bCoordinatorStillConnected = true;
                }

                else
                {
                    if(bDEBUG_ILNRS)
                        System.Console.WriteLine("\n---IdentifyLastALIVESensor(): Coordinator has been disconnected");

                    bCoordinatorStillConnected = false;
                }


                if(bDEBUG_ILNRS)
                    System.Console.WriteLine("\n---IdentifyLastALIVESensor(): Exits with iNumberOfLastRespondingSensor = " + iNumberOfLastRespondingSensorIncoming.ToString());


            }//End try

            catch (Exception e)
            {
               e.ToString();

               // A thrown exception is only logged, and only in debug. The ref outputs keep
               // whatever values were assigned before the throw, and the coordinator flag is left
               // unchanged if the throw came before the sync.
               if(bDEBUG_ILNRS)
               {
                    System.Console.WriteLine("\nIdentifyLastALIVESensor(): Exception");
                    System.Console.WriteLine(e.ToString());
               }
            }//end catch



        }// end of IdentifyLastALIVESensor(ref bool bCoordinatorStillConnected ...)
        //----------------------------------------------------------------------------------------------------------------------------


    }//End class
}//end namespace
