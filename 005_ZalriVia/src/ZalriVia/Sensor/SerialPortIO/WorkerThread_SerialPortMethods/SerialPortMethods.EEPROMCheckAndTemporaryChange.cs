/*
 * Polls a coordinator or one of six sensors for a loaded flag, makes sure the coordinator holds a
 * serial number for each installed sensor, uses command Eleven to step or set a sensor value, and
 * writes one serial-number byte into six slots, checking each write. Every exchange goes through
 * SendCommand. Its return value is stored in the class-wide bCommandSuccessful field, and its
 * reply lands in the shared ReadCommandReturn array, so each method must read those right after
 * its own call, before the next send overwrites them. Retries pause with Thread.Sleep using
 * class-level iSleepTimeInMSBetweenEEPROMcommands or
 * iSleepTimeInMSToAwaitMessageReplyFromCoordinator, which blocks the calling thread.
 * CheckIfEEPROM_Loaded, Change_Sensor_Value_Temporarily and Write_SN_LastTwoBytes report through a
 * ref Boolean, while CheckEEPROMofCoordinator leaves only console lines and bCommandSuccessful
 * behind.
 */
using System;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
using ZalriVia.Sensor.SerialPortIO.CSensorRS232IO.RS232_IOmethods;
using System.Threading;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        /// <summary>
        /// Sends command Zero with arguments 1, 0, 0, 0 to the chosen node and treats a reply whose
        /// byte 2 is 0 as loaded. The result reaches _bEEPROM_Loaded only after all five rounds.
        /// The caller sees false when no round got both a successful send and byte 2 equal to 0,
        /// and also for an unknown sensor number.
        /// </summary>
        private static void CheckIfEEPROM_Loaded(
            enumSensorNumber sensorNumber,
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref Object sender,
            ref Boolean _bEEPROM_Loaded)
        {
            // Starts false, so five failed rounds or an unknown sensor report not loaded.
            Boolean bAnswerIs_bEEPROM_Loaded = false;

            {
                // A byte counter is wide enough because it never goes past 5.
                byte RoundsOfTries_iCounter;
                
                // Five rounds at most. A failed send sleeps iSleepTimeInMSBetweenEEPROMcommands
                // before the next round, but a successful send whose byte 2 is not 0 moves to the
                // next round with no pause. Example: two failed sends followed by a reply with
                // byte 2 equal to 0 give two pauses and a result of true.
                for (RoundsOfTries_iCounter = 0; RoundsOfTries_iCounter < 5; RoundsOfTries_iCounter++)
                {
                    // The seven cases differ only in the sensor number passed to SendCommand.
                    // sensorNumber never changes inside the loop, so every round takes the same
                    // case.
                    switch (sensorNumber)
                    {
                        case enumSensorNumber.ZeroMeaningCoordinator:
                            // Once any round has seen byte 2 equal to 0, this guard skips the send
                            // in the remaining rounds, so the answer cannot fall back to false.
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                // Shared ReadCommandReturn is filled by reference and read at once
                                // below, before any other send can replace it.
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.ZeroMeaningCoordinator, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    // Byte 2 of the reply carries the answer. Only 0 counts as
                                    // loaded, and any other value keeps the answer false for this
                                    // round.
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        // Same exchange as the coordinator case, addressed to sensor One. Cases
                        // Two to Six repeat it with their own sensor number.
                        case enumSensorNumber.One:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.One, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        case enumSensorNumber.Two:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Two, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        case enumSensorNumber.Three:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Three, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        case enumSensorNumber.Four:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Four, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        case enumSensorNumber.Five:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Five, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        case enumSensorNumber.Six:
                            if (bAnswerIs_bEEPROM_Loaded == false)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Zero, enumSensorNumber.Six, (byte)1, (byte)0, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[2] == (byte)0)
                                        bAnswerIs_bEEPROM_Loaded = true;
                                    else
                                        bAnswerIs_bEEPROM_Loaded = false;
                                }
                                else
                                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            break;
                        default:
                            // Nothing is sent for an unknown sensor. With bDEBUG_ExOnly set, this
                            // line prints once per round, so five times in all, and the result
                            // stays false.
                            if (bDEBUG_ExOnly == true)
                                System.Console.WriteLine("\nCheckIfEEPROM_Loaded(): Exception. Unknown sensor.");
                            break;
                    }
                }
                // Copied out once, after the loop, so the ref parameter keeps its incoming value
                // until this point.
                _bEEPROM_Loaded = bAnswerIs_bEEPROM_Loaded;
            }
        }

        /// <summary>
        /// Reads stored configuration first. Then, for each sensor slot One to Six whose type is
        /// not NOT_INSTALLED_SO_EXIT, it asks the coordinator whether it already holds that slot's
        /// SN_SensorN value and writes the value when the check fails. Slots are handled in order.
        /// A failed write is only logged, so the later slots are still processed.
        /// </summary>
        private static void CheckEEPROMofCoordinator(
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref Object sender)
        {
            // Runs before any SN_SensorN field is passed on below. The success flag it leaves in
            // bCommandSuccessful is not tested here, and the next read-and-compare call overwrites
            // it.
            Update_ClassVariables_FromDisk(false, ref demandAllSensorData_Input, ref bCommandSuccessful);

            // A slot marked NOT_INSTALLED_SO_EXIT is skipped completely, with no read and no
            // write.
            if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // The coordinator is the node queried, with SN_Sensor1 and sensor One as the pair
                // to compare. True in bCommandSuccessful afterwards means nothing needs writing
                // for this slot.
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, enumSensorNumber.One, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor1' already stored in EEPROM of Coordinator.");
                }
                else
                {
                    // Reached when the comparison call left bCommandSuccessful false, whether
                    // because the values differ or because the exchange itself failed.
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor1' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    // Writes only after a failed comparison. bCoordinatorConnected_ClassVar is
                    // passed by ref, so the callee can change that class-wide field.
                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, enumSensorNumber.One, ref bCommandSuccessful);
                    // bCommandSuccessful now reflects the write, not the earlier comparison. A
                    // failed write prints only when bDEBUG_eepCoord or bDEBUG_ExOnly is set, and
                    // the method carries on to slot Two.
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor1)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor1)' failed.");
                    else
                    { }
                }
            }

            // Same read, compare and write sequence for slot Two, using SN_Sensor2 and sensor Two.
            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, enumSensorNumber.Two, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor2' already stored in EEPROM of Coordinator.");
                    else
                    { }
                }
                else
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor2' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, enumSensorNumber.Two, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor2)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor2)' failed.");
                    else
                    { }
                }
            }

            // Same sequence for slot Three, using SN_Sensor3 and sensor Three.
            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, enumSensorNumber.Three, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor3' already stored in EEPROM of Coordinator.");
                    else
                    { }
                }
                else
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor3' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, enumSensorNumber.Three, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor3)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor3)' failed.");
                    else
                    { }
                }
            }

            // Same sequence for slot Four, using SN_Sensor4 and sensor Four.
            if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, enumSensorNumber.Four, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor4' already stored in EEPROM of Coordinator.");
                    else
                    { }
                }
                else
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor4' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, enumSensorNumber.Four, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor4)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor4)' failed.");
                    else
                    { }
                }
            }

            // Same sequence for slot Five, using SN_Sensor5 and sensor Five.
            if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, enumSensorNumber.Five, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor5' already stored in EEPROM of Coordinator.");
                    else
                    { }
                }
                else
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor5' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, enumSensorNumber.Five, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor5)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor5)' failed.");
                    else
                    { }
                }
            }

            // Same sequence for slot Six. After the last slot that was handled, bCommandSuccessful
            // holds the outcome of that slot's final call, which is the only status the method
            // leaves in shared state.
            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, enumSensorNumber.Six, ref bCommandSuccessful);
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator():  'SN_Sensor6' already stored in EEPROM of Coordinator.");
                    else
                    { }
                }
                else
                {
                    if (bDEBUG_eepCoord == true)
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): 'SN_Sensor6' NOT stored in EEPROM of Coordinator. Starting to write...");
                    else
                    { }

                    Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, enumSensorNumber.Six, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_eepCoord == true)
                            Console.WriteLine("\nCheckEEPROMofCoordinator(): 'Write_SN_ToBeUsedByTempCmd(SN_Sensor6)' successful.");
                        else
                        { }
                    }
                    else if ((bDEBUG_eepCoord == true) || (bDEBUG_ExOnly == true))
                        Console.WriteLine("\nCheckEEPROMofCoordinator(): Exception. 'Write_SN_ToBeUsedByTempCmd(SN_Sensor6)' failed.");
                    else
                    { }

                }
            }
        }

        /// <summary>
        /// Sends command Eleven to SensorNumberIncoming with a first argument chosen by
        /// SensorValueThatCanChangeTemporarily: 0 for NEXT, 1 for PREV, 3 for the radio channel,
        /// matching the hex suffixes in the enum names. NEXT and PREV retry until the reply echoes
        /// that first argument in byte 1. The radio channel case repeats its send a fixed 15 times.
        /// </summary>
        private static void Change_Sensor_Value_Temporarily(
            enumSensorNumber SensorNumberIncoming,
            enumSensorValueThatCanChangeTemporarily SensorValueThatCanChangeTemporarily,
            enumRadioChannelNumber RadioChannelIncoming,
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref Boolean _bMethodSuccessful)
        {
            // Starts true, so the default branch and the radio-channel branch report success
            // without looking at any reply. NEXT and PREV reset it to false and set it to true
            // only when a reply echoes the expected byte.
            Boolean bnMethodSuccessful = true;

            // The switch alone decides the reported result, because nothing after it changes
            // bnMethodSuccessful.
            switch (SensorValueThatCanChangeTemporarily)
            {
                //--------------

                //0x00
                case enumSensorValueThatCanChangeTemporarily.NEXT_0x00:
                    {
                        {
                            Int32 TimeLoopCount;
                            bnMethodSuccessful = false;

                            // The retry count and the pause both come from
                            // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, so the worst case
                            // waits about that value squared in milliseconds. Example: with 50,
                            // that is up to 50 sends, each unconfirmed one followed by a 50 ms
                            // pause, about 2.5 seconds in all.
                            for (TimeLoopCount = 0; TimeLoopCount < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; TimeLoopCount++)
                            {
                                // Arguments 0, 0, 8, 0 are sent. The leading 0 is the value
                                // expected back in byte 1.
                                bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming, (byte)0, (byte)0, (byte)8, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    // Only the echo in byte 1 confirms the step. A successful send
                                    // with any other byte 1 leads to another attempt.
                                    if ((byte)ReadCommandReturn[1] == (byte)0)
                                    {
                                        bnMethodSuccessful = true;
                                        // Leaving here skips the sleep below, so a confirmed
                                        // change returns with no further pause.
                                        break;
                                    }
                                    else
                                    { }
                                }
                                else
                                { }
                                // Reached after a failed send or an unconfirmed reply, to pace the
                                // next attempt.
                                System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                            }
                            // The result is true only when a reply echoed 0. A failed last send
                            // also reports failure.
                            if (bCommandSuccessful == false)
                                bnMethodSuccessful = false;
                            else
                            { }
                        }
                    }
                    break;

                case enumSensorValueThatCanChangeTemporarily.PREV_0x01:
                    {
                        {
                            Int32 TimeLoopCount;
                            bnMethodSuccessful = false;
                            
                            // Same retry count and pause as NEXT, so the same worst-case wait
                            // applies.
                            for (TimeLoopCount = 0; TimeLoopCount < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; TimeLoopCount++)
                            {
                                // Arguments 1, 0, 16, 0. The leading 1 is the value expected back
                                // in byte 1.
                                bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming, (byte)1, (byte)0, (byte)16, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if ((byte)ReadCommandReturn[1] == (byte)1)
                                    {
                                        bnMethodSuccessful = true;
                                        break;
                                    }
                                    else
                                    { }
                                }
                                else
                                { }
                                // Paces the next PREV attempt after a failed send or a reply
                                // without the echo.
                                System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                            }
                            // As with NEXT, the result is true only when a reply echoed 1.
                            if (bCommandSuccessful == false)
                                bnMethodSuccessful = false;
                            else
                            { }
                        }
                    }
                    break;

                //0x03
                case enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03:
                    {
                        // Holds the byte sent as the second command argument for the chosen radio
                        // channel.
                        byte bUsedChannel;
                        // The mapping runs downward: CH16 gives 0x0B, and each lower channel
                        // number adds one, up to CH1 giving 0x1A. Example: CH10 maps to 0x0B plus
                        // 6, which is 0x11.
                        switch (RadioChannelIncoming)
                        {
                            //channel#; hexvalue
                            case enumRadioChannelNumber.CH16_0x0B:
                                bUsedChannel = 0x0B;
                                break;
                            case enumRadioChannelNumber.CH15_0x0C:
                                bUsedChannel = 0x0C;
                                break;
                            case enumRadioChannelNumber.CH14_0x0D:
                                bUsedChannel = 0x0D;
                                break;
                            case enumRadioChannelNumber.CH13_0x0E:
                                bUsedChannel = 0x0E;
                                break;
                            case enumRadioChannelNumber.CH12_0x0F:
                                bUsedChannel = 0x0F;
                                break;
                            case enumRadioChannelNumber.CH11_0x10:
                                bUsedChannel = 0x10;
                                break;
                            case enumRadioChannelNumber.CH10_0x11:
                                bUsedChannel = 0x11;
                                break;
                            case enumRadioChannelNumber.CH9_0x12:
                                bUsedChannel = 0x12;
                                break;
                            case enumRadioChannelNumber.CH8_0x13:
                                bUsedChannel = 0x13;
                                break;
                            case enumRadioChannelNumber.CH7_0x14:
                                bUsedChannel = 0x14;
                                break;
                            case enumRadioChannelNumber.CH6_0x15:
                                bUsedChannel = 0x15;
                                break;
                            case enumRadioChannelNumber.CH5_0x16:
                                bUsedChannel = 0x16;
                                break;
                            case enumRadioChannelNumber.CH4_0x17:
                                bUsedChannel = 0x17;
                                break;
                            case enumRadioChannelNumber.CH3_0x18:
                                bUsedChannel = 0x18;
                                break;
                            case enumRadioChannelNumber.CH2_0x19:
                                bUsedChannel = 0x19;
                                break;
                            case enumRadioChannelNumber.CH1_0x1A:
                                bUsedChannel = 0x1A;
                                break;
                            default:
                                // Any unlisted channel value falls back to 0x1A, the same byte as
                                // CH1.
                                bUsedChannel = 0x1A;
                                break;
                        }
                        {
                            Int32 TimeLoopCount;

                            // Fixed at 15 sends with no early exit, so this case blocks for 15
                            // pauses of iSleepTimeInMSToAwaitMessageReplyFromCoordinator
                            // milliseconds plus the time of each send.
                            for (TimeLoopCount = 0; TimeLoopCount < 15; TimeLoopCount++)
                            {
                                // Arguments 3, channel byte, 0, 0. The same frame goes out
                                // unchanged on every pass, and each result overwrites
                                // bCommandSuccessful.
                                bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumberIncoming, (byte)3, bUsedChannel, (byte)0, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                                System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);
                            }
                        }
                    }
                    break;
                //--------------
                default:
                    // Unlisted selectors send nothing and keep the initial true.
                    break;
            }
            // Copied out once, after the chosen case has finished.
            _bMethodSuccessful = bnMethodSuccessful;
        }

        /// <summary>
        /// Writes LastByteInSN into six slots with command Eight: three slots named Byte8of8 and
        /// three named Byte7of8, one each for Backup1of3, 2of3 and 3of3. The same value goes into
        /// every slot. A slot is resent on each pass until its reply echoes LastByteInSN in byte 1,
        /// and then its flag stops further sends. The method succeeds only if all six flags are set
        /// when the pass limit runs out.
        /// </summary>
        private static void Write_SN_LastTwoBytes(
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            enumSensorNumber SensorNumber,
            byte LastByteInSN,
            ref bool bMethodSuccessful)
        {
            // One flag per slot. A set flag means that slot's reply echoed LastByteInSN, and the
            // slot is not sent again during this call.
            Boolean bBackup1of3_Byte8of8_Written = false;
            Boolean bBackup1of3_Byte7of8_Written = false;
            Boolean bBackup2of3_Byte8of8_Written = false;
            Boolean bBackup2of3_Byte7of8_Written = false;
            Boolean bBackup3of3_Byte8of8_Written = false;
            Boolean bBackup3of3_Byte7of8_Written = false;

            // Entry trace, printed only when bDEBUG_WriteSN_TwoLast is set.
            if (bDEBUG_WriteSN_TwoLast == true)
                Console.WriteLine("\nWrite_SN_LastTwoBytes() entered for SensorNumber = " + SensorNumber.ToString() + " with LastByteInSN = " + LastByteInSN.ToString());
            else
            { }

            {
                Int32 TimeLoopCount;

                // The pass limit is iSleepTimeInMSToAwaitMessageReplyFromCoordinator, and the loop
                // has no early exit. Once all six slots are confirmed, the remaining passes send
                // nothing and only print the debug line. Example: if every slot confirms on its
                // first send, pass 0 makes six sends with six pauses, and every later pass is
                // idle.
                for (TimeLoopCount = 0; TimeLoopCount < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; TimeLoopCount++)
                {
                    if (bDEBUG_WriteSN_TwoLast == true)
                        Console.WriteLine("\n-Write_SN_LastTwoBytes() for-loop iteration nr " + TimeLoopCount.ToString());
                    else
                    { }


                    //------------ Byte 8 of 8, all three backups
                    if (bBackup1of3_Byte8of8_Written == false)
                    {
                        // The Backup1of3 copy of byte 8 is addressed by the pair 0, 7. The other
                        // byte-8 copies use 0, 63 and 3, 7.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0, 7, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            // A write counts as confirmed only when the send succeeded and byte 1
                            // of the reply equals LastByteInSN. Any other outcome leaves the flag
                            // false, so the slot is tried again on the next pass.
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup1of3_Byte8of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup1of3_Byte8of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        // The pause follows every attempt at a slot, confirmed or not. A pass with
                        // all six slots still pending therefore waits six times
                        // iSleepTimeInMSBetweenEEPROMcommands.
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }

                    if (bBackup2of3_Byte8of8_Written == false)
                    {
                        // The Backup2of3 copy of byte 8, at 0, 63.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0, 63, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup2of3_Byte8of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup2of3_Byte8of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }

                    if (bBackup3of3_Byte8of8_Written == false)
                    {
                        // The Backup3of3 copy of byte 8, at 3, 7: the same second argument as the
                        // first copy but a different first argument.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 3, 7, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup3of3_Byte8of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup3of3_Byte8of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }

                    //------------ Byte 7 of 8, all three backups
                    if (bBackup1of3_Byte7of8_Written == false)
                    {
                        // The byte-7 slots are tried only after all three byte-8 attempts in the
                        // same pass. Each sits one below its byte-8 counterpart, at 0, 6, then 0,
                        // 62, then 3, 6.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0, 6, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup1of3_Byte7of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup1of3_Byte7of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }

                    if (bBackup2of3_Byte7of8_Written == false)
                    {
                        // The Backup2of3 copy of byte 7, at 0, 62.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0, 62, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup2of3_Byte7of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup2of3_Byte7of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }

                    if (bBackup3of3_Byte7of8_Written == false)
                    {
                        // The Backup3of3 copy of byte 7, at 3, 6.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 3, 6, LastByteInSN, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == LastByteInSN)
                            {
                                bBackup3of3_Byte7of8_Written = true;

                                if (bDEBUG_WriteSN_TwoLast == true)
                                {
                                    Console.WriteLine("Write_SN_LastTwoBytes(): bBackup3of3_Byte7of8_Written = true.\n");
                                    Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                else
                                { }
                            }
                        }
                        else
                        { }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    else
                    { }
                    //-----------------
                }

                // Final flag states print only with bDEBUG_WriteSN_TwoLast set, which shows which
                // slots never confirmed.
                if (bDEBUG_WriteSN_TwoLast == true)
                {
                    Console.WriteLine("\nWrite_SN_LastTwoBytes() Exiting with: ");
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup1of3_Byte8of8_Written = " + bBackup1of3_Byte8of8_Written.ToString());
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup1of3_Byte7of8_Written = " + bBackup1of3_Byte7of8_Written.ToString());
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup2of3_Byte8of8_Written = " + bBackup2of3_Byte8of8_Written.ToString());
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup2of3_Byte7of8_Written = " + bBackup2of3_Byte7of8_Written.ToString());
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup3of3_Byte8of8_Written = " + bBackup3of3_Byte8of8_Written.ToString());
                    Console.WriteLine("\nWrite_SN_LastTwoBytes(): bBackup3of3_Byte7of8_Written = " + bBackup3of3_Byte7of8_Written.ToString());
                }
                else
                { }

                // All six slots must be confirmed. A single unconfirmed slot makes the whole call
                // fail, even though the other slots were written.
                if (bBackup1of3_Byte8of8_Written == true
                    && bBackup2of3_Byte8of8_Written == true
                    && bBackup3of3_Byte8of8_Written == true
                    && bBackup1of3_Byte7of8_Written == true
                    && bBackup2of3_Byte7of8_Written == true
                    && bBackup3of3_Byte7of8_Written == true)
                {
                    bMethodSuccessful = true;
                }
                else
                {
                    // Set explicitly on failure, so the caller's incoming value never survives the
                    // call.
                    bMethodSuccessful = false;
                }
            }
        }
    }
}
