/*
 * Opens the serial link to the sensor coordinator, synchronizes with it and reads its identity and
 * settings; it can also close the link and build the fixed register-request frames used for
 * individual sensors. TryToOpenPortAndSynchCoordinator runs in a fixed order. It synchronizes
 * first, opening the port if needed. It then reads the firmware to choose EEPROM and reset delays,
 * reads the serial number and compares it with the copy on disk, and rebuilds the six-slot sensor
 * chain. Last, it checks the coordinator EEPROM and reads the radio channel. Results go to static
 * fields shared across the partial class, such as bCoordinatorSynchronized, FW_Sensor0,
 * SN_Coordinator, RF_Coordinator and the two sleep times, and to the ref parameters.
 * ComputeCoordinatorGetRegMessages fills the GetRegMessage_* fields, each a six-byte frame ending
 * in a HashCRC8 checksum.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO.Ports;
using ZalriVia.Sensor.SerialPortIO;


namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Opens the serial port if needed and synchronizes the coordinator. On success it reads
        /// the coordinator's firmware, serial number and radio channel, and refreshes the sensor
        /// chain in demandAllSensorData_Input. The outcome goes to bMethodSuccessful. Any failure,
        /// including an exception, raises CoordinatorStatus.NotYetOpened to coordinatorStatusEvent
        /// subscribers.
        /// </summary>
        private static void TryToOpenPortAndSynchCoordinator(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref Boolean bMethodSuccessful)
        {
            // 141211 - Necessary to wait a bit before trying anything??
            System.Threading.Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

            // Single success flag for the whole method: it becomes true only after synchronization
            // succeeds and the coordinator serial number is then read, and it is copied into
            // bMethodSuccessful near the end.
            bool serialChannelOpenSuccess = false;
            // Result of comparing the coordinator serial number with the one stored on disk; it is
            // forced back to false before the check that uses it further down.
            bool _NewCoordinatorInserted = false;

            // All work sits inside the try, so an exception from the port, a read or the disk
            // access goes to the catch below; on that path GetReadProgressArgs is not called for
            // the supervisor.
            try
            {
                // 140109 // 150604
                workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo = enumNewCoordinator_UserDecidedTo.EXIT_DO_NOTHING;


                // Port already open: synchronization is tried exactly once, with no reopen and no
                // retry loop.
                if (_serialPort.IsOpen)
                {
                    // 141209 __________________________  
                    if (bDEBUG_TryToOpen)
                    {
                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():  Serial port is already open.");
                    }


                    // The result is kept in the shared bCoordinatorSynchronized field as well as
                    // deciding the local success flag.
                    bCoordinatorSynchronized = SynchronizeCoordinator( ref workerThreadReadProgress_SensorOne );


                    // 141209 ______________________________                     
                    if (bCoordinatorSynchronized)
                    {
                        if (bDEBUG_TryToOpen)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():  Coordinator successfully synchronized.");
                        }



                        serialChannelOpenSuccess = true;
                    }
                    else
                    {
                        // 141209 _____________________________ 
                        if (bDEBUG_TryToOpen)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():  Failed to synchronize Coordinator.");
                        }


                        serialChannelOpenSuccess = false;
                    }
                }
                else
                {
                    // Closed port: up to iSleepTimeInMSToAwaitMessageReplyFromCoordinator
                    // attempts, each opening the port, waiting and then trying to synchronize,
                    // stopping at the first success; e.g. with three attempts where the port stays
                    // closed, then opens but sync fails, then syncs, the loop breaks on the third.
                    // If the count is zero or every attempt fails, serialChannelOpenSuccess stays
                    // false.
                    for (Int32 i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        OpenSerialPort();


                        // - - - Needed? - - - 
                        System.Threading.Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

                        // When OpenSerialPort leaves the port closed, synchronization is skipped
                        // for this attempt and the next pass tries to open the port again.
                        if (_serialPort.IsOpen)
                        {
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                            if (bCoordinatorSynchronized)
                            {
                                if (bDEBUG_TryToOpen)
                                {
                                    Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():  Port was not open, but is now open and Coordinator successfully synchronized.");
                                }


                                serialChannelOpenSuccess = true;

                                break;
                            }
                            else
                            {
                                serialChannelOpenSuccess = false;
                            }
                        }
                    }
                }


                // Only a synchronized coordinator gets here; from this point the final outcome
                // also depends on the serial number read further down.
                if (serialChannelOpenSuccess)
                {
                    // 141211 - Since this method is now only called from 'UpdateCoordinatorDIAG_RH_Panel_BackGroundWorker()',
                    //          we must FOR SURE get connection established...
                    // 150604 ____________________________________
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = true;


                    // Only used to set values of 'Class Variables' __________ 
                    bCommandSuccessful = Read_FIRMWARE_version( SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref FW_Sensor0 );

                    // 141211 - Necessary to know the firmware versions of attached sensors before reading calibration data?
                    if (bCommandSuccessful)
                    {
                        // Firmware versions 1 and 2 get 160 ms between EEPROM commands and RESET
                        // writes; any other version gets 250 ms, e.g. version 3 gives 250.
                        if (FW_Sensor0 == 2 || FW_Sensor0 == 1)
                        {
                            iSleepTimeInMSBetweenEEPROMcommands = 160;
                            iSleepTimeInMSBetweenWritingRESET = 160;
                        }
                        else
                        {
                            iSleepTimeInMSBetweenEEPROMcommands = 250;
                            iSleepTimeInMSBetweenWritingRESET = 250;
                        }

                    }
                    else
                    {
                        // A failed firmware read does not abort the connection; it just falls back
                        // to the longer 250 ms delays.
                        iSleepTimeInMSBetweenEEPROMcommands = 250;
                        iSleepTimeInMSBetweenWritingRESET = 250;
                    }


                    // Read_SN reports through the shared bCommandSuccessful flag, overwriting the
                    // firmware result, and only its outcome decides whether the coordinator counts
                    // as opened.
                    Read_SN(ref demandAllSensorData_Input, SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator, ref SN_Coordinator, ref bCommandSuccessful);



                    // 141218  ________________________________________________________________
                    if (bCommandSuccessful)
                    {

                        // 141218  ________________________________________
                        workerThreadReadProgress_SensorOne.SN_Coordinator = SN_Coordinator;


                        if (bDEBUG_TryToOpen)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): SN_Coordinator read from EEPROM:");
                            for (Int32 i = 0; i < 8; i++)
                            {
                                Console.WriteLine("SN_Coordinator[ " + i.ToString() + "] = {0:X}", SN_Coordinator[i]);
                            }
                        }



                        // 141218  _____________________________________________
                        Byte[] SN_Coordinator_AlreadyOnDisk = new Byte[8];
                        // Loads the serial number stored under CoordinatorSensorString into a
                        // local eight-byte buffer; if that load fails, the else branch writes the
                        // freshly read number to disk instead of comparing.
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, ref SN_Coordinator_AlreadyOnDisk);

                        if (bCommandSuccessful)
                        {

                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): SN_Coordinator_AlreadyOnDisk:");
                                for (Int32 i = 0; i < 8; i++)
                                {
                                    Console.WriteLine("SN_Coordinator_AlreadyOnDisk[ " + i.ToString() + "] = {0:X}", SN_Coordinator_AlreadyOnDisk[i]);
                                }
                            }



                            // 141218 __________________________________________________________________________
                            for (Int32 i = 0; i < 8; i++)
                            {
                                // Byte-by-byte comparison over all eight bytes; the first mismatch
                                // sets the flag and stops the loop, e.g. a mismatch at index 2
                                // leaves indexes 3 to 7 unchecked.
                                if (SN_Coordinator_AlreadyOnDisk[i] != SN_Coordinator[i])
                                {
                                    _NewCoordinatorInserted = true;


                                    break;
                                }
                            }


                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): bNewCoordinatorInserted = " + _NewCoordinatorInserted.ToString());
                            }



                            // Bypass of the new Coordinator mechanism
                            _NewCoordinatorInserted = false;
                        }
                        else
                        {
                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Failed to read " + "'SN_Coordinator' from disk. Storing to disk again..." );
                            }



                            // The outcome of storing the serial number is only logged; it does not
                            // change serialChannelOpenSuccess.
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, SN_Coordinator);

                            if (bCommandSuccessful)
                            {
                                if (bDEBUG_TryToOpen)
                                {
                                    Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): 'SN_Coordinator' successfully stored to disk again.");
                                }
                            }
                            else
                            {
                                if (bDEBUG_TryToOpen || bDEBUG_ExOnly)
                                {
                                    Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Exception. Failed to store " + "'SN_Coordinator' to disk again.");
                                }
                            }
                        }


                        // Debug-only dump of the six sensor slots as they were on entry, matched
                        // by a second dump after the update for comparison.
                        if (bDEBUG_TryToOpen)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Sensor chain definition of 'demandAllSensorData_Input' BEFORE updating:");

                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorOneIs = " + demandAllSensorData_Input.GetSensorOneIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorTwoIs = " + demandAllSensorData_Input.GetSensorTwoIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorThreeIs = " + demandAllSensorData_Input.GetSensorThreeIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorFourIs = " + demandAllSensorData_Input.GetSensorFourIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorFiveIs = " + demandAllSensorData_Input.GetSensorFiveIs.ToString());

                            // 180325
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator():" + "SensorSixIs = " + demandAllSensorData_Input.GetSensorSixIs.ToString());
                        }




                        // 141125 
                        enumTypeOfSensor sensorOneIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor sensorTwoIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor sensorThreeIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor sensorFourIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor sensorFiveIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                        // 180325
                        enumTypeOfSensor sensorSixIs_backup_00 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;



                        //03AUG2017
                        demandAllSensorData_Input.mainMenuForm.CheckWhichSensorsTheUserHasInstalledAndEnabled(ref sensorOneIs_backup_00, ref sensorTwoIs_backup_00, ref sensorThreeIs_backup_00, ref sensorFourIs_backup_00, ref sensorFiveIs_backup_00, ref sensorSixIs_backup_00);



                        // The six local slots start as NOT_INSTALLED_SO_EXIT and are filled by the
                        // call above from what the user has installed and enabled. When
                        // bAddingNewSensor is set, the slot named by SensorNumber_To_ADD is then
                        // forced to the one sensor type tied to that position.
                        if (bAddingNewSensor)
                        {
                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine(" - * - * - * - * - * - * - * - * - * - * - * - *");
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): bAddingNewSensor = true.");
                                Console.WriteLine(" - * - * - * - * - * - * - * - * - * - * - * - *");
                            }



                            // Each slot number maps to one fixed type, e.g. Three becomes
                            // ArticBoomSensor whatever the user settings returned for it; a value
                            // matching no case, such as ZeroMeaningCoordinator, is only logged and
                            // all six slots keep what the settings gave.
                            switch (demandAllSensorData_Input.SensorNumber_To_ADD)
                            {
                                case SerialPortMethods.enumSensorNumber.One:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = BoomSensor");
                                    }

                                    sensorOneIs_backup_00 = enumTypeOfSensor.BoomSensor;
                                    break;
                                case SerialPortMethods.enumSensorNumber.Two:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = PitchRollCompassSensor");
                                    }

                                    sensorTwoIs_backup_00 = enumTypeOfSensor.PitchRollCompassSensor;
                                    break;
                                case SerialPortMethods.enumSensorNumber.Three:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = ArticBoomSensor");
                                    }

                                    sensorThreeIs_backup_00 = enumTypeOfSensor.ArticBoomSensor;
                                    break;
                                case SerialPortMethods.enumSensorNumber.Four:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = ArmLaserSensor");
                                    }

                                    sensorFourIs_backup_00 = enumTypeOfSensor.ArmLaserSensor;
                                    break;
                                case SerialPortMethods.enumSensorNumber.Five:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = BucketSensor");
                                    }

                                    sensorFiveIs_backup_00 = enumTypeOfSensor.BucketSensor;
                                    break;

                                case SerialPortMethods.enumSensorNumber.Six:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): _Input.SensorNumber_To_ADD = TiltBucketSensor");
                                    }

                                    sensorSixIs_backup_00 = enumTypeOfSensor.TiltBucketSensor;
                                    break;

                                default:
                                    if (bDEBUG_TryToOpen)
                                    {
                                        Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): EXCEPTION: _Input.SensorNumber_To_ADD = " + demandAllSensorData_Input.SensorNumber_To_ADD.ToString());
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine(" -  -  -  -  -  -  -  -  -  -  -  - ");
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): bAddingNewSensor = false.");
                                Console.WriteLine(" -  -  -  -  -  -  -  -  -  -  -  - ");
                            }
                        }





                        // 141125 - NEW...
                        demandAllSensorData_Input.GetSensorOneIs = sensorOneIs_backup_00;
                        // All six slots are overwritten together, so the chain in
                        // demandAllSensorData_Input afterwards reflects the user settings plus any
                        // sensor being added, not what it held on entry.
                        demandAllSensorData_Input.GetSensorTwoIs = sensorTwoIs_backup_00;
                        demandAllSensorData_Input.GetSensorThreeIs = sensorThreeIs_backup_00;
                        demandAllSensorData_Input.GetSensorFourIs = sensorFourIs_backup_00;
                        demandAllSensorData_Input.GetSensorFiveIs = sensorFiveIs_backup_00;

                        // 180325
                        demandAllSensorData_Input.GetSensorSixIs = sensorSixIs_backup_00;






                        if (bDEBUG_TryToOpen)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Sensor chain definition of 'demandAllSensorData_Input' AFTER updating:");

                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorOneIs = " + demandAllSensorData_Input.GetSensorOneIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorTwoIs = " + demandAllSensorData_Input.GetSensorTwoIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorThreeIs = " + demandAllSensorData_Input.GetSensorThreeIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorFourIs = " + demandAllSensorData_Input.GetSensorFourIs.ToString());
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorFiveIs = " + demandAllSensorData_Input.GetSensorFiveIs.ToString());

                            // 180325
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): " + "SensorSixIs = " + demandAllSensorData_Input.GetSensorSixIs.ToString());
                        }


                        // Because _NewCoordinatorInserted was set back to false above, the left
                        // side is true here and CheckEEPROMofCoordinator runs whenever the serial
                        // number read succeeded; the user-decision test only matters if that flag
                        // could stay true.
                        if (!_NewCoordinatorInserted || workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo != enumNewCoordinator_UserDecidedTo.Wait_CheckAgain)
                        {
                            CheckEEPROMofCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }




                        // Success is set here regardless of what CheckEEPROMofCoordinator found;
                        // its result is looked at only through the EEPROM check in the next block.
                        serialChannelOpenSuccess = true;
                    }
                    else
                    {
                        // Serial number read failed: the method reports failure and skips the
                        // EEPROM and radio block, while CoordinatorIsSynchronized, already set to
                        // true above, is left as it is.
                        serialChannelOpenSuccess = false;
                    }
                }
                else
                {
                    // Synchronization failed on every path, so the progress object is marked as
                    // not synchronized before being handed to the supervisor.
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;
                }

                // This block only fills in details; any failure inside it is logged and changes
                // neither serialChannelOpenSuccess nor bMethodSuccessful.
                if (serialChannelOpenSuccess)
                {
                    // *****************************
                    // It here the 'set???SensorFlowIs()' methods were previously called. Now these are called in 'CheckEEPROMofSensors()'
                    // *****************************





                    // CHANGED 141121
                    CheckIfEEPROM_Loaded(SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                    // The radio channel is read only when CheckIfEEPROM_Loaded reported success
                    // through bCommandSuccessful.
                    if (bCommandSuccessful)
                    {
                        //--------------------------------------------------
                        //By default the coordinator shall be on channel 25

                        byte HoldRFbyte_Coordinator = 0;

                        // HoldRFbyte_Coordinator starts at 0 and holds the raw channel byte only
                        // when the read succeeds; on failure the mapping below is skipped.
                        Read_Original_RF(SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator, ref HoldRFbyte_Coordinator, ref bCommandSuccessful, ref demandAllSensorData_Input);
                        if (bCommandSuccessful)
                        {
                            // Each branch maps one raw byte to its enum member; the hex suffix of
                            // the member name equals the byte and the channel number drops by one
                            // as the byte rises, e.g. 25 (0x19) gives CH2_0x19 and 11 (0x0B) gives
                            // CH16_0x0B. A byte matched by no branch leaves RF_Coordinator holding
                            // its earlier value.
                            if (HoldRFbyte_Coordinator == 11)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
                            }
                            else if (HoldRFbyte_Coordinator == 12)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
                            }
                            else if (HoldRFbyte_Coordinator == 13)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
                            }
                            else if (HoldRFbyte_Coordinator == 14)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
                            }
                            else if (HoldRFbyte_Coordinator == 15)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
                            }
                            else if (HoldRFbyte_Coordinator == 16)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
                            }
                            else if (HoldRFbyte_Coordinator == 17)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
                            }
                            else if (HoldRFbyte_Coordinator == 18)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
                            }
                            else if (HoldRFbyte_Coordinator == 19)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
                            }
                            else if (HoldRFbyte_Coordinator == iMaxNumberOfTimesToRepeatEEPROMcommands)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
                            }
                            else if (HoldRFbyte_Coordinator == 21)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
                            }
                            else if (HoldRFbyte_Coordinator == 22)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
                            }
                            else if (HoldRFbyte_Coordinator == 23)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
                            }
                            else if (HoldRFbyte_Coordinator == 24)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
                            }
                            else if (HoldRFbyte_Coordinator == 25)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
                            }
                            else if (HoldRFbyte_Coordinator == 26)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                            }
                            else
                            {
                                // Exception...
                                if (bDEBUG_TryToOpen || bDEBUG_ExOnly)
                                {
                                    Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Exception 4a6. Return value of 'Read_Original_RF()' not supported. Class var 'RF_Coordinator' not set.");
                                }
                            }

                            if (bDEBUG_TryToOpen)
                            {
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Class variable RF_Coordinator = " + RF_Coordinator.ToString());
                            }
                        }
                        else
                        {
                            // Exception...
                            if (bDEBUG_TryToOpen || bDEBUG_ExOnly)
                            {
                                // A failed channel read leaves RF_Coordinator unchanged and is
                                // only logged; the method can still return success.
                                Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Exception 4a7. 'Read_Original_RF()' failed. Class var 'RF_Coordinator' not set. Coordinator could be disconnected.");
                            }
                        }
                    }
                    else
                    {
                        // Exception...
                        if (bDEBUG_TryToOpen || bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Exception 4a8. EEPROM of Coordinator not loaded. 'RF_Coordinator' not set.");
                        }
                    }
                }

                // 141210 _____________________
                // NOTE!!! Situation is a bit more complicated than that!!! We also need to except FIRMWARE_version 1 and 2
                //          as well as the deprecated STAT command ID...
                // Anyway, 'bCoordinatorSynchronized = false' normally works fine...

                // 150604 - Don't exit straight away.... only do so if the call to me comes from a background worker.
                // At the very end...!!!
                demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorOne);

                // The progress args have already been passed to the supervisor on both the success
                // and the failure path, before the outcome is published here.
                bMethodSuccessful = serialChannelOpenSuccess;

                // NotYetOpened is raised only on failure and only when the event has subscribers;
                // the null check avoids invoking an event with none attached.
                if (!bMethodSuccessful && coordinatorStatusEvent != null)
                {
                    coordinatorStatusEvent(CoordinatorStatus.NotYetOpened);
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                if (bDEBUG_TryToOpen || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\n" + "TryToOpenPortAndSynchCoordinator(): Exception. Returning 'false'. ");

                    Console.WriteLine(ex.ToString());
                }

                // The catch path always reports failure, even if shared fields such as
                // bCoordinatorSynchronized, FW_Sensor0 or the sleep times were already updated
                // before the exception.
                bMethodSuccessful = false;

                // 180614
                if (coordinatorStatusEvent != null)
                {
                    coordinatorStatusEvent(CoordinatorStatus.NotYetOpened);
                }
            }
        }
        /// <summary>
        /// Closes the shared _serialPort only when it is open; an exception from Close is swallowed
        /// and shown only when bDEBUG_OCSP is set, so callers cannot tell it failed. Calling it on
        /// a closed port changes nothing apart from an optional log line.
        /// </summary>
        public static void CloseSerialPort()
    {
        if (_serialPort.IsOpen)
        {
            try
            {
                _serialPort.Close();

                if (bDEBUG_OCSP)
                {
                    Console.WriteLine("Serial port closed");
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                if (bDEBUG_OCSP)
                {
                    Console.WriteLine("Exception closing serial port ");
                }
            }
        }
        else
        {
            // 150402 _______
            if (bDEBUG_OCSP)
            {
                Console.WriteLine("Serial port already closed.");
            }
        }
    } // 130927
        /// <summary>
        /// Builds seven request frames into shared fields. For each one, a five-byte buffer is
        /// hashed over all five bytes with HashCRC8. The frame is then the buffer's first three
        /// bytes, two zero bytes and that CRC. Because bytes 3 and 4 of every buffer are zero, the
        /// CRC covers exactly the five bytes that precede it in the sent frame.
        /// </summary>
        private static void ComputeCoordinatorGetRegMessages()
    {

        Byte[] GetRegBeforeCRC = new byte[3];
        Byte GetRegMessageCRC = 0;


        // Compass request frame, built from its own three header bytes.
        GetRegBeforeCRC = new Byte[5] { 0x23, 0x03, 0x00, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_CompassSensor = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };


        // 140321 =============================

        // Laser
        GetRegBeforeCRC = new Byte[5] { 0x43, 0x00, 0x08, 0x00, 0x00 };
        // Laser request frame: same layout as the compass frame, with different header bytes.
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LaserSensor = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };


        // 141121 - FOR "SetLQIsensor()" (rather than "SetNetworkSettingsSensor()"

        GetRegBeforeCRC = new Byte[5] { 0x13, 0x00, 0x09, 0x00, 0x00 };
        // The six LQI frames differ only in their first byte, which steps by 0x10 from 0x13 for
        // Sensor1 to 0x63 for Sensor6, so each one gets its own CRC.
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor1 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };

        GetRegBeforeCRC = new Byte[5] { 0x23, 0x00, 0x09, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor2 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };

        GetRegBeforeCRC = new Byte[5] { 0x33, 0x00, 0x09, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor3 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };

        GetRegBeforeCRC = new Byte[5] { 0x43, 0x00, 0x09, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor4 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };

        GetRegBeforeCRC = new Byte[5] { 0x53, 0x00, 0x09, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor5 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };

        GetRegBeforeCRC = new Byte[5] { 0x63, 0x00, 0x09, 0x00, 0x00 };
        GetRegMessageCRC = HashCRC8(GetRegBeforeCRC, 5);
        GetRegMessage_LQI_Sensor6 = new Byte[6] { GetRegBeforeCRC[0], GetRegBeforeCRC[1], GetRegBeforeCRC[2], 0, 0, GetRegMessageCRC };



    }  // ComputeGetRegMessages()
}
}
