/*
 * Walks a chain of up to six sensors over the serial link, starting at sensor 1, and decides
 * whether the chain looks like a normal stream or must be treated as a direct single-sensor link.
 * For each sensor it reaches, it first checks that the sensor's EEPROM is loaded. For every sensor
 * after the first it then has the sensor's PREV address compared with the sensor just left, and it
 * reads the NEXT address bytes to choose which sensor to visit next. The method shares static
 * state with the rest of the partial SerialPortMethods class: every helper call overwrites
 * bCommandSuccessful, and the code reads it straight after each call. Configuration and debug
 * flags only decide what is printed or logged. The verdict goes back through the ref flag
 * bNormalStreamRunning and, unless the check is skipped, through an OK or NotOK status event on
 * the serial port supervisor.
 */
using System;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
  internal static partial class SerialPortMethods
  {
    /// <summary>
    /// Sets bNormalStreamRunning to true when the chain checks out and to false at the first failed
    /// step. Routes accepted from sensor 1 are 1-2-3-4-5, 1-2-4-5, 1-3-4-5 and 1-4-5, each extended
    /// to sensor 6 when sensor six is configured as installed. The flag starts true and every
    /// failure branch clears it, so its final value reflects where the walk stopped. The sender and
    /// workerThreadReadProgress_SensorOne are only forwarded to helpers and events, and the same
    /// progress object is passed whatever sensor number is being checked.
    /// </summary>
    private static void CheckIfDirectSingleSensorLinkIsRunning(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref bool bCoordinatorStillConnected, ref object sender, ref bool bNormalStreamRunning)
    {
      // When iBootupDetector equals 2 and bCONFIG_EnableSensorCheckAtBootup is false, this method
      // makes no sensor calls at all. The chain is assumed normal, no status event fires, and
      // bCoordinatorStillConnected keeps whatever value the caller passed in.
      if (iBootupDetector == 2 && !bCONFIG_EnableSensorCheckAtBootup)
      {
        // The console trace appears if either the check-specific debug flag or the
        // software-settings debug flag is on. Every later trace in this method looks only at
        // bDEBUG_CheckDirect.
        if (bDEBUG_CheckDirect || bDEBUG_SW_Settings)
          System.Console.WriteLine("\nChekIfDirect..(): Bootup && bCONFIG_EnableSensorCheckAtBootup = false, so ASSUMING chain is OK.");
        // Sensor log entries are written to disk through the main menu form only while
        // bCONFIG_TurnONsensorLog is set. Every log write below uses the same guard and passes the
        // form's VersionNumber.
        if (bCONFIG_TurnONsensorLog)
          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): iBootupDetector == 2 && bCONFIG_EnableSensorCheckAtBootup == false so returning true without performing any check.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
        // Reports a normal stream without querying any sensor, so the caller receives the same
        // value it would get from a fully verified chain.
        bNormalStreamRunning = true;
      }
      else
      {
        // Announces the start of the check to listeners before any sensor is queried. Exactly one
        // matching OK or NotOK event is fired at the end of this branch, whichever route the walk
        // takes.
        demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Starts);
        // Both outputs are preset to true. bCoordinatorStillConnected is not touched again in this
        // method. The walk below only clears bNormalStreamRunning on failure or sets it true again
        // at a successful end, so a new failure branch must clear it explicitly or the chain will
        // be reported as normal.
        bCoordinatorStillConnected = true;
        bNormalStreamRunning = true;
        // One fresh two-byte buffer is made for each sensor whose NEXT bytes may be read. No NEXT
        // bytes are ever read from sensor six, so it has no buffer. Because the buffers are new on
        // every call, nothing from an earlier check is carried over.
        byte[] SN_NEXT_sensor1 = new byte[2];
        byte[] SN_NEXT_sensor2 = new byte[2];
        byte[] SN_NEXT_sensor3 = new byte[2];
        byte[] SN_NEXT_sensor4 = new byte[2];
        byte[] SN_NEXT_sensor5 = new byte[2];
        // Step one confirms that sensor 1 has its EEPROM loaded. The result arrives in the shared
        // static bCommandSuccessful, which the next line reads before any other call can overwrite
        // it.
        SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
        if (bCommandSuccessful)
        {
          // Console traces and log entries like this one only record progress. They never change
          // the verdict, so turning the flags off leaves the result the same.
          if (bDEBUG_CheckDirect)
            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 EEPROM loaded.");
          if (bCONFIG_TurnONsensorLog)
            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
          // Reads sensor 1's two NEXT bytes into SN_NEXT_sensor1. bCommandSuccessful now reports
          // whether the read worked, and the final else of this block treats a failed read as a
          // dead sensor 1.
          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.One, ref SN_NEXT_sensor1, ref bCommandSuccessful);
          if (bCommandSuccessful)
          {
            // Both bytes must hold the same sensor number for the address to count. For example,
            // {2,2} follows the 1-2 route, and {3,3} and {4,4} are tested in the else-if branches
            // further down. A mixed pair such as {2,3} matches none of them and ends in the
            // illegal-address branch.
            if ((int) SN_NEXT_sensor1[0] == 2 && (int) SN_NEXT_sensor1[1] == 2)
            {
              if (bDEBUG_CheckDirect)
                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x02");
              if (bCONFIG_TurnONsensorLog)
                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#1 = 0x02.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
              // Sensor 2 is next in line, so its EEPROM must be loaded before its own addresses
              // are trusted. The same progress object is forwarded here as for sensor 1.
              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Two, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
              if (bCommandSuccessful)
              {
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#2 EEPROM loaded.");
                if (bCONFIG_TurnONsensorLog)
                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#2 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                // Asks the helper to compare sensor 2's PREV bytes with 1, the sensor just left.
                // This method treats any false result in bCommandSuccessful as a broken back-link
                // and does not ask why it was false.
                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Two, (byte) 1, ref bCommandSuccessful);
                if (!bCommandSuccessful)
                {
                  // A back-link mismatch ends the walk as not normal, the same verdict given for
                  // dead sensors, unloaded EEPROMs and illegal addresses. Nothing further along
                  // the chain is queried.
                  bNormalStreamRunning = false;
                  if (bDEBUG_CheckDirect)
                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#2 != 0x01 => NOT normal stream.");
                  if (bCONFIG_TurnONsensorLog)
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#2 != 0x01 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                }
                else
                {
                  // Sensor 2 may point to either 3 or 4. The two accepted values are tested in
                  // turn against SN_NEXT_sensor2.
                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Two, ref SN_NEXT_sensor2, ref bCommandSuccessful);
                  if (bCommandSuccessful)
                  {
                    // {3,3} continues along the full route through sensor 3. {4,4} is handled by
                    // the else-if after this branch, which skips sensor 3 entirely.
                    if ((int) SN_NEXT_sensor2[0] == 3 && (int) SN_NEXT_sensor2[1] == 3)
                    {
                      if (bDEBUG_CheckDirect)
                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#2 = 0x03.");
                      if (bCONFIG_TurnONsensorLog)
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#2 = 0x03.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                      // Sensor 3 must have its EEPROM loaded before its PREV and NEXT addresses
                      // are read.
                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                      if (bCommandSuccessful)
                      {
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM loaded.");
                        if (bCONFIG_TurnONsensorLog)
                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        // On the 1-2-3 route sensor 3 must point back to 2. On the 1-3 route
                        // further down, the value it is compared with is 1 instead.
                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Three, (byte) 2, ref bCommandSuccessful);
                        if (!bCommandSuccessful)
                        {
                          bNormalStreamRunning = false;
                          if (bDEBUG_CheckDirect)
                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#3 != 0x02 => NOT normal stream");
                          if (bCONFIG_TurnONsensorLog)
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#3 != 0x02 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        }
                        else
                        {
                          // Sensor 3 has only one accepted NEXT value, {4,4}, on every route, so
                          // sensor 3 can never skip ahead to 5.
                          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Three, ref SN_NEXT_sensor3, ref bCommandSuccessful);
                          if (bCommandSuccessful)
                          {
                            if ((int) SN_NEXT_sensor3[0] == 4 && (int) SN_NEXT_sensor3[1] == 4)
                            {
                              // Sensor 4 is checked next. From here every route runs through the
                              // same 4-5-(6) tail and differs only in the PREV value expected of
                              // sensor 4.
                              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                              if (bCommandSuccessful)
                              {
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                                if (bCONFIG_TurnONsensorLog)
                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                // Sensor 4's PREV must be 3 here because it was reached from
                                // sensor 3. The 1-2-4 route expects 2 and the 1-4 route expects 1.
                                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, (byte) 3, ref bCommandSuccessful);
                                if (!bCommandSuccessful)
                                {
                                  bNormalStreamRunning = false;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x03 => NOT normal stream");
                                  if (bCONFIG_TurnONsensorLog)
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#4 != 0x03 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                                else
                                {
                                  // Sensor 4 may only point to 5, and no route skips sensor 5.
                                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);
                                  if (bCommandSuccessful)
                                  {
                                    if ((int) SN_NEXT_sensor4[0] == 5 && (int) SN_NEXT_sensor4[1] == 5)
                                    {
                                      // Every accepted route includes sensor 5, so its EEPROM
                                      // check is never optional.
                                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                      if (bCommandSuccessful)
                                      {
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                        if (bCONFIG_TurnONsensorLog)
                                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        // Sensor 5's PREV is compared with 4 on every route,
                                        // because sensor 4 is the only sensor accepted as pointing
                                        // to it.
                                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, (byte) 4, ref bCommandSuccessful);
                                        if (!bCommandSuccessful)
                                        {
                                          // A sensor 5 that does not point back to 4 makes the
                                          // whole chain not normal, even though sensors 1 to 4
                                          // have already passed.
                                          bNormalStreamRunning = false;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                          if (bCONFIG_TurnONsensorLog)
                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#5 != 0x04 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        }
                                        else if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                        {
                                          // Reached only when GetSensorSixIs is something other
                                          // than NOT_INSTALLED_SO_EXIT. In that case sensor 5 must
                                          // link on to a working sensor 6. Otherwise the final
                                          // else of this block judges the chain complete at sensor
                                          // 5.
                                          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);
                                          if (bCommandSuccessful)
                                          {
                                            // {6,6} is the only NEXT value accepted from sensor 5
                                            // when a sixth sensor is expected.
                                            if ((int) SN_NEXT_sensor5[0] == 6 && (int) SN_NEXT_sensor5[1] == 6)
                                            {
                                              // Sensor 6 is the last sensor checked. Only its
                                              // EEPROM and PREV address are inspected, never a
                                              // NEXT address.
                                              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                              if (bCommandSuccessful)
                                              {
                                                if (bDEBUG_CheckDirect)
                                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                                if (bCONFIG_TurnONsensorLog)
                                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                                // Sensor 6 must point back to 5, the only sensor
                                                // that can lead to it.
                                                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Six, (byte) 5, ref bCommandSuccessful);
                                                if (!bCommandSuccessful)
                                                {
                                                  // A wrong back-link at the very last sensor still
                                                  // rejects the whole chain.
                                                  bNormalStreamRunning = false;
                                                  if (bDEBUG_CheckDirect)
                                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                                  if (bCONFIG_TurnONsensorLog)
                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#6 != 0x05 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                                }
                                                else
                                                {
                                                  // The full route to sensor 6 checks out. The flag is
                                                  // set true again explicitly, although nothing
                                                  // cleared it on the way here.
                                                  bNormalStreamRunning = true;
                                                  if (bDEBUG_CheckDirect)
                                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                                  if (bCONFIG_TurnONsensorLog)
                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                                }
                                              }
                                              else
                                              {
                                                // Sensor 6 was expected but failed its EEPROM check,
                                                // so the chain is treated as a direct link rather
                                                // than accepted as a five-sensor chain.
                                                if (bDEBUG_CheckDirect)
                                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                if (bCONFIG_TurnONsensorLog)
                                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                                bNormalStreamRunning = false;
                                              }
                                            }
                                            else
                                            {
                                              // Sensor 5 answered, but its NEXT bytes were not
                                              // {6,6} although a sixth sensor is configured. A
                                              // wrong forward link counts as not normal.
                                              bNormalStreamRunning = false;
                                              if (bDEBUG_CheckDirect)
                                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                              if (bCONFIG_TurnONsensorLog)
                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                            }
                                          }
                                          else
                                          {
                                            // bCommandSuccessful was false after reading sensor
                                            // 5's NEXT bytes, which this method reports as a dead
                                            // sensor 5.
                                            bNormalStreamRunning = false;
                                            if (bDEBUG_CheckDirect)
                                              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 is dead. Assmuing the worst, namely a direct link");
                                            if (bCONFIG_TurnONsensorLog)
                                              demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                          }
                                        }
                                        else
                                        {
                                          // With sensor six configured as NOT_INSTALLED_SO_EXIT,
                                          // the walk stops after sensor 5's back-link, and sensor
                                          // 5's NEXT bytes are never read or compared.
                                          bNormalStreamRunning = true;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                          if (bCONFIG_TurnONsensorLog)
                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 not installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        }
                                      }
                                      else
                                      {
                                        // Sensor 4 pointed to 5, but sensor 5's EEPROM check
                                        // failed.
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                        if (bCONFIG_TurnONsensorLog)
                                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        bNormalStreamRunning = false;
                                      }
                                    }
                                    else
                                    {
                                      // Sensor 4 answered, but its NEXT bytes were not {5,5}. Both
                                      // raw bytes are printed and logged so the bad address can be
                                      // inspected.
                                      bNormalStreamRunning = false;
                                      if (bDEBUG_CheckDirect)
                                      {
                                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                        // The {0:X} placeholder prints the byte in hexadecimal, so
                                        // a value of 10 shows as A. The log line below uses
                                        // decimal ToString, so the same byte appears there as 10.
                                        System.Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", (object) SN_NEXT_sensor4[0]);
                                        System.Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", (object) SN_NEXT_sensor4[1]);
                                      }
                                      // The log entry appends both bytes in decimal, in the same
                                      // order as the console lines above.
                                      if (bCONFIG_TurnONsensorLog)
                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                    }
                                  }
                                  else
                                  {
                                    // Reading sensor 4's NEXT bytes failed, so sensor 4 is
                                    // reported dead.
                                    bNormalStreamRunning = false;
                                    if (bDEBUG_CheckDirect)
                                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 is dead. Assmuing the worst, namely a direct link");
                                    if (bCONFIG_TurnONsensorLog)
                                      demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                  }
                                }
                              }
                              else
                              {
                                // Sensor 3 pointed to 4, but sensor 4's EEPROM check failed.
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                if (bCONFIG_TurnONsensorLog)
                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                bNormalStreamRunning = false;
                              }
                            }
                            else
                            {
                              // Sensor 3's NEXT bytes were read but were not {4,4}.
                              bNormalStreamRunning = false;
                              if (bDEBUG_CheckDirect)
                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link");
                              if (bCONFIG_TurnONsensorLog)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                          }
                          else
                          {
                            // The read of sensor 3's NEXT bytes failed, so sensor 3 is reported
                            // dead.
                            bNormalStreamRunning = false;
                            if (bDEBUG_CheckDirect)
                              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 is dead. Assmuing the worst, namely a direct link");
                            if (bCONFIG_TurnONsensorLog)
                              demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                          }
                        }
                      }
                      else
                      {
                        // Sensor 2 pointed to 3, but sensor 3's EEPROM check failed.
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                        if (bCONFIG_TurnONsensorLog)
                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        bNormalStreamRunning = false;
                      }
                    }
                    else if ((int) SN_NEXT_sensor2[0] == 4 && (int) SN_NEXT_sensor2[1] == 4)
                    {
                      // Route 1-2-4: sensor 2 skips sensor 3, which is never queried on this
                      // route, and SN_NEXT_sensor3 stays unused.
                      if (bDEBUG_CheckDirect)
                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#2 = 0x04");
                      if (bCONFIG_TurnONsensorLog)
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#2 = 0x04.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                      // Sensor 4 is reached straight from sensor 2, so its EEPROM is checked next.
                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                      if (bCommandSuccessful)
                      {
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                        if (bCONFIG_TurnONsensorLog)
                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        // On the 1-2-4 route sensor 4 must point back to 2, not 3, because sensor
                        // 3 was skipped.
                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, (byte) 2, ref bCommandSuccessful);
                        if (!bCommandSuccessful)
                        {
                          bNormalStreamRunning = false;
                          if (bDEBUG_CheckDirect)
                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x02 => NOT normal stream");
                          if (bCONFIG_TurnONsensorLog)
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#4 != 0x02 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        }
                        else
                        {
                          // From here the 1-2-4 route repeats the shared tail: sensor 4 must point
                          // to 5, sensor 5 must point back to 4, and sensor 6 is checked only when
                          // configured.
                          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);
                          if (bCommandSuccessful)
                          {
                            // Again {5,5} is the only NEXT pair accepted from sensor 4. Any other
                            // pair falls to the illegal-address branch below.
                            if ((int) SN_NEXT_sensor4[0] == 5 && (int) SN_NEXT_sensor4[1] == 5)
                            {
                              if (bDEBUG_CheckDirect)
                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#4 = 0x05");
                              if (bCONFIG_TurnONsensorLog)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#4 = 0x05.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                              // Sensor 5's EEPROM is checked only after the forward link from
                              // sensor 4 has been confirmed.
                              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                              if (bCommandSuccessful)
                              {
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                if (bCONFIG_TurnONsensorLog)
                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                // Sensor 5 must name 4 as its PREV on this route too.
                                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, (byte) 4, ref bCommandSuccessful);
                                if (!bCommandSuccessful)
                                {
                                  // The back-link from sensor 5 failed, so the 1-2-4 route ends as
                                  // not normal.
                                  bNormalStreamRunning = false;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                  if (bCONFIG_TurnONsensorLog)
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#5 != 0x04 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                                else if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                  // Reached only when sensor six is configured. Otherwise the
                                  // final else of this block accepts the chain at sensor 5.
                                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);
                                  if (bCommandSuccessful)
                                  {
                                    // Sensor 5 must address sensor 6 as {6,6} before sensor 6 is
                                    // queried at all.
                                    if ((int) SN_NEXT_sensor5[0] == 6 && (int) SN_NEXT_sensor5[1] == 6)
                                    {
                                      // Sensor 6 must have a loaded EEPROM and then point back to
                                      // 5.
                                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                      if (bCommandSuccessful)
                                      {
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                        if (bCONFIG_TurnONsensorLog)
                                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Six, (byte) 5, ref bCommandSuccessful);
                                        if (!bCommandSuccessful)
                                        {
                                          bNormalStreamRunning = false;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                          if (bCONFIG_TurnONsensorLog)
                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#6 != 0x05 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        }
                                        else
                                        {
                                          // End of the 1-2-4-5-6 route. The chain is reported
                                          // normal.
                                          bNormalStreamRunning = true;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                          if (bCONFIG_TurnONsensorLog)
                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        }
                                      }
                                      else
                                      {
                                        // Sensor 6 was expected but failed its EEPROM check.
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                        if (bCONFIG_TurnONsensorLog)
                                          demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                        bNormalStreamRunning = false;
                                      }
                                    }
                                    else
                                    {
                                      // Sensor 5's NEXT bytes were not {6,6} while sensor six is
                                      // configured.
                                      bNormalStreamRunning = false;
                                      if (bDEBUG_CheckDirect)
                                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                      if (bCONFIG_TurnONsensorLog)
                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                    }
                                  }
                                  else
                                  {
                                    // The read of sensor 5's NEXT bytes failed on this route.
                                    bNormalStreamRunning = false;
                                    if (bDEBUG_CheckDirect)
                                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 is dead. Assmuing the worst, namely a direct link");
                                    if (bCONFIG_TurnONsensorLog)
                                      demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                  }
                                }
                                else
                                {
                                  // The 1-2-4-5 route with no sixth sensor configured is accepted
                                  // as normal.
                                  bNormalStreamRunning = true;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                  if (bCONFIG_TurnONsensorLog)
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 not installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                              }
                              else
                              {
                                // The debug output here also prints element 2 of the shared static
                                // ReadCommandReturn and the current bCommandSuccessful.
                                // bCommandSuccessful is always false in this branch, because the
                                // sensor 5 EEPROM check just failed.
                                if (bDEBUG_CheckDirect)
                                {
                                  System.Console.WriteLine("CheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                  System.Console.WriteLine("ReadCommandReturn[2] {0:X} = ", (object) SerialPortMethods.ReadCommandReturn[2]);
                                  System.Console.WriteLine("bCommandSuccessful = " + bCommandSuccessful.ToString());
                                }
                                if (bCONFIG_TurnONsensorLog)
                                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                bNormalStreamRunning = false;
                              }
                            }
                            else
                            {
                              // Sensor 4 on the 1-2-4 route answered with NEXT bytes other than
                              // {5,5}. As on the other routes, the raw bytes are printed in
                              // hexadecimal and logged in decimal.
                              bNormalStreamRunning = false;
                              if (bDEBUG_CheckDirect)
                              {
                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                System.Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", (object) SN_NEXT_sensor4[0]);
                                System.Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", (object) SN_NEXT_sensor4[1]);
                              }
                              if (bCONFIG_TurnONsensorLog)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                          }
                          else
                          {
                            // Reading sensor 4's NEXT bytes failed on the 1-2-4 route. Only a
                            // console trace is written here, with no sensor log entry.
                            bNormalStreamRunning = false;
                            if (bDEBUG_CheckDirect)
                              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#4 is dead. Assmuing the worst, namely a direct link");
                          }
                        }
                      }
                      else
                      {
                        // Sensor 2 pointed to 4, but sensor 4's EEPROM check failed. This is also
                        // a console trace only.
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                        bNormalStreamRunning = false;
                      }
                    }
                    else
                    {
                      // Sensor 2's NEXT bytes were neither {3,3} nor {4,4}, so no route continues
                      // from sensor 2.
                      bNormalStreamRunning = false;
                      if (bDEBUG_CheckDirect)
                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#2. Assume the worst, namely a direct link");
                    }
                  }
                  else
                  {
                    // Reading sensor 2's NEXT bytes failed, so sensor 2 is reported dead.
                    bNormalStreamRunning = false;
                    if (bDEBUG_CheckDirect)
                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#2 is dead. Assmuing the worst, namely a direct link");
                  }
                }
              }
              else
              {
                // Sensor 1 pointed to 2, but sensor 2's EEPROM check failed.
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#2 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                bNormalStreamRunning = false;
              }
            }
            else if ((int) SN_NEXT_sensor1[0] == 3 && (int) SN_NEXT_sensor1[1] == 3)
            {
              // Route 1-3: sensor 1 skips sensor 2, which is never queried. On this route only the
              // illegal NEXT address of sensor 4 is written to the sensor log. Every other step
              // writes console traces only.
              if (bDEBUG_CheckDirect)
                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x03");
              // Sensor 3 is checked directly after sensor 1.
              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
              if (bCommandSuccessful)
              {
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM loaded.");
                // Sensor 3 must point back to 1 here because it was reached from sensor 1.
                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Three, (byte) 1, ref bCommandSuccessful);
                if (!bCommandSuccessful)
                {
                  bNormalStreamRunning = false;
                  if (bDEBUG_CheckDirect)
                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#3 != 0x01 => NOT normal stream");
                }
                else
                {
                  // As on the 1-2-3 route, sensor 3 may only point to 4.
                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Three, ref SN_NEXT_sensor3, ref bCommandSuccessful);
                  if (bCommandSuccessful)
                  {
                    if ((int) SN_NEXT_sensor3[0] == 4 && (int) SN_NEXT_sensor3[1] == 4)
                    {
                      // Sensor 4's EEPROM check, after which this route follows the same 4-5-(6)
                      // tail as the others.
                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                      if (bCommandSuccessful)
                      {
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                        // Sensor 4 must point back to 3, the sensor it was reached from.
                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, (byte) 3, ref bCommandSuccessful);
                        if (!bCommandSuccessful)
                        {
                          bNormalStreamRunning = false;
                          if (bDEBUG_CheckDirect)
                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x03 => NOT normal stream");
                        }
                        else
                        {
                          // Sensor 4's NEXT bytes must be {5,5}.
                          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);
                          if (bCommandSuccessful)
                          {
                            if ((int) SN_NEXT_sensor4[0] == 5 && (int) SN_NEXT_sensor4[1] == 5)
                            {
                              // Sensor 5's EEPROM check on the 1-3 route.
                              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                              if (bCommandSuccessful)
                              {
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                // Sensor 5 must point back to 4.
                                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, (byte) 4, ref bCommandSuccessful);
                                if (!bCommandSuccessful)
                                {
                                  bNormalStreamRunning = false;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                }
                                else if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                  // Reached only when sensor six is configured. Otherwise the
                                  // final else of this block accepts the chain ending at sensor 5.
                                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);
                                  if (bCommandSuccessful)
                                  {
                                    if ((int) SN_NEXT_sensor5[0] == 6 && (int) SN_NEXT_sensor5[1] == 6)
                                    {
                                      // Sensor 5 pointed to 6, so sensor 6 must have its EEPROM
                                      // loaded and then point back to 5.
                                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                      if (bCommandSuccessful)
                                      {
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Six, (byte) 5, ref bCommandSuccessful);
                                        if (!bCommandSuccessful)
                                        {
                                          bNormalStreamRunning = false;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                        }
                                        else
                                        {
                                          // End of the 1-3-4-5-6 route. The chain is reported
                                          // normal.
                                          bNormalStreamRunning = true;
                                          if (bDEBUG_CheckDirect)
                                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                        }
                                      }
                                      else
                                      {
                                        // Sensor 6 was expected but failed its EEPROM check.
                                        if (bDEBUG_CheckDirect)
                                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                        bNormalStreamRunning = false;
                                      }
                                    }
                                    else
                                    {
                                      // Sensor 5's NEXT bytes were not {6,6}.
                                      bNormalStreamRunning = false;
                                      if (bDEBUG_CheckDirect)
                                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                    }
                                  }
                                  else
                                  {
                                    // The read of sensor 5's NEXT bytes failed.
                                    bNormalStreamRunning = false;
                                    if (bDEBUG_CheckDirect)
                                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#5 is dead. Assmuing the worst, namely a direct link");
                                  }
                                }
                                else
                                {
                                  // The 1-3-4-5 route with no sixth sensor configured is accepted
                                  // as normal.
                                  bNormalStreamRunning = true;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                }
                              }
                              else
                              {
                                // Sensor 5's EEPROM check failed on the 1-3 route.
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                bNormalStreamRunning = false;
                              }
                            }
                            else
                            {
                              // Sensor 4 pointed somewhere other than 5. This is the one failure
                              // on the 1-3 route that also goes to the sensor log, with both
                              // bytes.
                              bNormalStreamRunning = false;
                              if (bDEBUG_CheckDirect)
                              {
                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                System.Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", (object) SN_NEXT_sensor4[0]);
                                System.Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", (object) SN_NEXT_sensor4[1]);
                              }
                              if (bCONFIG_TurnONsensorLog)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                          }
                          else
                          {
                            // The read of sensor 4's NEXT bytes failed on the 1-3 route.
                            bNormalStreamRunning = false;
                            if (bDEBUG_CheckDirect)
                              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#4 is dead. Assmuing the worst, namely a direct link");
                          }
                        }
                      }
                      else
                      {
                        // Sensor 3 pointed to 4, but sensor 4's EEPROM check failed.
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                        bNormalStreamRunning = false;
                      }
                    }
                    else
                    {
                      // Sensor 3's NEXT bytes were not {4,4}.
                      bNormalStreamRunning = false;
                      if (bDEBUG_CheckDirect)
                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link");
                    }
                  }
                  else
                  {
                    // The read of sensor 3's NEXT bytes failed.
                    bNormalStreamRunning = false;
                    if (bDEBUG_CheckDirect)
                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#3 is dead. Assmuing the worst, namely a direct link");
                  }
                }
              }
              else
              {
                // Sensor 1 pointed to 3, but sensor 3's EEPROM check failed.
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                bNormalStreamRunning = false;
              }
            }
            else if ((int) SN_NEXT_sensor1[0] == 4 && (int) SN_NEXT_sensor1[1] == 4)
            {
              // Route 1-4: sensor 1 skips both 2 and 3, which are never queried, so sensor 4 must
              // point back to 1.
              if (bDEBUG_CheckDirect)
                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x04");
              // Sensor 4's EEPROM is checked straight after sensor 1.
              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
              if (bCommandSuccessful)
              {
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                // Sensor 4's PREV is compared with 1 on this route.
                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, (byte) 1, ref bCommandSuccessful);
                if (!bCommandSuccessful)
                {
                  bNormalStreamRunning = false;
                  if (bDEBUG_CheckDirect)
                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x01 => NOT normal stream");
                }
                else
                {
                  // From sensor 4 onwards the checks are the same as on the other routes: NEXT
                  // {5,5}, PREV 4, then optionally sensor 6.
                  SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);
                  if (bCommandSuccessful)
                  {
                    if ((int) SN_NEXT_sensor4[0] == 5 && (int) SN_NEXT_sensor4[1] == 5)
                    {
                      // Sensor 5's EEPROM check on the 1-4 route.
                      SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                      if (bCommandSuccessful)
                      {
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                        // Sensor 5 must point back to 4.
                        SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, (byte) 4, ref bCommandSuccessful);
                        if (!bCommandSuccessful)
                        {
                          bNormalStreamRunning = false;
                          if (bDEBUG_CheckDirect)
                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                        }
                        else if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                          // Reached only when sensor six is configured as installed.
                          SerialPortMethods.Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);
                          if (bCommandSuccessful)
                          {
                            if ((int) SN_NEXT_sensor5[0] == 6 && (int) SN_NEXT_sensor5[1] == 6)
                            {
                              // Sensor 5 pointed to 6, so sensor 6 is checked for a loaded EEPROM
                              // and a back-link to 5.
                              SerialPortMethods.CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                              if (bCommandSuccessful)
                              {
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                SerialPortMethods.Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.Six, (byte) 5, ref bCommandSuccessful);
                                if (!bCommandSuccessful)
                                {
                                  bNormalStreamRunning = false;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                }
                                else
                                {
                                  // End of the 1-4-5-6 route. The chain is reported normal.
                                  bNormalStreamRunning = true;
                                  if (bDEBUG_CheckDirect)
                                    System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                }
                              }
                              else
                              {
                                // Sensor 6 was expected but failed its EEPROM check.
                                if (bDEBUG_CheckDirect)
                                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                bNormalStreamRunning = false;
                              }
                            }
                            else
                            {
                              // Sensor 5's NEXT bytes were not {6,6}.
                              bNormalStreamRunning = false;
                              if (bDEBUG_CheckDirect)
                                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                            }
                          }
                          else
                          {
                            // The read of sensor 5's NEXT bytes failed.
                            bNormalStreamRunning = false;
                            if (bDEBUG_CheckDirect)
                              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#5 is dead. Assmuing the worst, namely a direct link");
                          }
                        }
                        else
                        {
                          // The 1-4-5 route with no sixth sensor configured is accepted as normal.
                          bNormalStreamRunning = true;
                          if (bDEBUG_CheckDirect)
                            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                        }
                      }
                      else
                      {
                        // Sensor 5's EEPROM check failed on the 1-4 route.
                        if (bDEBUG_CheckDirect)
                          System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                        bNormalStreamRunning = false;
                      }
                    }
                    else
                    {
                      // Sensor 4 on the 1-4 route answered with NEXT bytes other than {5,5}. The
                      // raw bytes are printed in hexadecimal and logged in decimal.
                      bNormalStreamRunning = false;
                      if (bDEBUG_CheckDirect)
                      {
                        System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                        System.Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", (object) SN_NEXT_sensor4[0]);
                        System.Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", (object) SN_NEXT_sensor4[1]);
                      }
                      if (bCONFIG_TurnONsensorLog)
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                    }
                  }
                  else
                  {
                    // The read of sensor 4's NEXT bytes failed. This route writes the failure to
                    // the sensor log as well.
                    bNormalStreamRunning = false;
                    if (bDEBUG_CheckDirect)
                      System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 is dead. Assmuing the worst, namely a direct link");
                    if (bCONFIG_TurnONsensorLog)
                      demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 is dead. Assmuing the worst, namely a direct link", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                  }
                }
              }
              else
              {
                // Sensor 1 pointed to 4, but sensor 4's EEPROM check failed.
                if (bDEBUG_CheckDirect)
                  System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                if (bCONFIG_TurnONsensorLog)
                  demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                bNormalStreamRunning = false;
              }
            }
            else
            {
              // Sensor 1's NEXT bytes were not {2,2}, {3,3} or {4,4}. With no other accepted
              // starting link, the walk ends here.
              bNormalStreamRunning = false;
              if (bDEBUG_CheckDirect)
                System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#1. Assume the worst, namely a direct link");
              if (bCONFIG_TurnONsensorLog)
                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#1. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
            }
          }
          else
          {
            // Reading sensor 1's NEXT bytes failed, so the first sensor is reported dead and
            // nothing else is queried.
            bNormalStreamRunning = false;
            if (bDEBUG_CheckDirect)
              System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 is dead. Assmuing the worst, namely a direct link");
            if (bCONFIG_TurnONsensorLog)
              demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
          }
        }
        else
        {
          // Sensor 1's EEPROM check failed, so the walk never reaches any NEXT or PREV address.
          if (bDEBUG_CheckDirect)
            System.Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 EEPROM NOT loaded. Assume the worst, namely a direct link.");
          if (bCONFIG_TurnONsensorLog)
            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
          bNormalStreamRunning = false;
        }
        // Turns the final flag into the closing status event that pairs with the
        // ChekIfDirect_Starts event fired at the top of this branch. The skip branch at the top
        // fires neither event.
        if (bNormalStreamRunning)
          demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Result_OK);
        else
          demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Result_NotOK);
      }
    }
  }
}
