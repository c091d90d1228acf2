/*
 * Recovers contact with a coordinator and a chain of sensors numbered One to Six over the serial
 * link after one or more sensors were reset. ReEstablishContactWithSensors picks a time limit from
 * the last address in the chain and the reset sensor. It then calls IdentifyLastALIVESensor
 * repeatedly until every installed sensor answers or the limit passes; that method probes the
 * sensors from Six downward with command Zero and then resynchronises the coordinator.
 * IdentifyNonRespondingSensors checks each installed sensor in turn with a Write_NEXT_and_RESET
 * and Write_PREV_and_RESET pair, reports each verdict to the serial port supervisor, and finally
 * routes the link back to sensor#1. The methods report through ref parameters and share
 * class-level fields of the partial SerialPortMethods class, such as bResetSuccessful,
 * bCommandSuccessful, ReadCommandReturn, the performance-counter values and the debug switches.
 */
using System;

using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData; // For DemandAllSensorData_Input



namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
internal static partial class SerialPortMethods	// * * * If this declaration is changed, all .cs files
				// * * * in this namespace must be changed as well.
{





/// <summary>
/// Asks the sensors to inform us when they think they are awake.
/// Typically, this function is called after one sensor has been
/// reset, but could have been called after any number of sensors
/// have been reset.
/// </summary>
private static void ReEstablishContactWithSensors (enumSensorNumber NumberOfSensorThatWasReset, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref bool _bMethodSuccessful )
{
  // Starts true and nothing in this method clears it, so the outcome of the wait is seen through
  // bAllSensorsAreResponding rather than through _bMethodSuccessful.
  bool bMethodSuccessful = true;
  // The limit keeps this default when the chain address is neither Five nor Six, or when the reset
  // sensor has no case below, for example Six in a chain ending at Five.
  int iMaxToleratedTimeInMSToAllowSensorsToWakeUp = iSleepTimeInMSRequiredByASensorToAwakeAfterReset;
  // Filled by IdentifyLastALIVESensor on each pass; this method only hands it along and does not
  // read it afterwards.
  int iNumberOfLastRespondingSensor = 0;
  // Loop exit flag: it becomes true on success as well as on timeout.
  bool bMaxToleratedTimeSpent = false;







  // Find out how many cycles the system clock makes in 1 second.
  QueryPerformanceFrequency (ref Frequency);







  if (bDEBUG_ReEst) { System.Console.WriteLine ("\nReEstablishContactWithSensors() entered"
     + "  with dads.AdrLastSensor = " + demandAllSensorData_Input.GetAddressOfLastSensorInChain); }



  // The limits follow one pattern: 2000 ms for each sensor from the reset one to the last in the
  // chain, plus 2000, less 2000 for each of sensors Two and Three that is checked and found not
  // installed. Example: chain ends at Six, sensor One reset, Two installed, Three not: six sensors
  // give 14000, minus 2000 for Three, so 12000.
  switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
  {



  case enumAddressOfLastSensorInChain.Five:

     switch (NumberOfSensorThatWasReset)
     {

     // Resetting sensor One gives the longest wait for this chain, covering sensors One to Five;
     // each of Two and Three marked NOT_INSTALLED_SO_EXIT shortens it by 2000 ms, down to 8000
     // when both are absent.
     case enumSensorNumber.One:
        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
        }
        else  // dads.GetSensorTwoIs = NOT_INSTALLED_SO_EXIT
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000; }
        }
        break;
     // For sensor Two the Two check still applies, so if Two itself is marked not installed the
     // limit drops by 2000 ms, the same way as in the One case.
     case enumSensorNumber.Two:
        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000; }
        }
        else  // dads.GetSensorTwoIs = NOT_INSTALLED_SO_EXIT
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 6000; }
        }
        break;
     // From sensor Three on, installed state is not checked, so the limit depends only on how far
     // the reset sensor is from sensor Five: 8000, 6000, 4000 ms.
     case enumSensorNumber.Three:
        iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000;
        break;
     case enumSensorNumber.Four:
        iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 6000;
        break;
     case enumSensorNumber.Five:
        iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 4000;
        break;
     }
     break;




  // Chain ending at Six: every limit is 2000 ms longer than the matching one for Five, and sensor
  // Six itself gets the 4000 ms that Five gets above.
  case enumAddressOfLastSensorInChain.Six:

     switch (NumberOfSensorThatWasReset)
     {

     case enumSensorNumber.One:
        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 14000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000; }
        }
        else  // dads.GetSensorTwoIs = NOT_INSTALLED_SO_EXIT
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
        }
        break;
     case enumSensorNumber.Two:
        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 12000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
        }
        else  // dads.GetSensorTwoIs = NOT_INSTALLED_SO_EXIT
        {
           if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) 
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 10000; }
           else  // dads.GetSensorThreeIs = NOT_INSTALLED_SO_EXIT
              { iMaxToleratedTimeInMSToAllowSensorsToWakeUp = 8000; }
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
     }
     break;




  // An unexpected chain address is only logged; the method does not return early, so the probing
  // loop still runs with the default limit.
  default:
     if (bDEBUG_ReEst || bDEBUG_ExOnly) { System.Console.WriteLine ("\nReEstablishContactWithSensors(): Exception."
        + "  'demandAllSensorData_Input.GetAddressOfLastSensorInChain' is invalid."); }
     break;



  }







  // Timing starts here, after the limit is chosen, so the switch and debug output do not count
  // against it.
  bMaxToleratedTimeSpent = false;
  QueryPerformanceCounter (ref BeginTime);
  if (bDEBUG_ReEst) { System.Console.WriteLine ("\n� � �ReEstablishContactWithSensors():" +
     " iMaxToleratedTimeInMSToAllowSensorsToWakeUp = " + iMaxToleratedTimeInMSToAllowSensorsToWakeUp.ToString()); }








  // As a do-while, IdentifyLastALIVESensor runs at least once even with a small limit. There is no
  // pause between passes, so the sensors are polled back to back until one of the two exit
  // conditions holds.
  do {



  // Each pass refreshes bAllSensorsAreResponding, iNumberOfLastRespondingSensor and
  // bCoordinatorConnected_ClassVar. If it catches an exception before setting the flag, the flag
  // keeps its value from an earlier pass or call.
  IdentifyLastALIVESensor (
     ref bCoordinatorConnected_ClassVar,
     ref demandAllSensorData_Input,
     ref workerThreadReadProgress_SensorOne,
     ref sender,
     ref bAllSensorsAreResponding,
     ref iNumberOfLastRespondingSensor );




  QueryPerformanceCounter (ref EndTime);
  // Counter ticks divided by ticks per second give seconds, and times 1000 give milliseconds.
  // BeginTime is fixed before the loop, so this is the total time since the first probe, not the
  // time of one pass.
  ElapsedTimeInMS = ((EndTime - BeginTime) / Frequency) * 1000;
  if (bDEBUG_ReEst) { System.Console.WriteLine ("\n� � �ReEstablishContactWithSensors(): ElapsedTimeInMS = " + ElapsedTimeInMS.ToString()); }



  // Success ends the loop at once, however much of the limit is left.
  if (bAllSensorsAreResponding == true)
  {
     bMaxToleratedTimeSpent = true;
     if (bDEBUG_ReEst) { System.Console.WriteLine ("\nReEstablishContactWithSensors(): OK. All sensors are responding."); }
  }
  else // All sensors are not responding, but some may be.
  {
     // Partial answers do not end the loop; it stops only once the total time reaches the limit.
     // Example: with a 4000 ms limit, a pass that ends at 4100 ms is the last one.
     if (ElapsedTimeInMS >= iMaxToleratedTimeInMSToAllowSensorsToWakeUp)
     {
        bMaxToleratedTimeSpent = true;
        if (bDEBUG_ReEst) { System.Console.WriteLine ("\nReEstablishContactWithSensors(): More time than tolerated spent. Aborting."); }
     }
  }



  } while (bMaxToleratedTimeSpent != true);







  if (bDEBUG_ReEst) { System.Console.WriteLine ("\n* * ReEstablishContactWithSensors() exits * *"); }
  // Copied out only after the loop has ended.
  _bMethodSuccessful = bMethodSuccessful;
} // ReEstablishContactWithSensors()












/// <summary>
/// Asks each sensor one by one whether it responds, and reports
/// a yes/no answer for each sensor.
/// </summary>
private static void IdentifyNonRespondingSensors (ref bool bCoordinatorStillConnected, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref bool _bMethodSuccessful, ref bool bAllSensorsAreRespondingIncoming)
{
bool bMethodSuccessful = true;
// Passed as false, unchanged, to every Write_NEXT_and_RESET and Write_PREV_and_RESET call below.
bool bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand = false;


  // Both out flags start true and the blocks below only ever set them false, so each ends as the
  // AND over all checked sensors. Sensors marked NOT_INSTALLED_SO_EXIT are skipped and count as
  // fine.
  bCoordinatorStillConnected = true;

  bAllSensorsAreRespondingIncoming = true;

  if (bDEBUG_INRS) { System.Console.WriteLine ("\n � � NEW IdentifyNonRespondingSensors() entered � �"); }






  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  // Step one for each sensor addresses the coordinator with that sensor's serial number.
  // bResetSuccessful is a shared class field that carries the result into the test below, and a
  // failure here is taken as loss of the coordinator, not of the sensor.
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     // Step two addresses sensor#1 with the coordinator's serial number; the sensor is reported
     // alive only when both steps succeed.
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.One, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// sensor#1 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#1 is ok");	}		
        // The supervisor gets one verdict per reachable installed sensor, keyed by its number 1 to
        // 6, with true meaning the sensor is dead.
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 1, false); // false = sn is (not) ko.
        }

        else			// sensor#1 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#1 is dead"
           + " or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 1, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     // In this branch no verdict is sent for the sensor and the method does not stop; the later
     // sensors are still tried.
     bCoordinatorStillConnected = false;
     }

  }
  //-----------------------------------------				








  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  // The same two-step check is repeated for sensor#2, and below for sensors 3 to 6, each with its
  // own SN_SensorN and enumSensorNumber.
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// Sensor#2 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#2 is ok"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 2, false); // false = sn is (not) ko.
        }

        else			// Sensor#2 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#2 is dead or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 2, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     bCoordinatorStillConnected = false;
     }
  }
  //-----------------------------------------






  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// Sensor#3 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#3 is ok"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 3, false); // false = sn is (not) ko.
        }

        else			// Sensor#3 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#3 is dead or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 3, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     bCoordinatorStillConnected = false;
     }

  }
  //-----------------------------------------






  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// Sensor#4 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#4 is ok"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 4, false); // false = sn is (not) ko.
        }

        else			// Sensor#4 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#4 is dead or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 4, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     bCoordinatorStillConnected = false;
     }
  }
  //-----------------------------------------






  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.Five, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// Sensor#5 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#5 is ok"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 5, false); // false = sn is (not) ko.
        }

        else			// Sensor#5 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#5 is dead or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 5, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     bCoordinatorStillConnected = false;
     }
  }
  //-----------------------------------------






  //-----------------------------------------
  if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  // Sensor#6 is checked whenever GetSensorSixIs reports an installed type; the chain address is
  // not consulted here.
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

     if (bResetSuccessful == true)
     {
     Write_PREV_and_RESET (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

        if (bResetSuccessful == true)		// Sensor#6 is ok.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#6 is ok"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 6, false); // false = sn is (not) ko.
        }

        else			// Sensor#6 is dead or out of reach.
        {
        if (bDEBUG_INRS) { System.Console.WriteLine ("\nIdentifyNonRespondingSensors(): sensor#6 is dead or out of reach"); }
        demandAllSensorData_Input.serialPortSupervisor.NewSensorAnalyzed (sender, 6, true); // true = sn is ko.
        bAllSensorsAreRespondingIncoming = false;
        }

     }
     else			// Coordinator has been disconnected.
     {
     bCoordinatorStillConnected = false;
     }
  }
  //-----------------------------------------











  // Disconnect the coordinator and re-establish direct contact with sensor#1.
  Write_NEXT_and_RESET
     (bAvoidUsingResetCmdBecauseItMightCreateAnInfiniteLoopWithTheNextCommand, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

  // If this final hand-back to sensor#1 fails, the coordinator is flagged as lost, even when every
  // sensor above responded.
  if (bResetSuccessful != true)
  {
  bCoordinatorStillConnected = false;
  }





  // Set whether or not the hand-back at the previous step succeeded.
  bDirectSingleSensorLinkRunning = true;

  _bMethodSuccessful = bMethodSuccessful;
} // IdentifyNonRespondingSensors()













/// <summary>
/// Sends commands, one by one, to the sensors in order to
/// identify the last still-connected sensor in the chain.
/// </summary>
private static void IdentifyLastALIVESensor (ref bool bCoordinatorStillConnected, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref bool bAllSensorsAreRespondingIncoming, ref int iNumberOfLastRespondingSensorIncoming)
{
// Everything, including the coordinator resync, is inside the try. An exception leaves the ref
// outputs as far as they were set, and it is written out only when bDEBUG_ILNRS is on.
try {

  // Probing goes top-down and stops at the first sensor that answers command Zero. Sensors Six,
  // Three and Two are skipped when marked not installed, while Five, Four and One are always sent
  // the command.
  if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
  {
  bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.Six,
     0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);	}
  else
  {
  bCommandSuccessful = false;
  }
	// A reply from sensor Six, or from Five when Six is not installed, counts as all sensors
	// responding. Once Five fails, the flag is false and the lower probes do not change it again.
	if (bCommandSuccessful == true)
	{
	iNumberOfLastRespondingSensorIncoming = 6;
   bAllSensorsAreRespondingIncoming = true;		}
	else
	{





     // Five is probed only when Six failed or is not installed.
     bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.Five,
        0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
	  if (bCommandSuccessful == true)
	  {
     iNumberOfLastRespondingSensorIncoming = 5;
     // Example: Six not installed and Five answers gives last sensor 5 with all responding; Six
     // installed but silent and Five answers gives 5 and not all responding.
     bAllSensorsAreRespondingIncoming = (demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);	}
     else
     {
     bAllSensorsAreRespondingIncoming = false;
     }
	  // The lower probes run only when Five also failed; they set just the sensor number and leave
	  // the flag false.
	  if (bCommandSuccessful != true)
	  {





        bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.Four,
           0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
		  if (bCommandSuccessful == true)
		  {
        iNumberOfLastRespondingSensorIncoming = 4;
        }
	     else
	     {





        // A Three marked not installed counts as a failed probe, so the search moves on to Two
        // without sending anything.
        if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        {
		  bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.Three,
           0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);	}
        else
        {
        bCommandSuccessful = false;
        }
		  if (bCommandSuccessful == true)
		  {
		  iNumberOfLastRespondingSensorIncoming = 3; }
		  else
		  {





		     if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
        	  {
           bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.Two,
              0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);	}
           else
           {
           bCommandSuccessful = false;
           }
		     if (bCommandSuccessful == true)
		     {
		     iNumberOfLastRespondingSensorIncoming = 2;		}
		     else
		     {





           // Sensor One is always probed as the last resort.
           bCommandSuccessful = SendCommand (enumCommandNumber.Zero, enumSensorNumber.One,
              0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);	
		     if (bCommandSuccessful == true)
		     {
		     iNumberOfLastRespondingSensorIncoming = 1;		}
		     else
		     {
		     // 0 means not even sensor One answered command Zero.
		     iNumberOfLastRespondingSensorIncoming = 0;	}
		  
		  
		     }
       }
		  }
	  }
	}












// Runs after every probe sequence, whatever its result. Its return value alone decides
// bCoordinatorStillConnected, replacing whatever the caller passed in.
bCoordinatorSynchronized = SynchronizeCoordinator (ref workerThreadReadProgress_SensorOne);

if (bCoordinatorSynchronized == true)
{
  bCoordinatorStillConnected = true;
}
else
{
  if (bDEBUG_ILNRS) { System.Console.WriteLine ("\n---IdentifyLastALIVESensor(): Coordinator has been disconnected"); }
  bCoordinatorStillConnected = false;
}







if (bDEBUG_ILNRS) { System.Console.WriteLine ("\n---IdentifyLastALIVESensor(): Exits with iNumberOfLastRespondingSensor = " + iNumberOfLastRespondingSensorIncoming.ToString()); }




}
catch (Exception e)
{
   e.ToString();
   if (bDEBUG_ILNRS) {System.Console.WriteLine ("\nIdentifyLastALIVESensor(): Exception");
   System.Console.WriteLine (e.ToString()); }
}
} // IdentifyLastALIVESensor()




} // class SerialPortMethods
} // namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
