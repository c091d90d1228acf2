/*
 * Restores the saved NEXT and PREV address values on the Coordinator and on sensors one to six,
 * handling only the entries the caller flags as wrong. The incoming flags are first copied into
 * class-level members so other methods of the partial class can read them. The Coordinator is
 * handled first through Write_NEXT_and_RESET, and a failure there ends the method before any
 * sensor is touched. Each sensor is then handled through Change_Sensor_Value_Temporarily, where a
 * failure is recorded but the remaining sensors are still attempted. The outcome reaches the
 * caller only through the ref parameters _bMethodSuccessful and bCoordinatorStillConnected.
 */
using System;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor


{


  public static partial class SerialPortMethods
  {

    /// <summary>
    /// Every path out of this method assigns _bMethodSuccessful: each early return sets it to
    /// false, and the normal end sets it from the failure latch, so callers need not initialise it.
    /// The Coordinator has only a NEXT flag and no PREV flag, while sensors one to six each have
    /// both. If no flag is set at all, no command is sent and the method reports success. The
    /// sender and workerThreadReadProgress_SensorOne references are used only by the Coordinator
    /// steps.
    /// </summary>
    private static void Restore_Original_NEXT_and_PREV(ref DemandAllSensorData_Input demandAllSensorData_Input,

                                                      ref object sender,

                                                      ref bool bCoordinatorStillConnected,

                                                      ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,

                                                      ref bool _bMethodSuccessful,

                                                      bool bSensor0_NEXTvalue_Wrong_Incoming, bool bSensor1_NEXTvalue_Wrong_Incoming, bool bSensor2_NEXTvalue_Wrong_Incoming, bool bSensor3_NEXTvalue_Wrong_Incoming, bool bSensor4_NEXTvalue_Wrong_Incoming, bool bSensor5_NEXTvalue_Wrong_Incoming, bool bSensor6_NEXTvalue_Wrong_Incoming,

                                                      bool bSensor1_PREVvalue_Wrong_Incoming, bool bSensor2_PREVvalue_Wrong_Incoming, bool bSensor3_PREVvalue_Wrong_Incoming, bool bSensor4_PREVvalue_Wrong_Incoming, bool bSensor5_PREVvalue_Wrong_Incoming, bool bSensor6_PREVvalue_Wrong_Incoming)
    {

      // This flag is cleared to false in one place only, the branch where SynchronizeCoordinator
      // fails after the Coordinator write has failed. Every other outcome, including a sensor
      // failure, leaves it true.
      bCoordinatorStillConnected = true;  // useful because Coordinator or Sensor can always be disconnected at any time

      // This latch is only ever raised and never cleared. Any failed sensor command sets it, and
      // it decides _bMethodSuccessful at the end of the method.
      bool bSomeFailure = false;  // assume all will go well


      // INCOMING PARAMETERS

      bSensor0_NEXTvalue_Wrong   = bSensor0_NEXTvalue_Wrong_Incoming;

      // These flags are assigned to class-level members rather than locals, so every test below
      // reads the stored copies. Because the stored copies persist on the class, they stay set
      // after this method returns.
      bSensor1_NEXTvalue_Wrong   = bSensor1_NEXTvalue_Wrong_Incoming;
      bSensor2_NEXTvalue_Wrong   = bSensor2_NEXTvalue_Wrong_Incoming;
      bSensor3_NEXTvalue_Wrong   = bSensor3_NEXTvalue_Wrong_Incoming;
      bSensor4_NEXTvalue_Wrong   = bSensor4_NEXTvalue_Wrong_Incoming;
      bSensor5_NEXTvalue_Wrong   = bSensor5_NEXTvalue_Wrong_Incoming;
      bSensor6_NEXTvalue_Wrong   = bSensor6_NEXTvalue_Wrong_Incoming;

      // There is no PREV flag for sensor 0, so this group starts at sensor 1, one entry shorter
      // than the NEXT group.
      bSensor1_PREVvalue_Wrong   = bSensor1_PREVvalue_Wrong_Incoming;
      bSensor2_PREVvalue_Wrong   = bSensor2_PREVvalue_Wrong_Incoming;
      bSensor3_PREVvalue_Wrong   = bSensor3_PREVvalue_Wrong_Incoming;
      bSensor4_PREVvalue_Wrong   = bSensor4_PREVvalue_Wrong_Incoming;
      bSensor5_PREVvalue_Wrong   = bSensor5_PREVvalue_Wrong_Incoming;
      bSensor6_PREVvalue_Wrong   = bSensor6_PREVvalue_Wrong_Incoming;


      // RESTORE FOR COORDINATOR

      if (bSensor0_NEXTvalue_Wrong)
      {
        // The first argument is false and SN_Sensor1 is passed as the NEXT value, so the
        // Coordinator's NEXT entry is pointed back at sensor 1. The outcome comes back through the
        // shared bResetSuccessful member rather than a return value.
        Write_NEXT_and_RESET(false, //bool bKnowWeNeedToResetFlag,

                              enumSensorNumber.ZeroMeaningCoordinator,

                              SN_Sensor1, //byte [] SN_NEXT

                              ref bResetSuccessful,

                              ref demandAllSensorData_Input,
                              ref workerThreadReadProgress_SensorOne,
                              ref sender);

        // bResetSuccessful is a class-level member that is read only after the
        // Write_NEXT_and_RESET call above has had the chance to set it.
        if (bResetSuccessful)
        {
          if (bDEBUG_RestEEP) System.Console.WriteLine("\nRestoreEEPROM(): NEXT adr of Coordinator temporarily set to SN_Sensor1 again");
        }

        else   // method was not successful, we'll assume Coordinator may be disconnected and not just a failure - manage it
        {
          if (bDEBUG_RestEEP) System.Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Failed to temporarily change NEXT adr of Coordinator. Checking if Coordinator connected and synch...");
          // SynchronizeCoordinator is used here only to tell the two failure cases apart: a
          // Coordinator that still responds, or one that does not. Its result is kept in the
          // class-level bCoordinatorSynchronized.
          bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
          // Both branches below abort, but only the second one also reports that the Coordinator
          // is disconnected. For example, a failed write followed by a successful sync returns
          // with _bMethodSuccessful false and bCoordinatorStillConnected still true.
          if (bCoordinatorSynchronized)
          {
            if (bDEBUG_RestEEP || bDEBUG_ExOnly) System.Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Exception 681a. Failed to temporarily change NEXT adr of Coordinator however Coordinator synch. Aborting method.");
            // The early return skips every sensor step, so no Change_Sensor_Value_Temporarily call
            // is made after a Coordinator failure.
            _bMethodSuccessful = false;
            return; // none of rest of this will work - go right to the end
          }
          else 
          {
            if (bDEBUG_RestEEP) System.Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Failed to temporarily change NEXT adr of Coordinator which is disconnected. Aborting method.");
            // This is the only place the caller learns the link is gone; the value was set to true
            // at entry.
            bCoordinatorStillConnected = false;
            _bMethodSuccessful = false;
            return; // none of rest of this will work - go right to the end
          }
        }

      }


      // RESTORE FOR SENSORS #1 TO #6

      if (bSensor1_NEXTvalue_Wrong && !(bSensor1_PREVvalue_Wrong))
      {
        // Each sensor is handled by three mutually exclusive tests: NEXT only, PREV only, or both.
        // When neither flag is set, none of the three matches and that sensor is skipped. Sensor 1
        // is not checked against an installed-type value before these tests run.
        Change_Sensor_Value_Temporarily(enumSensorNumber.One,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        // bCommandSuccessful is a single class-level member that every
        // Change_Sensor_Value_Temporarily call overwrites. It therefore has to be tested right
        // after each call, before the next call replaces it.
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#1 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#1 temporarily back to original.");
        }
      }

      // This is the PREV-only case. It sends the PREV_0x01 selector and leaves NEXT untouched.
      if (!((bSensor1_NEXTvalue_Wrong)) && (bSensor1_PREVvalue_Wrong))
      {
        Change_Sensor_Value_Temporarily(enumSensorNumber.One,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#1 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#1 temporarily back to original.");
        }
      }

      // In the both-wrong case NEXT is always sent before PREV. PREV is still sent even when the
      // NEXT command failed, because a failure only raises bSomeFailure and does not leave the
      // block.
      if (bSensor1_NEXTvalue_Wrong && bSensor1_PREVvalue_Wrong)
      {
        Change_Sensor_Value_Temporarily(enumSensorNumber.One,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);

        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#1 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#1 temporarily back to original.");
        }

        // This second call reuses bCommandSuccessful, so the test that follows reflects only this
        // PREV attempt. The NEXT result has already been folded into bSomeFailure above.
        Change_Sensor_Value_Temporarily(enumSensorNumber.One,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#1 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#1 temporarily back to original.");
        }
      }

      // Sensor 2 is handled only when demandAllSensorData_Input does not report it as
      // NOT_INSTALLED_SO_EXIT. When that check fails, its wrong flags are ignored and cannot cause
      // a failure.
      if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {

        if (bSensor2_NEXTvalue_Wrong && !(bSensor2_PREVvalue_Wrong))
        {
        // These calls follow the same pattern as sensor 1, with enumSensorNumber.Two selecting the
        // device. As in every sensor call here, the radio channel argument is NONE_EXIT.
        Change_Sensor_Value_Temporarily(enumSensorNumber.Two,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#2 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#2 temporarily back to original.");
        }
        }

        if (!((bSensor2_NEXTvalue_Wrong)) && (bSensor2_PREVvalue_Wrong))
        {
        Change_Sensor_Value_Temporarily(enumSensorNumber.Two,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#2 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#2 temporarily back to original.");
        }
        }

        if (bSensor2_NEXTvalue_Wrong && bSensor2_PREVvalue_Wrong)
        {
          // Here too NEXT is sent before PREV, and a NEXT failure still lets the PREV command go
          // out.
          Change_Sensor_Value_Temporarily(enumSensorNumber.Two,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);

          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          {
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#2 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#2 temporarily back to original.");
          }

          Change_Sensor_Value_Temporarily(enumSensorNumber.Two,
                                          enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                          enumRadioChannelNumber.NONE_EXIT,
                                          ref demandAllSensorData_Input,
                                          ref bCommandSuccessful);

          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          { 
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#2 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#2 temporarily back to original.");
          }
        }

      }


      // Sensor 3 is gated on its installed type in the same way as sensor 2, through
      // GetSensorThreeIs.
      if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {

        if (bSensor3_NEXTvalue_Wrong && !(bSensor3_PREVvalue_Wrong))
        {
        Change_Sensor_Value_Temporarily(enumSensorNumber.Three,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#3 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#3 temporarily back to original.");
        }
        }

        if (!((bSensor3_NEXTvalue_Wrong)) && (bSensor3_PREVvalue_Wrong))
        {
        Change_Sensor_Value_Temporarily(enumSensorNumber.Three,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#3 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#3 temporarily back to original.");
        }
        }

        if (bSensor3_NEXTvalue_Wrong && bSensor3_PREVvalue_Wrong)
        {
          // For sensor 3, a failure of either command raises bSomeFailure without stopping the
          // PREV step or the later sensors.
          Change_Sensor_Value_Temporarily(enumSensorNumber.Three,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);

          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          {
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#3 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#3 temporarily back to original.");
          }

          Change_Sensor_Value_Temporarily(enumSensorNumber.Three,
                                          enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                          enumRadioChannelNumber.NONE_EXIT,
                                          ref demandAllSensorData_Input,
                                          ref bCommandSuccessful);

          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          {
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#3 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#3 temporarily back to original.");
          }
        }

      }



      // Sensor 4 has no installed-type check around it, so its flags are acted on whatever
      // demandAllSensorData_Input reports for that sensor.
      if (bSensor4_NEXTvalue_Wrong && !(bSensor4_PREVvalue_Wrong))
      {
      Change_Sensor_Value_Temporarily(enumSensorNumber.Four,
                                      enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);
      if (!bCommandSuccessful) bSomeFailure = true;
      if (bDEBUG_RestEEP)
      {
        if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#4 changed temporarily back to original.");
        else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#4 temporarily back to original.");
      }
      }

      if (!((bSensor4_NEXTvalue_Wrong)) && (bSensor4_PREVvalue_Wrong))
      {
      Change_Sensor_Value_Temporarily(enumSensorNumber.Four,
                                      enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);
      if (!bCommandSuccessful) bSomeFailure = true;
      if (bDEBUG_RestEEP)
      {
        if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#4 changed temporarily back to original.");
        else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#4 temporarily back to original.");
      }
      }

      if (bSensor4_NEXTvalue_Wrong && bSensor4_PREVvalue_Wrong)
      {
        // The both-wrong case for sensor 4 sends two separate commands, NEXT and then PREV, and
        // each one is tested on its own.
        Change_Sensor_Value_Temporarily(enumSensorNumber.Four,
                                      enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);

        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#4 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#4 temporarily back to original.");
        }

        Change_Sensor_Value_Temporarily(enumSensorNumber.Four,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#4 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#4 temporarily back to original.");
        }
      }


      // Sensor 5 is likewise not wrapped in an installed-type check; its flags are acted on
      // directly.
      if (bSensor5_NEXTvalue_Wrong && !(bSensor5_PREVvalue_Wrong))
      {
      Change_Sensor_Value_Temporarily(enumSensorNumber.Five,
                                      enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);
      if (!bCommandSuccessful) bSomeFailure = true;
      if (bDEBUG_RestEEP)
      {
        if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#5 changed temporarily back to original.");
        else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#5 temporarily back to original.");
      }
      }

      if (!((bSensor5_NEXTvalue_Wrong)) && (bSensor5_PREVvalue_Wrong))
      {
      Change_Sensor_Value_Temporarily(enumSensorNumber.Five,
                                      enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);
      if (!bCommandSuccessful) bSomeFailure = true;
      if (bDEBUG_RestEEP)
      {
        if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#5 changed temporarily back to original.");
        else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#5 temporarily back to original.");
      }
      }

      if (bSensor5_NEXTvalue_Wrong && bSensor5_PREVvalue_Wrong)
      {
        // Either of these two commands can raise the failure latch, and the method then continues
        // on to sensor 6.
        Change_Sensor_Value_Temporarily(enumSensorNumber.Five,
                                      enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                      enumRadioChannelNumber.NONE_EXIT,
                                      ref demandAllSensorData_Input,
                                      ref bCommandSuccessful);

        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#5 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#5 temporarily back to original.");
        }

        Change_Sensor_Value_Temporarily(enumSensorNumber.Five,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#5 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#5 temporarily back to original.");
        }
      }

      // Sensor 6 is gated through GetSensorSixIs, the same way as sensors 2 and 3.
      if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
      {

        if (bSensor6_NEXTvalue_Wrong && !(bSensor6_PREVvalue_Wrong))
        {
        Change_Sensor_Value_Temporarily(enumSensorNumber.Six,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#6 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#6 temporarily back to original.");
        }
        }

        if (!((bSensor6_NEXTvalue_Wrong)) && (bSensor6_PREVvalue_Wrong))
        {
        Change_Sensor_Value_Temporarily(enumSensorNumber.Six,
                                        enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);
        if (!bCommandSuccessful) bSomeFailure = true;
        if (bDEBUG_RestEEP)
        {
          if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#6 changed temporarily back to original.");
          else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#6 temporarily back to original.");
        }
        }

        if (bSensor6_NEXTvalue_Wrong && bSensor6_PREVvalue_Wrong)
        {
          // The last both-wrong pair follows the same order as the earlier ones: NEXT first, then
          // PREV.
          Change_Sensor_Value_Temporarily(enumSensorNumber.Six,
                                        enumSensorValueThatCanChangeTemporarily.NEXT_0x00,
                                        enumRadioChannelNumber.NONE_EXIT,
                                        ref demandAllSensorData_Input,
                                        ref bCommandSuccessful);

          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          {
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#6 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#6 temporarily back to original.");
          }

          Change_Sensor_Value_Temporarily(enumSensorNumber.Six,
                                          enumSensorValueThatCanChangeTemporarily.PREV_0x01,
                                          enumRadioChannelNumber.NONE_EXIT,
                                          ref demandAllSensorData_Input,
                                          ref bCommandSuccessful);
          // This is the last place bSomeFailure can be raised before the final result is computed.
          if (!bCommandSuccessful) bSomeFailure = true;
          if (bDEBUG_RestEEP)
          {
            if (bCommandSuccessful) System.Console.WriteLine("\nRestoreEEPROM(): PREV sensor#6 changed temporarily back to original.");
            else System.Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#6 temporarily back to original.");
          }
        }

      }


      // The result is true only if every sensor command that was actually sent succeeded. For
      // example, if only sensor 3's NEXT is flagged and that command fails, bSomeFailure is true
      // and this stores false, while bCoordinatorStillConnected stays true.
      _bMethodSuccessful = !(bSomeFailure);

    } // END private static void Restore_Original_NEXT_and_PREV (...)


  } // END public static partial class SerialPortMethods


}// END namespace TorlaLin.Sensor
