/*
 * Checks and fixes a sensor network's EEPROM contents, and changes some sensor settings for the
 * time being, by sending numbered commands over a serial link. Every exchange goes through
 * SendCommand. It fills the class-level ReadCommandReturn buffer and sets the class-level
 * bCommandSuccessful flag. Each later call overwrites both, so a reply must be read before the
 * next command is sent. The methods retry a fixed or field-derived number of times and sleep
 * between attempts. They treat a write as done only when one reply byte matches what was expected.
 * Results go back to the caller through ref bool parameters, not return values.
 */
using System;
using System.IO.Ports;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Checks if an EEPROM holds a valid configuration. 
        /// </summary>
        /// <param name="sensorNumber">
        /// Enter one of 7 "Magic byte" sensornumbers that represent the A or B port of a device on the SDU, or the Coordinator, 
        /// counted from "top to bottom" on the SDU  (last = 0 = Coordinator).
        /// </param>
        /// <param name="_bEEPROM_Loaded">True if the EEPROM validity byte of the reply (position 3) is 0 on the last answered attempt.
        /// Up to 5 attempts are made until the EEPROM is reported as loaded.
        /// </param>
        private static void CheckIfEEPROM_Loaded(enumSensorNumber sensorNumber, 
                                                                                                                        ref DemandAllSensorData_Input demandAllSensorData_Input,
                                      ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                      ref object sender,
                                                                                                                            ref bool _bEEPROM_Loaded)
        {
            // Once this becomes true, every case's guard skips the send. The result is therefore
            // true if any answered attempt reported 0 at reply index 2. It is copied out to the
            // ref parameter only after all passes.
            bool bEEPROM_Loaded = false;
            // At most five attempts. Unlike the other methods below, the count is a literal here
            // and not the reply-wait field.
            int iNumberOfTimesToRetry = 5;

            // Every pass re-enters the switch. After a confirmed load, the remaining passes send
            // nothing and finish at once, since no sleep is reached either.
            for (int i = 0; i < iNumberOfTimesToRetry; i++)
            {
                // The seven cases differ only in the sensor number given to SendCommand. Each
                // sends command Zero with first argument 0x01 and the input's offset.
                switch (sensorNumber)
                {
                    case enumSensorNumber.ZeroMeaningCoordinator:
                        if (!bEEPROM_Loaded)
                        {
                            // This overwrites the class-level bCommandSuccessful and fills the
                            // shared ReadCommandReturn buffer. Code that runs after this method
                            // sees whatever the last attempt left in them.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.ZeroMeaningCoordinator, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                // Index 2 is the third reply byte, the "position 3" named in the
                                // summary. Only a value of exactly 0 counts as loaded.
                                if (ReadCommandReturn[2] == 0) 
                                  //if EEPROM_validity byte of Reeproom command returns pos 3 if = 0 then the returned EEPROM is correct.
                                {
                                    bEEPROM_Loaded = true;
                                } else
                                {
                                    bEEPROM_Loaded = false;
                                    // This break leaves only the switch, not the for loop. A
                                    // nonzero validity byte is therefore retried on the next pass
                                    // straight away, without the sleep.
                                    break;
                                }
                            }
                            else {
                                 // Sleeps only after a failed send, giving the link time before
                                 // the next pass. A reply with a bad validity byte does not wait.
                                 System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    // Same steps as the Coordinator case, addressed to sensor One. The remaining
                    // cases repeat this for sensors Two to Six.
                    case enumSensorNumber.One:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.One,0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                 System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    case enumSensorNumber.Two:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Two, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    case enumSensorNumber.Three:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Three, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    case enumSensorNumber.Four:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Four, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    case enumSensorNumber.Five:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Five, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    case enumSensorNumber.Six:
                        if (!bEEPROM_Loaded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Six, 0x01, 0x00, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                if (ReadCommandReturn[2] == 0)
                                {
                                    bEEPROM_Loaded = true;
                                }
                                else
                                {
                                    bEEPROM_Loaded = false;
                                    break;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        break;
                    // Any other enum value sends nothing. With the debug flag on, the message
                    // prints once per pass, five times in all, and the result stays false.
                    default:
                        if (bDEBUG_ExOnly == true) 
                        { Console.WriteLine("\nCheckIfEEPROM_Loaded(): Exception. Unknown sensor."); 
                        }
                        break;
                }  //src end
            } // for loop end
            // The caller only learns loaded or not. A failed send and a bad validity byte both end
            // as false.
            _bEEPROM_Loaded = bEEPROM_Loaded;
        } // end if CheckIfEEPROM_Loaded

        /// <summary>
        /// Ensures the Coordinator's EEPROM holds the serial number of every installed sensor, one
        /// to six in order. Each sensor is first read and compared, and written only when that
        /// check does not succeed. A failure is only logged. Checking moves on to the next sensor,
        /// and the caller gets no result except what the last call left in bCommandSuccessful.
        /// </summary>
        private static void CheckEEPROMofCoordinator(ref DemandAllSensorData_Input demandAllSensorData_Input,
                                         ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                         ref object sender)
        {
            // Runs before every check, so the per-sensor types and SN_Sensor values read below
            // come after this refresh from disk.
            Update_ClassVariables_FromDisk(false, ref demandAllSensorData_Input, ref bCommandSuccessful);
            // A sensor typed NOT_INSTALLED_SO_EXIT is skipped rather than ending the method. The
            // checks for the following sensors still run.
            if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Every read addresses the Coordinator. The SN value and the sensor number choose
                // which stored entry is compared, and bCommandSuccessful carries the outcome.
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, enumSensorNumber.One, ref bCommandSuccessful);
                // Any false result here, whatever its cause, leads to a write attempt for this
                // sensor's serial number.
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor1' already stored in EEPROM of Coordinator."); }
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor1' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    // The class-level connection flag is passed by ref, so the write call can
                    // change it for every later caller.
                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, enumSensorNumber.One, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor1)' successful."); }
                    }
                    else
                    {
                        // A failed write is logged when either debug flag is set. Nothing is
                        // retried here, and the next sensor's check still follows.
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor1)' failed."); }
                    }
                }
            }

            // Same read-then-write pattern for sensor two. It runs whatever happened with sensor
            // one.
            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, enumSensorNumber.Two, ref bCommandSuccessful);
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor2' already stored in EEPROM of Coordinator."); }
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor2' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, enumSensorNumber.Two, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor2)' successful."); }
                    }
                    else
                    {
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor2)' failed."); }
                    }
                }
            }

            // Same pattern for sensor three, independent of the earlier results.
            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, enumSensorNumber.Three, ref bCommandSuccessful);
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor3' already stored in EEPROM of Coordinator."); }
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor3' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, enumSensorNumber.Three, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor3)' successful."); }
                    }
                    else
                    {
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor3)' failed."); }
                    }
                }
            }

            // Same pattern for sensor four.
            if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, enumSensorNumber.Four, ref bCommandSuccessful);
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor4' already stored in EEPROM of Coordinator."); }
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor4' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, enumSensorNumber.Four, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor4)' successful."); }
                    }
                    else
                    {
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor4)' failed."); }
                    }
                }
            }

            // Same pattern for sensor five.
            if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, enumSensorNumber.Five, ref bCommandSuccessful);
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor5' already stored in EEPROM of Coordinator."); }
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor5' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, enumSensorNumber.Five, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor5)' successful."); }
                    }
                    else
                    {
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor5)' failed."); }
                    }
                }
            }

            // Sensor six is the last check. Its blocks return, or end the method, at the same
            // point.
            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, enumSensorNumber.Six, ref bCommandSuccessful);
                if (bCommandSuccessful)
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor6' already stored in EEPROM of Coordinator."); }
                    // Returning here ends the method exactly where falling through would, since
                    // nothing follows the sensor six block.
                    return; //We are at the end of the eeprom checks
                }
                else
                {
                    if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor6' NOT stored in EEPROM of Coordinator. Starting to write..."); }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, enumSensorNumber.Six, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_eepCoord == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor6)' successful."); }
                        return; //We are at the end of the eeprom checks
                    }
                    else
                    {
                        if (bDEBUG_eepCoord == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor6)' failed."); }
                    }
                }
            }
        } //src end
        /// <summary>
        /// Sends command Eleven to one sensor to step NEXT or PREV, or to set its RF channel. NEXT
        /// and PREV retry until a reply echoes the expected byte. The channel case sends a fixed
        /// number of times without checking replies. The outcome goes back through
        /// _bMethodSuccessful.
        /// </summary>
        private static void Change_Sensor_Value_Temporarily(enumSensorNumber SensorNumberIncoming, 
                                                                    enumSensorValueThatCanChangeTemporarily SensorValueThatCanChangeTemporarily,
                                                                    enumRadioChannelNumber RadioChannelIncoming,
                                                                    ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                                    ref bool _bMethodSuccessful
                                                                    )
        {
            // This starts as true. The NEXT and PREV cases reset it to false and set it to true
            // only when a reply confirms the change. The channel case never changes it.
            bool bMethodSuccessful = true;

            switch (SensorValueThatCanChangeTemporarily)
            {
                case enumSensorValueThatCanChangeTemporarily.NEXT_0x00:
                    bMethodSuccessful = false;
                    // The attempt count and the pause both come from
                    // iSleepTimeInMSToAwaitMessageReplyFromCoordinator. If it held 20, that would
                    // mean up to 20 attempts with a 20 ms sleep after each unconfirmed one, about
                    // 400 ms at worst.
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                            {                   
                            //NEXT is byte 4, therefore the Data byte (byte 5)  = 0. And incoming is first validity byte then the SensorValueThatCan...
                            bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming, 0x00, 0x00, 0x08, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful)
                        {
                            if (ReadCommandReturn[1] == 0x00) //Data byte (byte 5) is 0. Therefore this device was connected and FDD cmd with value 8 was accepted, for demanded sensornumber.
                            {
                                bMethodSuccessful = true;
                                // This break leaves the for loop, not the switch, so the sleep is
                                // skipped. bCommandSuccessful is true at this point, so the check
                                // after the loop keeps success.
                                break;
                            }
                        }
                        // Sleeps after every unconfirmed attempt, whether the send failed or the
                        // reply carried another byte.
                        System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                    }
                    // Success stays set only when a reply echoed the expected byte. A failed last
                    // attempt also leaves the method reporting failure.
                    if (bCommandSuccessful == false) { bMethodSuccessful = false; }
                    break;
                case enumSensorValueThatCanChangeTemporarily.PREV_0x01:
                    // PREV mirrors NEXT. It uses first argument 0x01 and 0x10 instead of 0x08, and
                    // confirmation expects 0x01 at reply index 1.
                    bMethodSuccessful = false;
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {                   
                        //PREV is byte 5, if Data byte (byte 5)  = 0. And incoming is first validity byte then the SensorValueThatCan...
                            bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming,  0x01, 0x00, 0x10, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);  
                        if (bCommandSuccessful)
                        {
                            // Only this exact echo counts. A successful send with another value at
                            // index 1 is retried after the sleep.
                            if (ReadCommandReturn[1] == 0x01) //Data byte (byte 5) is 1. Therefore this device was connected and FDD cmd with value 16 was accepted, for demanded sensornumber.
                            {
                                bMethodSuccessful = true;
                                break;
                            }
                        }
                        // Same pause as NEXT, so the worst-case time equals that case's.
                        System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                    }
                    // After an unconfirmed run bMethodSuccessful is already false, so this keeps
                    // that result.
                    if (bCommandSuccessful == false) { bMethodSuccessful = false; }
                    break;

            // The channel case never checks a reply, so the success value set at the top stays
            // true however the sends go.
            case enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03:
                    //Convert to the actual magic byte
                    byte RF_SetChannelToThisValue = 0x00;
                    // Each channel maps to 0x1B minus its number, so higher channels get lower
                    // bytes. For example, CH16 gives 27 − 16 = 11 = 0x0B, CH9 gives 0x12 and CH1
                    // gives 0x1A.
                    switch (RadioChannelIncoming)
                    {
                        case enumRadioChannelNumber.CH16_0x0B:
                            RF_SetChannelToThisValue = 0x0B;
                            break;
                        case enumRadioChannelNumber.CH15_0x0C:
                            RF_SetChannelToThisValue = 0x0C;
                            break;
                        case enumRadioChannelNumber.CH14_0x0D:
                            RF_SetChannelToThisValue = 0x0D;
                            break;
                        case enumRadioChannelNumber.CH13_0x0E:
                            RF_SetChannelToThisValue = 0x0E;
                            break;
                        case enumRadioChannelNumber.CH12_0x0F:
                            RF_SetChannelToThisValue = 0x0F;
                            break;
                        case enumRadioChannelNumber.CH11_0x10:
                            RF_SetChannelToThisValue = 0x10;
                            break;
                        case enumRadioChannelNumber.CH10_0x11:
                            RF_SetChannelToThisValue = 0x11;
                            break;
                        case enumRadioChannelNumber.CH9_0x12:
                            RF_SetChannelToThisValue = 0x12;
                            break;
                        case enumRadioChannelNumber.CH8_0x13:
                            RF_SetChannelToThisValue = 0x13;
                            break;
                        case enumRadioChannelNumber.CH7_0x14:
                            RF_SetChannelToThisValue = 0x14;
                            break;
                        case enumRadioChannelNumber.CH6_0x15:
                            RF_SetChannelToThisValue = 0x15;
                            break;
                        case enumRadioChannelNumber.CH5_0x16:
                            RF_SetChannelToThisValue = 0x16;
                            break;
                        case enumRadioChannelNumber.CH4_0x17:
                            RF_SetChannelToThisValue = 0x17;
                            break;
                        case enumRadioChannelNumber.CH3_0x18:
                            RF_SetChannelToThisValue = 0x18;
                            break;
                        case enumRadioChannelNumber.CH2_0x19:
                            RF_SetChannelToThisValue = 0x19;
                            break;
                        case enumRadioChannelNumber.CH1_0x1A:
                            RF_SetChannelToThisValue = 0x1A;
                            break;
                        default:
                            // An enum value outside the sixteen listed channels sends the same
                            // byte as CH1.
                            RF_SetChannelToThisValue = 0x1A; //Default to most stable channel: lowest disturbance and interference.
                            break;
                    }
                 
                    // Sends the change fifteen times whatever each send returns, sleeping the
                    // reply-wait time after each. A failure neither stops the loop nor changes the
                    // reported result.
                    for (int i = 0; i < 15; i++)
                    {
                        //3 here = RF channel change. Fourth byte = 0 for everything, fifth byte = new channel. SendCommand method automatically calculates checksum
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming, 0x03, RF_SetChannelToThisValue, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                    }
                    break;
            }   //src end    
            // A SensorValueThatCanChangeTemporarily matching none of the three cases sends
            // nothing, and true is reported.
            _bMethodSuccessful = bMethodSuccessful;
        } // Done.
    
        /// <summary>
        /// Writes LastByteInSN into six EEPROM positions with command Eight: bytes 8 and 7 of each
        /// of three backups, all with the same value. Each write counts only when the reply echoes
        /// that value at index 1. bMethodSuccessful is set true only when all six were confirmed.
        /// </summary>
        private static void Write_SN_LastTwoBytes(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte LastByteInSN, ref bool bMethodSuccessful)
        {
            // One flag per position. A set flag skips its send on later passes, so each pass
            // retries only the positions still unconfirmed.
            bool bBackup1of3_Byte8of8_Written = false;
            bool bBackup1of3_Byte7of8_Written = false;
            bool bBackup2of3_Byte8of8_Written = false;
            bool bBackup2of3_Byte7of8_Written = false;
            bool bBackup3of3_Byte8of8_Written = false;
            bool bBackup3of3_Byte7of8_Written = false;

            if (bDEBUG_WriteSN_TwoLast)
            {
                Console.WriteLine("\nWrite_SN_LastTwoBytes() entered for SensorNumber = " + SensorNumber.ToString() + " with LastByteInSN = " + LastByteInSN.ToString());
            }

            // The pass count is the reply-wait field. The loop never breaks early, but once all
            // six flags are set the remaining passes neither send nor sleep.
            for ( int retryIndex = 0; retryIndex < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; retryIndex++)
            {
                if (bDEBUG_WriteSN_TwoLast) { Console.WriteLine("\n-Write_SN_LastTwoBytes() for-loop iteration nr " + retryIndex.ToString() ); }

                //Backup 1 of 3
                if (!bBackup1of3_Byte8of8_Written)
                {
                    // Byte 8 of backup 1 goes to index 0x07, the eighth byte counting from 0. Byte
                    // 7 of the same backup uses 0x06.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x07, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        // The written value must come back at reply index 1. A different value
                        // leaves the flag false so the next pass writes again.
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup1of3_Byte8of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup1of3_Byte8of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    // Sleeps after each attempt at this position, confirmed or not, so consecutive
                    // EEPROM commands are always spaced.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                //Backup 2 of 3
                if (!bBackup2of3_Byte8of8_Written)
                {
                    //Note: Since backup2 is between 0x40 and 0x7F we must use offset of 0x3F or else index outside backup 2 is used if byte6 or byte7 < 7F.
                    //For example with ((0x40 + 0x3F = 0x7F) then byte6 of 3F could fit in range. ((0x40 + 0x40 = 0x80) This index belongs to backup 3 so byte 6 not relevant and not in range.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x3F, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup2of3_Byte8of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup2of3_Byte8of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                //Backup 3 of 3
                if (!bBackup3of3_Byte8of8_Written)
                {
                    // Backup 3 uses the same 0x07 index as backup 1 but passes 0x03 instead of
                    // 0x00 as the first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x07, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup3of3_Byte8of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup3of3_Byte8of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // Within each pass, all three byte-8 positions are written before any byte-7
                // position. Each byte-7 index is one below its byte-8 index.
                if (!bBackup1of3_Byte7of8_Written)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x06, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup1of3_Byte7of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup1of3_Byte7of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                if (!bBackup2of3_Byte7of8_Written)
                {
                    // 0x3E is one below backup 2's 0x3F. The byte-7 write therefore stays inside
                    // the same range as its byte-8 neighbour.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x3E, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup2of3_Byte7of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup2of3_Byte7of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                if (!bBackup3of3_Byte7of8_Written)
                {
                    // Byte 7 of backup 3 pairs first argument 0x03 with index 0x06, matching
                    // backup 1's index.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x06, LastByteInSN, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful)
                    {
                        if (ReadCommandReturn[1] == LastByteInSN)
                        {
                            bBackup3of3_Byte7of8_Written = true;
                            if (bDEBUG_WriteSN_TwoLast)
                            {
                                Console.WriteLine("Write_SN_LastTwoBytes(): bBackup3of3_Byte7of8_Written = true.\n");
                                Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            } //src end
            // With debug output on, the final state of each of the six flags is printed. This is
            // the only place that shows which position failed.
            if (bDEBUG_WriteSN_TwoLast)
            {
                Console.WriteLine("\nWrite_SN_LastTwoBytes() Exiting with: ");
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup1of3_Byte8of8_Written = " + bBackup1of3_Byte8of8_Written.ToString());
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup1of3_Byte7of8_Written = " + bBackup1of3_Byte7of8_Written.ToString());
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup2of3_Byte8of8_Written = " + bBackup2of3_Byte8of8_Written.ToString());
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup2of3_Byte7of8_Written = " + bBackup2of3_Byte7of8_Written.ToString());
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup3of3_Byte8of8_Written = " + bBackup3of3_Byte8of8_Written.ToString());
                Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup3of3_Byte7of8_Written = " + bBackup3of3_Byte7of8_Written.ToString());
            }
            // All six confirmations are required. For example, five confirmed positions plus an
            // unechoed byte 7 of backup 3 give false, and the caller cannot tell which position
            // failed.
            if (bBackup1of3_Byte8of8_Written == true &&
                bBackup1of3_Byte7of8_Written == true &&
                bBackup2of3_Byte8of8_Written == true &&
                bBackup2of3_Byte7of8_Written == true &&
                bBackup3of3_Byte8of8_Written == true &&
                bBackup3of3_Byte7of8_Written == true)
            {
                bMethodSuccessful = true;
            }
            else
            {
                bMethodSuccessful = false;
            }
        } //src end
    }
}
