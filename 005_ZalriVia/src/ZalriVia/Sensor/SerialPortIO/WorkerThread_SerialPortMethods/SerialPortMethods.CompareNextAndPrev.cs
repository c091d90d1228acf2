/*
 * Checks whether a sensor's EEPROM holds an expected serial number or byte value, by reading one
 * register at a time with command Seven and comparing each returned byte. All three methods use
 * the same shared static state: SendCommand fills the ReadCommandReturn buffer and sets
 * bCommandSuccessful. Each method reports its outcome through the ref flag bMethodSuccessful
 * instead of a return value. Reads within one try go from the highest register down and stop at
 * the first mismatch or failed command. A short sleep separates consecutive commands, and the last
 * method adds a second round of tries and can write a log entry.
 */
using System.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods {
  internal static partial class SerialPortMethods {

    #region Read and compare methods
    /// <summary>
    /// Reads EEPROM registers 15 down to 8 of the sensor (the serial number of its
    /// NEXT neighbour) with command Seven and compares them with
    /// SNtoCompareWith[7] down to SNtoCompareWith[0].
    /// A mismatch or a failed command starts a new try, at most
    /// iMaxNumberOfTimesToRepeatEEPROMcommands tries.
    /// bMethodSuccessful is set to true when all 8 bytes match.
    /// </summary>
    static private void Read_NEXT_AndCompare(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SNtoCompareWith, ref bool bMethodSuccessful) {
      // The caller's incoming value is discarded, so a true result can only come from a complete
      // match made during this call.
      bMethodSuccessful = false;
      // The try count is iMaxNumberOfTimesToRepeatEEPROMcommands, as in
      // Read_PREV_AndCompare_Last2Bytes. If it is zero or negative, no
      // command is sent and bMethodSuccessful stays false.
      for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) {
        // The fourth argument is the EEPROM register to read, and the offset comes from the
        // caller's input. SendCommand fills the shared ReadCommandReturn buffer through ref,
        // overwriting whatever the previous read left there.
        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 15, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
        // Because of the short-circuit &&, element 1 of the buffer is only compared when the
        // command succeeded, so leftover bytes from an earlier read are never checked. Register r
        // is paired with SNtoCompareWith[r - 8], so register 15 is compared with index 7.
        // SNtoCompareWith needs at least 8 elements, or this first comparison throws.
        if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[7]) {
          //NOTE: 'Thread.Sleep' to allow Coordinator to respond properly.
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          // Same pairing one step down: register 14 with index 6. Each nested level only runs if
          // every higher register already matched.
          bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 14, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[6]) {
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 13, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[5]) {
              System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
              // Register 12 is compared with SNtoCompareWith[4] (12 - 8 = 4).
              bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 12, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
              if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[4]) {
                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 11, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[3]) {
                  System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                  bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 10, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                  if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[2]) {
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 9, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[1]) {
                      System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                      // Register 8 is the last read and pairs with SNtoCompareWith[0], which
                      // completes all 8 bytes.
                      bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 8, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                      if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[0]) {
                        if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare() successful, 'SensorNumber' == 'SNtoCompareWith'"); }
                        bMethodSuccessful = true;
                        // A full successful try makes 8 commands with 7 sleeps between them. With
                        // a sleep time of S ms, that is 7·S ms of waiting, or 8·S ms when this
                        // extra sleep after success is requested.
                        if (bSleepAfterSuccessfulExecution == true) {
                          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                      }
                      else {
                        // Every failing branch sets the flag to false, and the loop then starts
                        // the next try at register 15 again without sleeping first. These messages
                        // only appear when bDEBUG_rNEXT is set.
                        if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
                        bMethodSuccessful = false;
                      }
                    }
                    else {
                      if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
                      bMethodSuccessful = false;
                    }
                  }
                  else {
                    if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
                    bMethodSuccessful = false;
                  }
                }
                else {
                  if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
                  bMethodSuccessful = false;
                }
              }
              else {
                if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
                bMethodSuccessful = false;
              }
            }
            else {
              if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
              bMethodSuccessful = false;
            }
          }
          else {
            if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
            bMethodSuccessful = false;
          }
        }
        else {
          // Reached when the first read fails or register 15 does not match. That try costs only
          // one command.
          if (bDEBUG_rNEXT == true) { System.Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting."); }
          bMethodSuccessful = false;
        }
        // The break is needed as well as being faster: each later try begins by overwriting the
        // flag with false on any mismatch, so continuing after a success could turn a true result
        // back into false.
        if (bMethodSuccessful == true) { break; } //get out of iteration to save time.
      }
    }

    /// <summary>
    /// Reads EEPROM registers 23 down to 16 of the sensor (the serial number of its
    /// PREV neighbour) with command Seven and compares them with
    /// SNtoCompareWith[7] down to SNtoCompareWith[0].
    /// A mismatch or a failed command starts a new try, at most
    /// iMaxNumberOfTimesToRepeatEEPROMcommands tries.
    /// bMethodSuccessful is set to true when all 8 bytes match.
    /// </summary>
    private static void Read_PREV_AndCompare(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SNtoCompareWith, ref bool bMethodSuccessful) {
      // Same structure and sleep pattern as Read_NEXT_AndCompare, but register r is paired with
      // SNtoCompareWith[r - 16], and debug output depends on bDEBUG_rPREV.
      bMethodSuccessful = false;
      // The try count is iMaxNumberOfTimesToRepeatEEPROMcommands.
      for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) {
        // Register 23 is compared with SNtoCompareWith[7]. As before, the byte is only checked
        // when the command succeeded, and the array needs at least 8 elements.
        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
        if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[7]) {
          //NOTE: 'Thread.Sleep' to allow Coordinator to respond properly.
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[6]) {
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 21, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[5]) {
              System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
              // Register 20 is compared with SNtoCompareWith[4] (20 - 16 = 4).
              bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 20, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
              if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[4]) {
                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 19, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[3]) {
                  System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                  bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 18, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                  if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[2]) {
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 17, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[1]) {
                      System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                      // Register 16 pairs with SNtoCompareWith[0], the final byte of the serial
                      // number.
                      bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 16, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                      if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[0]) {
                        if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare() successful, 'SensorNumber' == 'SNtoCompareWith'"); }
                        bMethodSuccessful = true;
                        // Optional trailing sleep, so a command the caller sends next is also
                        // spaced out after the eighth read.
                        if (bSleepAfterSuccessfulExecution == true) {
                          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                      }
                      else {
                        if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
                        bMethodSuccessful = false;
                      }
                    }
                    else {
                      if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
                      bMethodSuccessful = false;
                    }
                  }
                  else {
                    if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
                    bMethodSuccessful = false;
                  }
                }
                else {
                  if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
                  bMethodSuccessful = false;
                }
              }
              else {
                if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
                bMethodSuccessful = false;
              }
            }
            else {
              if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
              bMethodSuccessful = false;
            }
          }
          else {
            if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
            bMethodSuccessful = false;
          }
        }
        else {
          // Reached when the read of register 23 fails or its byte differs. The loop then tries
          // again from register 23 straight away.
          if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); }
          bMethodSuccessful = false;
        }
        // Stops further tries so that a later mismatch cannot reset the true result.
        if (bMethodSuccessful == true) { break; } //get out of iteration to save time.
      }
    }

    /// <summary>
    /// Reads EEPROM registers 23 and 22 of the sensor with command Seven
    /// and compares both with ByteToCompareWith.
    /// Up to iMaxNumberOfTimesToRepeatEEPROMcommands tries are made, and if
    /// none succeeds, a second round of as many tries follows.
    /// If that fails as well, and the sensor log is turned on, the failure is logged.
    /// </summary>
    static private void Read_PREV_AndCompare_Last2Bytes(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte ByteToCompareWith, ref bool bMethodSuccessful) {
      // Both rounds below test this flag, so it must start out false for the second round to run
      // after a failed first round.
      bMethodSuccessful = false;
      #region Try 1
      // Round one: each try reads register 23 and then register 22. Register 22 is only read if
      // register 23 matched.
      for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) {
        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
        // Unlike the other methods, both registers are compared with the same single byte. For
        // example, with ByteToCompareWith 5, reads of 5 and then 7 count as a mismatch and start
        // the next try.
        if (bCommandSuccessful == true && ReadCommandReturn[1] == ByteToCompareWith) {
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true && ReadCommandReturn[1] == ByteToCompareWith) {
            if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Last 2 bytes match 'ByteToCompareWith'"); }
            bMethodSuccessful = true;
            // A successful try waits one sleep between the two reads, plus this one when
            // bSleepAfterSuccessfulExecution is true.
            if (bSleepAfterSuccessfulExecution == true) {
              System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
            }
          }
          else {
            if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); }
            bMethodSuccessful = false;
          }
        }
        else {
          if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); }
          bMethodSuccessful = false;
        }
        // Without this break, a later failing try would overwrite the true result with false.
        if (bMethodSuccessful == true) { break; } //get out of iteration to save time.
      }
      #endregion
      #region Try 2
      // The second round only runs when round one ended without a match. A success in round one
      // skips it, and no log entry is written.
      if (bMethodSuccessful == false) {
        // Together with round one this allows up to twice the configured count. With
        // iMaxNumberOfTimesToRepeatEEPROMcommands at 3, up to 6 tries of the two-register read are
        // made.
        for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) {
          bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true && ReadCommandReturn[1] == ByteToCompareWith) {
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true && ReadCommandReturn[1] == ByteToCompareWith) {
              if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Last 2 bytes match 'ByteToCompareWith'"); }
              bMethodSuccessful = true;
              if (bSleepAfterSuccessfulExecution == true) {
                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
              }
            }
            else {
              if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); }
              bMethodSuccessful = false;
            }
          }
          else {
            if (bDEBUG_rPREV == true) { System.Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); }
            bMethodSuccessful = false;
          }
          if (bMethodSuccessful == true) { break; } //get out of iteration to save time.
        }
        // A log entry is only written when the sensor log is turned on and both rounds failed. If
        // the repeat count is zero or negative, neither loop runs, the flag stays false, and the
        // entry is still written when logging is on.
        if (bCONFIG_TurnONsensorLog == true && bMethodSuccessful == false) {
          // The entry names the sensor through SensorNumber.ToString() and is written through the
          // main menu form's ex object, together with its VersionNumber.
          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_PREV_AndCompare_Last2Bytes(): Read confirmed, but bytes not identical even after 2nd read. SensorNumber = " + SensorNumber.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
        }
      }
      #endregion
    }
    #endregion
  }

}
