/*
 * Connects the radio coordinator straight to one sensor, given the sensor's serial number and the
 * slot number 1 to 6 its last two bytes should carry. It either reaches the sensor as a known
 * sensor or adds it. To add it, the code looks the serial number up among recently deleted sensors
 * and reads a stored pair of channel numbers for the slot. It then retunes the coordinator through
 * up to four channels, and on each one it sweeps the six slot numbers until the sensor answers.
 * Afterwards it fixes the sensor's trailing bytes and PREV, reads its EEPROM values and writes the
 * coordinator's slot entries back. Results leave only through the ref flags and the shared class
 * fields such as RF_Coordinator, RADIO_CHANNEL, SN_Coordinator and SN_Sensor1 to SN_Sensor6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO.Ports; //Needed to use the SerialPort class.
using System.Threading; //Needed to delay sometimes.
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Reports its outcome only through _bMethodSuccessful and gives back no value.
        /// bCoordinatorStillConnected is cleared on the paths that treat the coordinator as lost.
        /// bAddingSensor is a value parameter, so switching it on after a failed known-sensor
        /// contact only affects the rest of this call. Wherever the add path runs,
        /// SN_NewSensor_Incoming must hold at least eight bytes, because bytes 6 and 7 of its clone
        /// are read and written. A shorter array throws, and the catch turns that into failure. A
        /// LastByteOfSNshouldBe outside 1 to 6 fails before any radio command is sent.
        /// </summary>
        private static void ContactSingleSensorDirectlyFromCoordinator(bool bAddingSensor, ref DemandAllSensorData_Input demandAllSensorData_Input, bool bSearchRadioChannels, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, byte[] SN_NewSensor_Incoming, ref bool bCoordinatorStillConnected, ref object sender, byte LastByteOfSNshouldBe, ref bool _bMethodSuccessful)
        {
            try
            {
                // Marks this method as running in the shared MajorMethodCurrentlyExecuting field.
                // Every exit sets it back to UNKNOWN_SO_EXIT: the normal end, each early return
                // and the catch. Any new return path added here must do the same, or the marker
                // stays set after the method has left.
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.ContactSingleSensorDirectlyFromCoordinator;

                // When bDEBUG_CSSDFC is on, the incoming serial number is printed byte by byte in
                // hex. This block and the other debug blocks only write to the console and change
                // no state. They can be edited or removed without affecting the order or outcome
                // of the radio steps.
                if (bDEBUG_CSSDFC)
                {
                    Console.WriteLine("\n __________________________________________________");
                    Console.WriteLine("\n = = = CSSDFC() entered for 'SN_NewSensor_Incoming' ");
                    for (int i = 0; i < SN_NewSensor_Incoming.Length; i++)
                    {
                        Console.WriteLine(" SN_NewSensor_Incoming[" + i.ToString() + "] = {0:X}", SN_NewSensor_Incoming[i]);
                    }
                }
                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): RF_Coordinator = " + RF_Coordinator.ToString());

                // Defaults for when the sensor is not being added or the lookup finds nothing: an
                // empty type array, index 0 and no match. Later code indexes
                // TypeOfSensor_RecentlyDeleted with iIndexOfMatchingSN only after
                // bRecentlyDeleted_SN_match has become true, so the empty array is never indexed.
                enumTypeOfSensor[] TypeOfSensor_RecentlyDeleted = new enumTypeOfSensor[0];
                int iIndexOfMatchingSN = 0;
                bool bRecentlyDeleted_SN_match = false;
                // The recently deleted lookup runs only when the caller asked to add. A
                // known-sensor contact that later falls back to adding is not looked up again, so
                // it goes through the sweep without a match and starts at the requested slot.
                if (bAddingSensor)
                {
                    if (bDEBUG_CSSDFC) Console.WriteLine("\n|____|____|____|____|____|____|____|____|____|");
                    if (bDEBUG_CSSDFC) Console.WriteLine("CSSDFC(): Checking recently deleted sensors...");
                    // SNofRecentlyDeletedSensors_READ returns two out values: one sensor type per
                    // deleted entry, and a two-dimensional byte array indexed as [entry, byte].
                    // Its boolean result decides whether the search runs at all.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.SNofRecentlyDeletedSensors_READ(out TypeOfSensor_RecentlyDeleted, out byte[,] SN_RecentlyDeleted);
                    // A false result only means there is no match. The method goes on and uses the
                    // slot given by LastByteOfSNshouldBe for the channel lookup and for the first
                    // sweep pass.
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_NewSensor_Incoming.GetLength(0) = " + SN_NewSensor_Incoming.GetLength(0).ToString());
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_RecentlyDeleted.GetLength(0) = " + SN_RecentlyDeleted.GetLength(0).ToString());
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_RecentlyDeleted.GetLength(1) = " + SN_RecentlyDeleted.GetLength(1).ToString());
                        // The incoming serial number is compared position by position with each
                        // stored row, so it may not be longer than a row. When it is longer, the
                        // search is skipped and only the debug branch reports it; the method
                        // continues as if nothing matched.
                        if (SN_NewSensor_Incoming.GetLength(0) <= SN_RecentlyDeleted.GetLength(1))
                        {
                            // Counts consecutive positions where the incoming byte equals the
                            // stored one. A mismatch resets the count to zero, and a run of six
                            // anywhere along the serial number counts as a match. Example: eight
                            // incoming bytes that equal a row in bytes 0 to 5 reach 6 at byte 5
                            // and match. If only byte 2 differs, the run restarts at byte 3, bytes
                            // 3 to 7 give only 5, and that row does not match.
                            int iHowMany6BytesInARowAreSame = 0;
                            // Rows are walked by the length of the type array, not by the first
                            // dimension of the byte array. Both outputs of the read must therefore
                            // describe the same entries in the same order. The first matching row
                            // wins, and its index picks the sensor type that steers both the
                            // channel lookup and the first sweep pass.
                            for (int iSensor = 0; iSensor < TypeOfSensor_RecentlyDeleted.GetLength(0); iSensor++)
                            {
                                iHowMany6BytesInARowAreSame = 0;
                                for (int iByte = 0; iByte < SN_NewSensor_Incoming.GetLength(0); iByte++)
                                {
                                    if (SN_NewSensor_Incoming[iByte] == SN_RecentlyDeleted[iSensor, iByte])
                                    {
                                        iHowMany6BytesInARowAreSame++;
                                        // Six equal bytes in a row end the byte scan for this row.
                                        // The outer loop then stores the row index and stops, so
                                        // later rows with the same serial number are never
                                        // compared.
                                        if (iHowMany6BytesInARowAreSame == 6)
                                        {
                                            bRecentlyDeleted_SN_match = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        iHowMany6BytesInARowAreSame = 0; //reset count because not same
                                    }
                                }
                                if (bRecentlyDeleted_SN_match)
                                {
                                    iIndexOfMatchingSN = iSensor;
                                    break;
                                }
                            }
                            if (bRecentlyDeleted_SN_match)
                            {
                                if (bDEBUG_CSSDFC)
                                {
                                    Console.WriteLine("\nCSSDFC(): Matching SN found amoung recently delted sensors!");
                                    Console.WriteLine("\nCSSDFC(): iIndexOfMatchingSN = " + iIndexOfMatchingSN.ToString());
                                    Console.WriteLine("\nCSSDFC(): TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN] = " + TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN].ToString());
                                }
                            }
                        }
                        else
                        {
                            // An oversized incoming array is only reported in debug output. It
                            // does not fail the method; the lookup simply ends with no match.
                            if (bDEBUG_CSSDFC) Console.WriteLine("CSSDFC(): Exception. Wrong array length.");
                        }
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SNofRecentlyDeletedSensors_READ() returned false. No record of deleted sensors on disk.");
                    }
                    if (bDEBUG_CSSDFC) Console.WriteLine("\n|____|____|____|____|____|____|____|____|____|");
                }

                // Set by each failed contact step and cleared by each successful one. It decides
                // three things: whether the channel loop stops early, whether the success or
                // restore branch runs after the loop, and the final _bMethodSuccessful, which is
                // its inverse.
                bool bSomethingFailed = false; //Used to exit loop if 'false'
                // The slot number is carried twice: as an int for RESET and as an enumSensorNumber
                // for the other commands. Both are set here from LastByteOfSNshouldBe and may be
                // replaced during the slot sweep, where the two stay in step. Any value other than
                // 1 to 6 ends the method with failure before any channel change or contact
                // attempt.
                enumSensorNumber SensorNumberOfNewSensor = enumSensorNumber.NONE_SO_EXIT;
                int iSensorNumberOfNewSensor = -1;
                // Holds the channel byte for the RADIO_CHANNEL try. It is filled from
                // RADIO_CHANNEL in that step and passed to Write_Original_RF. It starts at 26, the
                // byte of CH1_0x1A.
                byte ByteOfLastTwoOfSNthatNewSensorShouldHave = 26;
                if (LastByteOfSNshouldBe == 1)
                {
                    iSensorNumberOfNewSensor = 1;
                    SensorNumberOfNewSensor = enumSensorNumber.One;
                }
                else if (LastByteOfSNshouldBe == 2)
                {
                    iSensorNumberOfNewSensor = 2;
                    SensorNumberOfNewSensor = enumSensorNumber.Two;
                }
                else if (LastByteOfSNshouldBe == 3)
                {
                    iSensorNumberOfNewSensor = 3;
                    SensorNumberOfNewSensor = enumSensorNumber.Three;
                }
                else if (LastByteOfSNshouldBe == 4)
                {
                    iSensorNumberOfNewSensor = 4;
                    SensorNumberOfNewSensor = enumSensorNumber.Four;
                }
                else if (LastByteOfSNshouldBe == 5)
                {
                    iSensorNumberOfNewSensor = 5;
                    SensorNumberOfNewSensor = enumSensorNumber.Five;
                }
                else if (LastByteOfSNshouldBe == 6)
                {
                    iSensorNumberOfNewSensor = 6;
                    SensorNumberOfNewSensor = enumSensorNumber.Six;
                }
                else
                {
                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  'LastByteOfSNshouldBe' not supported. Returning 'false'.");
                    _bMethodSuccessful = false;
                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                    return;
                }

                // Read_RF_States fills two channel numbers for one slot. Element 0 is handled as
                // the sensor's original channel and element 1 as its temporary one. Each
                // byte-and-enum pair below is filled from the same switch case, so the byte always
                // matches the enum it goes with.
                int[] iRF_States = new int[2];
                byte ByteOfOriginalRF = 0;
                enumRadioChannelNumber OriginalRF_NewSensor = enumRadioChannelNumber.NONE_EXIT;
                byte ByteOfTemporaryRF = 0;
                enumRadioChannelNumber TemporaryRF_NewSensor = enumRadioChannelNumber.NONE_EXIT;

                // With a recently deleted match, the channel pair is read for the slot that
                // belongs to the deleted sensor's type instead of the requested slot: boom 1,
                // pitch-roll and pitch-roll-compass 2, artic boom 3, arm and arm-laser 4, bucket
                // 5, tilt bucket 6. Example: a deleted pitch-roll-compass sensor reads slot 2's
                // pair even if slot 5 is requested.
                if (bRecentlyDeleted_SN_match)
                {
                    switch (TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN])
                    {
                        case enumTypeOfSensor.BoomSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iRF_States); break;
                        case enumTypeOfSensor.PitchRollSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iRF_States); break;
                        case enumTypeOfSensor.ArticBoomSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iRF_States); break;
                        case enumTypeOfSensor.ArmSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iRF_States); break;
                        case enumTypeOfSensor.BucketSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iRF_States); break;
                        case enumTypeOfSensor.TiltBucketSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iRF_States); break;
                        case enumTypeOfSensor.PitchRollCompassSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iRF_States); break;
                        case enumTypeOfSensor.ArmLaserSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iRF_States); break;
                        // A type with no case of its own falls back to the requested slot, exactly
                        // as the no-match branch does. That branch also repeats the
                        // unsupported-slot guard.
                        default:
                            if (LastByteOfSNshouldBe == 1)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iRF_States);
                            }
                            else if (LastByteOfSNshouldBe == 2)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iRF_States);
                            }
                            else if (LastByteOfSNshouldBe == 3)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iRF_States);
                            }
                            else if (LastByteOfSNshouldBe == 4)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iRF_States);
                            }
                            else if (LastByteOfSNshouldBe == 5)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iRF_States);
                            }
                            else if (LastByteOfSNshouldBe == 6)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iRF_States);
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' not supported. Returning 'false'.");
                                _bMethodSuccessful = false;
                                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                return;
                            }
                            break;
                    }
                }
                else
                {
                    // Without a match, LastByteOfSNshouldBe alone chooses whose channel pair is
                    // read. The final else cannot be reached after the earlier slot check, but it
                    // keeps the same fail-and-return shape.
                    if (LastByteOfSNshouldBe == 1)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iRF_States);
                    }
                    else if (LastByteOfSNshouldBe == 2)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iRF_States);
                    }
                    else if (LastByteOfSNshouldBe == 3)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iRF_States);
                    }
                    else if (LastByteOfSNshouldBe == 4)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iRF_States);
                    }
                    else if (LastByteOfSNshouldBe == 5)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iRF_States);
                    }
                    else if (LastByteOfSNshouldBe == 6)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iRF_States);
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' not supported. Returning 'false'.");
                        _bMethodSuccessful = false;
                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                        return;
                    }
                }

                // Channel number n from 1 to 16 maps to byte 27 − n, which is the value written in
                // hex in the enum name. Examples: 1 gives 26 (0x1A), 3 gives 24 (0x18), 16 gives
                // 11 (0x0B). Any value outside 1 to 16, including 0 (the array's initial value),
                // falls back to CH1_0x1A and byte 26.
                switch (iRF_States[0])
                {
                    case 1:
                        ByteOfOriginalRF = 26;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 2:
                        ByteOfOriginalRF = 25;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 3:
                        ByteOfOriginalRF = 24;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 4:
                        ByteOfOriginalRF = 23;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 5:
                        ByteOfOriginalRF = 22;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 6:
                        ByteOfOriginalRF = 21;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 7:
                        ByteOfOriginalRF = 20;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 8:
                        ByteOfOriginalRF = 19;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 9:
                        ByteOfOriginalRF = 18;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 10:
                        ByteOfOriginalRF = 17;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 11:
                        ByteOfOriginalRF = 16;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 12:
                        ByteOfOriginalRF = 15;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 13:
                        ByteOfOriginalRF = 14;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 14:
                        ByteOfOriginalRF = 13;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 15:
                        ByteOfOriginalRF = 12;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 16:
                        ByteOfOriginalRF = 11;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH16_0x0B;
                        break;
                    default:
                        ByteOfOriginalRF = 26;
                        OriginalRF_NewSensor = enumRadioChannelNumber.CH1_0x1A;
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                        break;
                }
                // The enum copy only feeds the debug print below. The channel loop works with
                // OriginalRF_NewSensor and ByteOfOriginalRF directly.
                byte ByteOriginalRF_NewSensor = ByteOfOriginalRF;
                enumRadioChannelNumber enumOriginalRF_NewSensor = OriginalRF_NewSensor;
                // Same mapping for the temporary channel in element 1. For example, 5 gives byte
                // 22 and CH5_0x16. An unknown value again falls back to channel 1.
                switch (iRF_States[1])
                {
                    case 1:
                        ByteOfTemporaryRF = 26;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 2:
                        ByteOfTemporaryRF = 25;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 3:
                        ByteOfTemporaryRF = 24;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 4:
                        ByteOfTemporaryRF = 23;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 5:
                        ByteOfTemporaryRF = 22;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 6:
                        ByteOfTemporaryRF = 21;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 7:
                        ByteOfTemporaryRF = 20;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 8:
                        ByteOfTemporaryRF = 19;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 9:
                        ByteOfTemporaryRF = 18;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 10:
                        ByteOfTemporaryRF = 17;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 11:
                        ByteOfTemporaryRF = 16;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 12:
                        ByteOfTemporaryRF = 15;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 13:
                        ByteOfTemporaryRF = 14;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 14:
                        ByteOfTemporaryRF = 13;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 15:
                        ByteOfTemporaryRF = 12;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 16:
                        ByteOfTemporaryRF = 11;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH16_0x0B;
                        break;
                    default:
                        ByteOfTemporaryRF = 26;
                        TemporaryRF_NewSensor = enumRadioChannelNumber.CH1_0x1A;
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Temporary RF of sensor is unknown. Assuming CH1_0x1A..");
                        break;
                }
                byte ByteTemporaryRF_NewSensor = ByteOfTemporaryRF;
                enumRadioChannelNumber enumTemporaryRF_NewSensor = TemporaryRF_NewSensor;

                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Disk reads OriginalRF_NewSensor = " + enumOriginalRF_NewSensor.ToString());
                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Disk reads TemporaryRF_NewSensor = " + enumTemporaryRF_NewSensor.ToString());

                //Sweep to find ch of new sensor. I don't want the new sensor to know where the coordinator is so designed procedure this way
                for (int jx = 0; jx < 4; jx++)
                {
                    // Without a search, the loop runs exactly once. jx becomes 3, the retune steps
                    // in the else are skipped, and the coordinator stays on the channel it already
                    // had. After the contact attempt, the increment to 4 ends the loop whether or
                    // not the attempt worked.
                    if (!bSearchRadioChannels)
                    {
                        jx = 3;
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC():  bSearchRadioChannels == false.");
                        //We don't need to find radio channel, so break out of 'for' loop
                    }
                    else
                    {
                        // The four channel tries run in a fixed order: temporary channel, original
                        // channel, CH1_0x1A, then RADIO_CHANNEL. The jx tests are separate ifs,
                        // not else-ifs, so moving jx forward to skip a step makes the next step
                        // run in the same pass. For example, with both stored channel numbers
                        // equal to 4, pass 1 jumps to 2 and tries CH1_0x1A at once; the loop then
                        // ends after pass 3 with its RADIO_CHANNEL try.
                        if (jx == 0)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 0. Testing temporary RF.");
                            // Only the coordinator is retuned here. If it refuses, it counts as
                            // lost and the method ends before any contact attempt. RF_Coordinator
                            // follows the coordinator only after a successful change, and on
                            // success that value is what gets stored for the sensor.
                            Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, TemporaryRF_NewSensor, ref demandAllSensorData_Input, ref bCommandSuccessful);
                            if (bCommandSuccessful)
                            {
                                RF_Coordinator = TemporaryRF_NewSensor;
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                bCoordinatorStillConnected = false;
                                _bMethodSuccessful = false;
                                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                return;
                            }
                            // After the tune has taken effect, the same channel is written in its
                            // byte form. ByteOfTemporaryRF came from the same switch case as
                            // TemporaryRF_NewSensor, so the two always agree: 27 − n for channel
                            // n.
                            Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfTemporaryRF, ref bCommandSuccessful, ref demandAllSensorData_Input);
                        }
                        if (jx == 1)
                        {
                            // The original channel is tried only when it differs from the
                            // temporary one, because pass 0 has just used that channel.
                            if (iRF_States[0] != iRF_States[1]) //if they are not equal
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 1. Testing original RF.");
                                // Same retune as in pass 0, this time to the original channel. A
                                // refusal again counts the coordinator as lost and ends the method
                                // before any contact attempt on this channel.
                                Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OriginalRF_NewSensor, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    RF_Coordinator = OriginalRF_NewSensor;
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                    bCoordinatorStillConnected = false;
                                    _bMethodSuccessful = false;
                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }
                                // The byte matches the channel just set. For example, an original
                                // channel number of 2 gives 25 together with CH2_0x19.
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfOriginalRF, ref bCommandSuccessful, ref demandAllSensorData_Input);
                            }
                            else
                            {
                                // Setting jx to 2 moves straight to the CH1_0x1A step in this same
                                // pass. The increment that follows makes jx 3, so the loop has one
                                // pass fewer.
                                jx = 2;
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 1. temp RF == org RF. Skipping iteration.");
                            }
                        }
                        if (jx == 2)
                        {
                            // CH1_0x1A is tried only if neither stored channel number is 1, since
                            // otherwise pass 0 or pass 1 already used it.
                            if (iRF_States[0] != 1 && iRF_States[1] != 1)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 2. CH1_0x1A not yet tested so doing so.");
                                Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, enumRadioChannelNumber.CH1_0x1A, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                    bCoordinatorStillConnected = false;
                                    _bMethodSuccessful = false;
                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }
                                // 26 is the byte of CH1_0x1A, the channel just tuned to.
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, 26, ref bCommandSuccessful, ref demandAllSensorData_Input);
                            }
                            else
                            {
                                // Jumping to 3 runs the RADIO_CHANNEL step in this same pass. The
                                // increment afterwards ends the loop.
                                jx = 3;
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 2. RF 0x1A already tested. Skipping iteration.");
                            }
                        }
                        if (jx == 3)
                        {
                            // The last try uses the shared RADIO_CHANNEL, but only if it is none
                            // of the three channels already considered. Otherwise every candidate
                            // has failed: the method returns failure at once and does not reach
                            // the closing block that retunes the coordinator to RADIO_CHANNEL. The
                            // coordinator then stays on the last channel it was tuned to.
                            if ((RADIO_CHANNEL != TemporaryRF_NewSensor) && (RADIO_CHANNEL != OriginalRF_NewSensor) && 
                                (RADIO_CHANNEL != enumRadioChannelNumber.CH1_0x1A)) //not yet tested
                            { 
                                // Starts true so that only the two error cases in the switch stop
                                // the retune. Every listed channel leaves it true.
                                bCommandSuccessful = true;//precondition
                                // The same mapping runs in reverse, from enum to byte: CH16_0x0B
                                // gives 11, CH5_0x16 gives 22, CH1_0x1A gives 26. The mismatch
                                // marker, or any value not listed, skips the retune. The contact
                                // attempt below then runs on whatever channel the coordinator was
                                // last tuned to, and RF_Coordinator keeps that channel.
                                switch (RADIO_CHANNEL)
                                {
                                    case enumRadioChannelNumber.CH16_0x0B:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 11;
                                        break;
                                    case enumRadioChannelNumber.CH15_0x0C:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 12;
                                        break;
                                    case enumRadioChannelNumber.CH14_0x0D:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 13;
                                        break;
                                    case enumRadioChannelNumber.CH13_0x0E:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 14;
                                        break;
                                    case enumRadioChannelNumber.CH12_0x0F:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 15;
                                        break;
                                    case enumRadioChannelNumber.CH11_0x10:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 16;
                                        break;
                                    case enumRadioChannelNumber.CH10_0x11:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 17;
                                        break;
                                    case enumRadioChannelNumber.CH9_0x12:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 18;
                                        break;
                                    case enumRadioChannelNumber.CH8_0x13:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 19;
                                        break;
                                    case enumRadioChannelNumber.CH7_0x14:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 20;
                                        break;
                                    case enumRadioChannelNumber.CH6_0x15:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 21;
                                        break;
                                    case enumRadioChannelNumber.CH5_0x16:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 22;
                                        break;
                                    case enumRadioChannelNumber.CH4_0x17:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 23;
                                        break;
                                    case enumRadioChannelNumber.CH3_0x18:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 24;
                                        break;
                                    case enumRadioChannelNumber.CH2_0x19:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 25;
                                        break;
                                    case enumRadioChannelNumber.CH1_0x1A:
                                        ByteOfLastTwoOfSNthatNewSensorShouldHave = 26;
                                        break;
                                    case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. ERROR_RF_Mismatch_Btw_Sensors so 'RADIO_CHANNEL' cannot be tested");
                                        bCommandSuccessful = false;
                                        break;
                                    default:
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. Exception. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString()
                                            + ". Aborting method.");
                                        bCommandSuccessful = false;
                                        break;
                                }

                                if (bCommandSuccessful)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): jx == 3. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString() + " not yet tested so doing so.");
                                    // A refused retune to RADIO_CHANNEL is handled like the
                                    // earlier steps: the coordinator counts as lost and the method
                                    // ends.
                                    Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                    if (bCommandSuccessful)
                                    {
                                        RF_Coordinator = RADIO_CHANNEL;
                                    }
                                    else
                                    {
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                        bCoordinatorStillConnected = false;
                                        _bMethodSuccessful = false;
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }

                                    // Writes the byte derived from RADIO_CHANNEL in the switch
                                    // above, for example 22 for CH5_0x16.
                                    Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfLastTwoOfSNthatNewSensorShouldHave, ref bCommandSuccessful, ref demandAllSensorData_Input);
                                }
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. 'RADIO_CHANNEL' already tested and failed so returning 'false'");
                                _bMethodSuccessful = false;
                                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                return;
                            }
                        }
                    }
                    // ContactKnownSensorDirectly gets the first six incoming bytes followed by the
                    // requested slot number twice, for example six bytes then 02 02 for slot 2.
                    // Only indices 0 to 5 of the incoming array are read on this path. On success
                    // the add path is skipped. On failure bAddingSensor is switched on, so this
                    // pass and every later one take the add path instead.
                    if (!bAddingSensor)
                    {
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC() calls ContactKnownSensorDirectly()...");
                        ContactKnownSensorDirectly(new byte[] { SN_NewSensor_Incoming[0], SN_NewSensor_Incoming[1], SN_NewSensor_Incoming[2],
                            SN_NewSensor_Incoming[3], SN_NewSensor_Incoming[4], SN_NewSensor_Incoming[5], LastByteOfSNshouldBe, LastByteOfSNshouldBe }, true,
                            ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        // On success bSomethingFailed stays false. The check at the end of the
                        // pass then stops the channel loop, so RF_Coordinator keeps the channel
                        // this pass ran on.
                        if (bCommandSuccessful)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): ContactKnownSensorDirectly() successful. Returning 'true'.");
                            bSomethingFailed = false; //precondition
                            // bDirectSingleSensorLinkRunning is a shared field. On a later add
                            // attempt, the add path reads it to decide whether an existing link
                            // should be checked before the full sweep.
                            bDirectSingleSensorLinkRunning = true;
                        }
                        else
                        {
                            //Leaving the "byte[] SN_Sensor_Incoming" gotten earlier in tact to use now.
                            bAddingSensor = true;
                        }
                    }
                    // Also entered in the same pass right after a failed known-sensor contact,
                    // because bAddingSensor has just been switched on.
                    if (bAddingSensor)
                    {
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): bAddingSensor == true. 'ContactKnownSensorDirectly()' not called.");

                        // The sweep works on a copy, so setting bytes 6 and 7 to trial slot
                        // numbers never changes the caller's array. The clone has the same length
                        // as the incoming array, so it has to reach index 7.
                        byte[] SN_NewSensor = (byte[])SN_NewSensor_Incoming.Clone();
                        // Chooses between reusing a direct link that already exists and running
                        // the full slot sweep. It starts true and is cleared only when the
                        // coordinator's NEXT and the sensor's PREV both check out.
                        bool _bWasntLinkrunningSoErrors = true;
                        byte[] SN_NEXT = new byte[8];
                        byte[] SN_NEXTcoordinator = new byte[8];

                        // Declared inside the pass, so they record only the coordinator entries
                        // rewritten during this pass. Each flag set here makes the restore step at
                        // the end of the pass write that entry back from its SN_SensorN array.
                        bool bSN_Sensor1_Changed = false;
                        bool bSN_Sensor2_Changed = false;
                        bool bSN_Sensor3_Changed = false;
                        bool bSN_Sensor4_Changed = false;
                        bool bSN_Sensor5_Changed = false;
                        bool bSN_Sensor6_Changed = false;

                        // Reads the coordinator's own serial number into the shared
                        // SN_Coordinator. The PREV comparison and the PREV writes on the sensor
                        // use it, so this read has to happen before any of them.
                        Read_SN(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_Coordinator, ref bCommandSuccessful);
                        if (bDEBUG_CSSDFC)
                        {
                            Console.WriteLine("\nCSSDFC(): Just updated 'SN_Coordinator':");
                            for (int i = 0; i < 8; i++)
                            {
                                Console.WriteLine("SN_Coordinator[" + i.ToString() + "] = {0:X}", SN_Coordinator[i]);
                            }
                        }

                        // When a direct link is already flagged, the coordinator's NEXT is read
                        // before anything is rewritten. If NEXT's last two bytes both equal the
                        // requested slot number (for slot 3, NEXT ends 03 03), the stream is
                        // started to that slot and the sensor's PREV is compared with
                        // SN_Coordinator. Any other NEXT value leads to the full sweep. The slot
                        // comes from NEXT's own bytes; a pair outside 1 to 6 gives NONE_SO_EXIT,
                        // and then no case below starts a stream.
                        if (bDirectSingleSensorLinkRunning)
                        {
                            //'ContactKnownSensorDirectly()' failed, but we are still in 'bDirectSingleSensorLinkRunning' mode. Can't know why it failed.
                            Read_NEXT(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_NEXTcoordinator, ref bCommandSuccessful);
                            if (SN_NEXTcoordinator[6] == LastByteOfSNshouldBe && SN_NEXTcoordinator[7] == LastByteOfSNshouldBe)
                            {
                                //Coordinator is directly linked to the sensor, we can start streaming from the sensor
                                if (SN_NEXTcoordinator[6] == 1 && SN_NEXTcoordinator[7] == 1)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.One;
                                }
                                else if (SN_NEXTcoordinator[6] == 2 && SN_NEXTcoordinator[7] == 2)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.Two;
                                }
                                else if (SN_NEXTcoordinator[6] == 3 && SN_NEXTcoordinator[7] == 3)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.Three;
                                }
                                else if (SN_NEXTcoordinator[6] == 4 && SN_NEXTcoordinator[7] == 4)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.Four;
                                }
                                else if (SN_NEXTcoordinator[6] == 5 && SN_NEXTcoordinator[7] == 5)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.Five;
                                }
                                else if (SN_NEXTcoordinator[6] == 6 && SN_NEXTcoordinator[7] == 6)
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.Six;
                                }
                                else
                                {
                                    SensorNumberOfNewSensor = enumSensorNumber.NONE_SO_EXIT;
                                }
                                // GetAddressOfLastSensorInChain is set to the slot before
                                // StartStream is called. The six cases differ only in that value.
                                switch (SensorNumberOfNewSensor)
                                {
                                    case enumSensorNumber.One:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Two:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Three:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Four:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Five:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Six:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                        StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                }
                                //Make sure the PREV within the sensor also points to the coordinator, or else the connection is not trustworthy
                                Read_PREV_AndCompare(false, ref demandAllSensorData_Input, SensorNumberOfNewSensor, SN_Coordinator, ref bCommandSuccessful);
                                // If the comparison succeeds, the existing link is reused. The
                                // slot is recorded in DirectSingleSensorLinkRunningWith, and the
                                // sweep and the trailing-byte rewrite are skipped. The EEPROM
                                // read, the update of the shared serial arrays and the
                                // trailing-byte restore still run. The shared array updated then
                                // is chosen by the incoming serial number's own bytes 6 and 7.
                                if (bCommandSuccessful)
                                {
                                    _bWasntLinkrunningSoErrors = false; //Because already good
                                    switch (SensorNumberOfNewSensor)
                                    {
                                        case enumSensorNumber.One:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.One;
                                            break;
                                        case enumSensorNumber.Two:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.Two;
                                            break;
                                        case enumSensorNumber.Three:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.Three;
                                            break;
                                        case enumSensorNumber.Four:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.Four;
                                            break;
                                        case enumSensorNumber.Five:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.Five;
                                            break;
                                        case enumSensorNumber.Six:
                                            DirectSingleSensorLinkRunningWith = enumSensorNumber.Six;
                                            break;
                                    }
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Existing direct sensor link successfully re-established. DirectSingleSensorLinkRunningWith = " + DirectSingleSensorLinkRunningWith.ToString());
                                    bCoordinatorStillConnected = true;
                                    bSomethingFailed = false;
                                }
                                else
                                {
                                    _bWasntLinkrunningSoErrors = true; //Setup to proceed with stuff
                                }
                            }
                            else
                            {
                                _bWasntLinkrunningSoErrors = true; //Resetting setup to proceed with stuff
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): No direct link to this sensor already exists");
                            }
                        }
                        else
                        {
                            _bWasntLinkrunningSoErrors = true; //Resetting setup to proceed with stuff
                        }

                        // The sweep points the coordinator's NEXT at the new sensor one trial slot
                        // at a time. It stops at the first trial where a PREV reset on the sensor
                        // succeeds.
                        if (_bWasntLinkrunningSoErrors)
                        {
                            // The sweep flags the direct link as running and clears the failure
                            // flag. After that, bSomethingFailed carries from one pass to the next
                            // and is cleared only by a pass that reaches the sensor. After six
                            // failed passes it is still true.
                            bDirectSingleSensorLinkRunning = true;
                            bSomethingFailed = false;
                            bCoordinatorStillConnected = true;
                            // Collects the slot numbers already tried, so each pass after the
                            // first can choose one not yet used. Capacity 6 matches the six
                            // passes.
                            Stack StackOfSensorsThatHaveBeenContacted = new Stack(6);
                            // Slot numbers as bytes, used both as trailing serial bytes and as the
                            // values pushed on the stack. The non-generic Stack's Contains
                            // compares the boxed bytes by value, so the checks below find these
                            // numbers.
                            byte bySensorNumber_One = 1;
                            byte bySensorNumber_Two = 2;
                            byte bySensorNumber_Three = 3;
                            byte bySensorNumber_Four = 4;
                            byte bySensorNumber_Five = 5;
                            byte bySensorNumber_Six = 6;

                            //ix = Number of sensors to try testing
                            for (int ix = 0; ix < 6; ix++)
                            {
                                // Each pass tries one slot number for the sensor by giving its
                                // serial number those two trailing bytes. After the first pick,
                                // the fixed choices below (1 or 2, then 2 or 4, 4 or 5, 5 or 6, 6
                                // or 3) cover all six slots exactly once, whatever the first pick.
                                // A first pick of 3 gives 3, 1, 2, 4, 5, 6; of 1 gives 1, 2, 4, 5,
                                // 6, 3; of 5 gives 5, 1, 2, 4, 6, 3.
                                bCommandSuccessful = true; //precondition

                                if (ix == 0)
                                {
                                    // First testing SN of new sensor is
                                    if (bRecentlyDeleted_SN_match)
                                    {
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN matching recently deleted sensor");
                                        // With a match, the first pass starts at the slot of the
                                        // deleted sensor's type, using the same type-to-slot pairs
                                        // as the channel lookup. An unlisted type falls back to
                                        // LastByteOfSNshouldBe.
                                        switch (TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN])
                                        {
                                            case enumTypeOfSensor.BoomSensor:
                                                iSensorNumberOfNewSensor = 1;
                                                SensorNumberOfNewSensor = enumSensorNumber.One;
                                                // Both trailing bytes get the slot number, so the
                                                // trial serial number is the six incoming bytes
                                                // followed by 01 01. Pushing the slot marks it as
                                                // tried for the later passes.
                                                SN_NewSensor[6] = bySensorNumber_One;
                                                SN_NewSensor[7] = bySensorNumber_One;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_One);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x01 0x01 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.PitchRollSensor:
                                            case enumTypeOfSensor.PitchRollCompassSensor:
                                                iSensorNumberOfNewSensor = 2;
                                                SensorNumberOfNewSensor = enumSensorNumber.Two;
                                                SN_NewSensor[6] = bySensorNumber_Two;
                                                SN_NewSensor[7] = bySensorNumber_Two;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Two);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x02 0x02 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.ArticBoomSensor:
                                                iSensorNumberOfNewSensor = 3;
                                                SensorNumberOfNewSensor = enumSensorNumber.Three;
                                                SN_NewSensor[6] = bySensorNumber_Three;
                                                SN_NewSensor[7] = bySensorNumber_Three;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Three);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x03 0x03 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.ArmSensor:
                                            case enumTypeOfSensor.ArmLaserSensor:
                                                iSensorNumberOfNewSensor = 4;
                                                SensorNumberOfNewSensor = enumSensorNumber.Four;
                                                SN_NewSensor[6] = bySensorNumber_Four;
                                                SN_NewSensor[7] = bySensorNumber_Four;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Four);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x04 0x04 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.BucketSensor:
                                                iSensorNumberOfNewSensor = 5;
                                                SensorNumberOfNewSensor = enumSensorNumber.Five;
                                                SN_NewSensor[6] = bySensorNumber_Five;
                                                SN_NewSensor[7] = bySensorNumber_Five;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Five);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x05 0x05 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.TiltBucketSensor:
                                                iSensorNumberOfNewSensor = 6;
                                                SensorNumberOfNewSensor = enumSensorNumber.Six;
                                                SN_NewSensor[6] = bySensorNumber_Six;
                                                SN_NewSensor[7] = bySensorNumber_Six;
                                                StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Six);
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x06 0x06 (recently deleted)...");
                                                break;
                                            default:
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Failed to find sensor type recently deleted! Using standard search instead.");
                                                if (LastByteOfSNshouldBe == 1)
                                                {
                                                    iSensorNumberOfNewSensor = 1;
                                                    SensorNumberOfNewSensor = enumSensorNumber.One;
                                                    SN_NewSensor[6] = bySensorNumber_One;
                                                    SN_NewSensor[7] = bySensorNumber_One;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_One);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 2)
                                                {
                                                    iSensorNumberOfNewSensor = 2;
                                                    SensorNumberOfNewSensor = enumSensorNumber.Two;
                                                    SN_NewSensor[6] = bySensorNumber_Two;
                                                    SN_NewSensor[7] = bySensorNumber_Two;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Two);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 3)
                                                {
                                                    iSensorNumberOfNewSensor = 3;
                                                    SensorNumberOfNewSensor = enumSensorNumber.Three;
                                                    SN_NewSensor[6] = bySensorNumber_Three;
                                                    SN_NewSensor[7] = bySensorNumber_Three;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Three);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 4)
                                                {
                                                    iSensorNumberOfNewSensor = 4;
                                                    SensorNumberOfNewSensor = enumSensorNumber.Four;
                                                    SN_NewSensor[6] = bySensorNumber_Four;
                                                    SN_NewSensor[7] = bySensorNumber_Four;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Four);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 5)
                                                {
                                                    iSensorNumberOfNewSensor = 5;
                                                    SensorNumberOfNewSensor = enumSensorNumber.Five;
                                                    SN_NewSensor[6] = bySensorNumber_Five;
                                                    SN_NewSensor[7] = bySensorNumber_Five;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Five);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 6)
                                                {
                                                    iSensorNumberOfNewSensor = 6;
                                                    SensorNumberOfNewSensor = enumSensorNumber.Six;
                                                    SN_NewSensor[6] = bySensorNumber_Six;
                                                    SN_NewSensor[7] = bySensorNumber_Six;
                                                    StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Six);
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 as expected");
                                                }
                                                else
                                                {
                                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' NOT supported. Returning 'false'.");
                                                    _bMethodSuccessful = false;
                                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                                    return;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Without a match, the requested slot is tried first. A
                                        // sensor that already carries those trailing bytes is
                                        // therefore tested before any other slot.
                                        if (LastByteOfSNshouldBe == 1)
                                        {
                                            iSensorNumberOfNewSensor = 1;
                                            SensorNumberOfNewSensor = enumSensorNumber.One;
                                            SN_NewSensor[6] = bySensorNumber_One;
                                            SN_NewSensor[7] = bySensorNumber_One;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_One);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 2) // == Sense_2
                                        {
                                            iSensorNumberOfNewSensor = 2;
                                            SensorNumberOfNewSensor = enumSensorNumber.Two;
                                            SN_NewSensor[6] = bySensorNumber_Two;
                                            SN_NewSensor[7] = bySensorNumber_Two;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Two);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 3)
                                        {
                                            iSensorNumberOfNewSensor = 3;
                                            SensorNumberOfNewSensor = enumSensorNumber.Three;
                                            SN_NewSensor[6] = bySensorNumber_Three;
                                            SN_NewSensor[7] = bySensorNumber_Three;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Three);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 4)
                                        {
                                            iSensorNumberOfNewSensor = 4;
                                            SensorNumberOfNewSensor = enumSensorNumber.Four;
                                            SN_NewSensor[6] = bySensorNumber_Four;
                                            SN_NewSensor[7] = bySensorNumber_Four;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Four);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 5)
                                        {
                                            iSensorNumberOfNewSensor = 5;
                                            SensorNumberOfNewSensor = enumSensorNumber.Five;
                                            SN_NewSensor[6] = bySensorNumber_Five;
                                            SN_NewSensor[7] = bySensorNumber_Five;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Five);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 6)
                                        {
                                            iSensorNumberOfNewSensor = 6;
                                            SensorNumberOfNewSensor = enumSensorNumber.Six;
                                            SN_NewSensor[6] = bySensorNumber_Six;
                                            SN_NewSensor[7] = bySensorNumber_Six;
                                            StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Six);
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 as expected");
                                        }
                                        else
                                        {
                                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' NOT supported. Returning 'false'.");
                                            _bMethodSuccessful = false;
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                }
                                else if (ix == 1)
                                {
                                    // Sweeping to other sensor types
                                    if (StackOfSensorsThatHaveBeenContacted.Contains(bySensorNumber_One))
                                    {
                                        // Pass 1 tries slot 2 when slot 1 was the first pick, and
                                        // slot 1 otherwise.
                                        iSensorNumberOfNewSensor = 2;
                                        SensorNumberOfNewSensor = enumSensorNumber.Two;
                                        SN_NewSensor[6] = bySensorNumber_Two;
                                        SN_NewSensor[7] = bySensorNumber_Two;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Two);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 ");
                                    }
                                    else
                                    {
                                        iSensorNumberOfNewSensor = 1;
                                        SensorNumberOfNewSensor = enumSensorNumber.One;
                                        SN_NewSensor[6] = bySensorNumber_One;
                                        SN_NewSensor[7] = bySensorNumber_One;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_One);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 ");
                                    }
                                }
                                else if (ix == 2)
                                {
                                    // Pass 2 tries slot 4 when slot 2 has been tried, either as
                                    // the first pick or in pass 1, and slot 2 otherwise.
                                    if (StackOfSensorsThatHaveBeenContacted.Contains(bySensorNumber_Two))
                                    {
                                        iSensorNumberOfNewSensor = 4;
                                        SensorNumberOfNewSensor = enumSensorNumber.Four;
                                        SN_NewSensor[6] = bySensorNumber_Four;
                                        SN_NewSensor[7] = bySensorNumber_Four;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Four);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 ");
                                    }
                                    else
                                    {
                                        iSensorNumberOfNewSensor = 2;
                                        SensorNumberOfNewSensor = enumSensorNumber.Two;
                                        SN_NewSensor[6] = bySensorNumber_Two;
                                        SN_NewSensor[7] = bySensorNumber_Two;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Two);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 ");
                                    }
                                }
                                else if (ix == 3)
                                {
                                    // Pass 3 tries slot 5 when slot 4 has been tried, and slot 4
                                    // otherwise. For a first pick of 4 the order so far is 4, 1,
                                    // 2, so 5 comes next.
                                    if (StackOfSensorsThatHaveBeenContacted.Contains(bySensorNumber_Four))
                                    {
                                        iSensorNumberOfNewSensor = 5;
                                        SensorNumberOfNewSensor = enumSensorNumber.Five;
                                        SN_NewSensor[6] = bySensorNumber_Five;
                                        SN_NewSensor[7] = bySensorNumber_Five;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Five);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 ");
                                    }
                                    else
                                    {
                                        iSensorNumberOfNewSensor = 4;
                                        SensorNumberOfNewSensor = enumSensorNumber.Four;
                                        SN_NewSensor[6] = bySensorNumber_Four;
                                        SN_NewSensor[7] = bySensorNumber_Four;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Four);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 ");
                                    }
                                }
                                else if (ix == 4)
                                {
                                    // Pass 4 tries slot 6 when slot 5 has been tried, and slot 5
                                    // otherwise.
                                    if (StackOfSensorsThatHaveBeenContacted.Contains(bySensorNumber_Five))
                                    {
                                        iSensorNumberOfNewSensor = 6;
                                        SensorNumberOfNewSensor = enumSensorNumber.Six;
                                        SN_NewSensor[6] = bySensorNumber_Six;
                                        SN_NewSensor[7] = bySensorNumber_Six;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Six);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 ");
                                    }
                                    else
                                    {
                                        iSensorNumberOfNewSensor = 5;
                                        SensorNumberOfNewSensor = enumSensorNumber.Five;
                                        SN_NewSensor[6] = bySensorNumber_Five;
                                        SN_NewSensor[7] = bySensorNumber_Five;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Five);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 ");
                                    }
                                }
                                else if (ix == 5)
                                {
                                    // Pass 5 turns to slot 3 only when slot 6 has been tried.
                                    // Passes 1 to 4 never offer 3, so a sensor answering on slot 3
                                    // is reached either by the first pick or here in the last
                                    // pass.
                                    if (StackOfSensorsThatHaveBeenContacted.Contains(bySensorNumber_Six))
                                    {
                                        iSensorNumberOfNewSensor = 3;
                                        SensorNumberOfNewSensor = enumSensorNumber.Three;
                                        SN_NewSensor[6] = bySensorNumber_Three;
                                        SN_NewSensor[7] = bySensorNumber_Three;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Three);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 ");
                                    }
                                    else
                                    {
                                        iSensorNumberOfNewSensor = 6;
                                        SensorNumberOfNewSensor = enumSensorNumber.Six;
                                        SN_NewSensor[6] = bySensorNumber_Six;
                                        SN_NewSensor[7] = bySensorNumber_Six;
                                        StackOfSensorsThatHaveBeenContacted.Push(bySensorNumber_Six);
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 ");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): for-loop error ");
                                }

                                //If 'SN_NewSensor' couldn't be read assume broken, return 'false'.
                                if (bCommandSuccessful)
                                {
                                    // Every pass first puts the fixed trailing bytes back into the
                                    // six shared SN_SensorN arrays, so each ends with its own slot
                                    // number again. Only bytes 6 and 7 are touched, and the first
                                    // six bytes of each array stay as they were.
                                    SN_Sensor1[6] = bySensorNumber_One; SN_Sensor1[7] = bySensorNumber_One;
                                    SN_Sensor2[6] = bySensorNumber_Two; SN_Sensor2[7] = bySensorNumber_Two;
                                    SN_Sensor3[6] = bySensorNumber_Three; SN_Sensor3[7] = bySensorNumber_Three;
                                    SN_Sensor4[6] = bySensorNumber_Four; SN_Sensor4[7] = bySensorNumber_Four;
                                    SN_Sensor5[6] = bySensorNumber_Five; SN_Sensor5[7] = bySensorNumber_Five;
                                    SN_Sensor6[6] = bySensorNumber_Six; SN_Sensor6[7] = bySensorNumber_Six;

                                    if (bDEBUG_CSSDFC)
                                    {
                                        Console.WriteLine("\nCSSDFC(): SensorNumberOfNewSensor = " + SensorNumberOfNewSensor.ToString());
                                        for (int jz = 0; jz < SN_NewSensor.Length; jz++)
                                        {
                                            Console.WriteLine(" SN_NewSensor[" + jz.ToString() + "] = {0:X}", SN_NewSensor[jz]);
                                        }
                                        Console.WriteLine("\nCSSDFC(): Preparing to temporarily change NEXT adr of Coord to 'SN_NewSensor'...");
                                    }

                                    // The full eight-byte trial serial number is copied into the
                                    // shared SN_NewSensorToSearchFor before the coordinator is
                                    // reconfigured. It is copied again after a successful
                                    // trailing-byte rewrite.
                                    SN_NewSensorToSearchFor[0] = SN_NewSensor[0];
                                    SN_NewSensorToSearchFor[1] = SN_NewSensor[1];
                                    SN_NewSensorToSearchFor[2] = SN_NewSensor[2];
                                    SN_NewSensorToSearchFor[3] = SN_NewSensor[3];
                                    SN_NewSensorToSearchFor[4] = SN_NewSensor[4];
                                    SN_NewSensorToSearchFor[5] = SN_NewSensor[5];
                                    SN_NewSensorToSearchFor[6] = SN_NewSensor[6];
                                    SN_NewSensorToSearchFor[7] = SN_NewSensor[7];

                                    // The trial serial number is stored in the coordinator's entry
                                    // for the trial slot, and the slot is marked in its
                                    // bSN_SensorN_Changed flag so the restore step writes it back
                                    // later. A failed write shows only in the debug print. What
                                    // steers the flow is bCoordinatorConnected_ClassVar, which the
                                    // call updates by reference.
                                    switch (SensorNumberOfNewSensor)
                                    {
                                        case enumSensorNumber.One:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.One, ref bCommandSuccessful);
                                            bSN_Sensor1_Changed = true;
                                            break;
                                        case enumSensorNumber.Two:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Two, ref bCommandSuccessful);
                                            bSN_Sensor2_Changed = true;
                                            break;
                                        case enumSensorNumber.Three:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Three, ref bCommandSuccessful);
                                            bSN_Sensor3_Changed = true;
                                            break;
                                        case enumSensorNumber.Four:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Four, ref bCommandSuccessful);
                                            bSN_Sensor4_Changed = true;
                                            break;
                                        case enumSensorNumber.Five:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Five, ref bCommandSuccessful);
                                            bSN_Sensor5_Changed = true;
                                            break;
                                        case enumSensorNumber.Six:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Six, ref bCommandSuccessful);
                                            bSN_Sensor6_Changed = true;
                                            break;
                                    }
                                    if (bDEBUG_CSSDFC)
                                    {
                                        if (bCommandSuccessful)
                                        {
                                            Console.WriteLine("\nCSSDFC(): 'SN_NewSensor' successfully written to EEPROM of Coordinator.");
                                        }
                                        else
                                        {
                                            Console.WriteLine("\nCSSDFC(): Failed to write 'SN_NewSensor' to EEPROM of Coordinator.");
                                        }
                                    }
                                    // Only a coordinator still reported as connected gets its NEXT
                                    // pointed at the trial serial number and reset. Otherwise the
                                    // method ends with failure at once, without the entry restore
                                    // further down.
                                    if (bCoordinatorConnected_ClassVar)
                                    {
                                        // 2) Write 'NEXT' of Coordinator, to cause a jump to the new sensor
                                        Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                        // After the coordinator reset succeeds, the stream end is
                                        // taken from byte 7 of the trial serial number; for
                                        // example, a trial ending 04 04 sets
                                        // GetAddressOfLastSensorInChain to Four. Byte 7 is 1 to 6
                                        // here because this pass has just set it.
                                        if (bResetSuccessful)
                                        {
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Successfully changed NEXT adr of Coordinator temporarily.");

                                            // Start stream from Radio_Coord and follow path to the new sensor
                                            if (SN_NewSensor[7] == 1)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                            }
                                            else if (SN_NewSensor[7] == 2)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                            }
                                            else if (SN_NewSensor[7] == 3)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                            }
                                            else if (SN_NewSensor[7] == 4)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                            }
                                            else if (SN_NewSensor[7] == 5)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                            }
                                            else if (SN_NewSensor[7] == 6)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                            }
                                            // StartStream runs toward the trial slot before the
                                            // sensor is addressed. Whether the pass succeeds is
                                            // decided by the sensor reset that follows.
                                            StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                            // 4a) Write to New Sensor, temporarily reset it, to see if reset will work. If all the memory are the same, then it will work as desired.
                                            Write_PREV_and_RESET(false, SensorNumberOfNewSensor, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                            if (bResetSuccessful)
                                            {
                                                if (bDEBUG_CSSDFC)
                                                    Console.WriteLine("\nCSSDFC(): 'SN_Coordinator' already stored in EEPROM of sensor. 'bMethodSuccessful = true'.");
                                                // A successful reset ends the sweep with
                                                // SensorNumberOfNewSensor, iSensorNumberOfNewSensor
                                                // and SN_NewSensor all naming the slot the sensor
                                                // answered on. The code after the loop compares that
                                                // slot with LastByteOfSNshouldBe.
                                                bCoordinatorStillConnected = true;
                                                bSomethingFailed = false;
                                                break;
                                            }
                                            else
                                            {
                                                // 4b) Write Coordinator SN to 'PREV' within EEPROM of the new sensor
                                                if (bDEBUG_CSSDFC)
                                                {
                                                    Console.WriteLine("\nCSSDFC(): Starting to write 'SN_Coordinator' to EEPROM of sensor...");
                                                }
                                                // This write mirrors the coordinator-side write
                                                // above: the target is the trial sensor, the value
                                                // is SN_Coordinator and the entry is the one for the
                                                // coordinator. If the coordinator is reported lost
                                                // here, the method ends.
                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, SensorNumberOfNewSensor, SN_Coordinator, enumSensorNumber.ZeroMeaningCoordinator, ref bCommandSuccessful);
                                                if (bCoordinatorConnected_ClassVar)
                                                {
                                                    // Then reset that sensor so it again looks at the coordinator as the lead lid
                                                    Write_PREV_and_RESET(false, SensorNumberOfNewSensor, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                                    // 5) Start communication at coordinator again, but with the new SN_NewSensor
                                                    if (bResetSuccessful)
                                                    {
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): New sensor successfully changed PREV temporarily. 'bMethodSuccessful = true'.");
                                                        bCoordinatorStillConnected = true;
                                                        bSomethingFailed = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // A second failed reset leaves bSomethingFailed set.
                                                        // The pass then goes through SynchronizeCoordinator
                                                        // and the sweep moves on to the next slot.
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Failed to reset new sensor. Dead or wrong SN.");
                                                        bSomethingFailed = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 3c56. 'Write_SN_ToBeUsedByTempCmd()' reports Coordinator disconnected. Returning 'false'.");
                                                    bCoordinatorStillConnected = false;
                                                    _bMethodSuccessful = false;
                                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Failed to reset Coordinator. Aborting.");
                                            // A failed coordinator reset also counts as a failed
                                            // pass. The next slot is tried after the coordinator
                                            // has been resynchronized.
                                            bSomethingFailed = true;
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 3c57. Coordinator disconnected. Returning 'false'.");
                                        bCoordinatorStillConnected = false;
                                        _bMethodSuccessful = false;
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Failed to read SN_NewSensor or SN not supported. Aborting.");
                                    bSomethingFailed = true;
                                }

                                if (bSomethingFailed)
                                {
                                    // After any failed pass, the coordinator is resynchronized
                                    // before the next slot is tried. If that fails, the
                                    // coordinator counts as lost and the method returns at once.
                                    // The entries changed during this pass are then not written
                                    // back.
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized)
                                    {
                                        bCoordinatorStillConnected = true;
                                    }
                                    else
                                    {
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 3c58. Coordinator disconnected. Returning 'false'.");
                                        bCoordinatorStillConnected = false;
                                        _bMethodSuccessful = false;
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            // Runs only when a pass reached the sensor. If the slot that answered
                            // differs from the requested one, several steps follow: the sensor's
                            // trailing bytes are rewritten to LastByteOfSNshouldBe, its PREV is
                            // set to SN_Coordinator, it is reset, and the coordinator's NEXT is
                            // pointed at the corrected serial number. For example, a sensor found
                            // on slot 4 while slot 2 is wanted ends with 02 02. The stream restart
                            // further down runs whatever the rewrite's outcome.
                            if (bCoordinatorStillConnected && !bSomethingFailed)
                            {
                                if (bCoordinatorStillConnected && !bSomethingFailed)
                                {
                                    // A sensor that answered on the requested slot needs no
                                    // rewrite. During the sweep, the coordinator's NEXT was
                                    // already pointed at this serial number and the sensor's PREV
                                    // reset succeeded.
                                    if (SN_NewSensor[6] == LastByteOfSNshouldBe && SN_NewSensor[7] == LastByteOfSNshouldBe)
                                    {
                                        bSomethingFailed = false;
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC():  Last 2 bytes already correct.");
                                        //Done do nothing
                                    }
                                    else
                                    {
                                        //Write last byte if it isn't already right
                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC():  Last 2 bytes are wrong. LastByteOfSNshouldBe = {0:X}", LastByteOfSNshouldBe);

                                        // The code below probably doesn't work if the sensor is disconnected
                                        Write_SN_LastTwoBytes(ref demandAllSensorData_Input, SensorNumberOfNewSensor, LastByteOfSNshouldBe, ref bCommandSuccessful);
                                        if (bCommandSuccessful)
                                        {
                                            Write_PREV_AllEightBytes(ref demandAllSensorData_Input, SensorNumberOfNewSensor, SN_Coordinator, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                            if (bCommandSuccessful)
                                            {
                                                // The local copy takes the new trailing bytes only
                                                // after both sensor writes have succeeded. If either
                                                // write fails, SN_NewSensor keeps the found slot's
                                                // bytes.
                                                SN_NewSensor[6] = LastByteOfSNshouldBe; SN_NewSensor[7] = LastByteOfSNshouldBe;
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Write_SN_LastTwoBytes() successful. Resetting sensor.");
                                                // RESET takes the int slot number, which still names
                                                // the slot the sensor answered on because the sweep
                                                // kept it in step with the enum. Its outcome is
                                                // reported in bResetSuccessful.
                                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, iSensorNumberOfNewSensor, ref bResetSuccessful);
                                                // Refreshed with the corrected bytes, so it holds
                                                // the serial number the sensor has just been given.
                                                SN_NewSensorToSearchFor[0] = SN_NewSensor[0];
                                                SN_NewSensorToSearchFor[1] = SN_NewSensor[1];
                                                SN_NewSensorToSearchFor[2] = SN_NewSensor[2];
                                                SN_NewSensorToSearchFor[3] = SN_NewSensor[3];
                                                SN_NewSensorToSearchFor[4] = SN_NewSensor[4];
                                                SN_NewSensorToSearchFor[5] = SN_NewSensor[5];
                                                SN_NewSensorToSearchFor[6] = SN_NewSensor[6];
                                                SN_NewSensorToSearchFor[7] = SN_NewSensor[7];


                                                // With a match, the sweep started from the deleted
                                                // type's slot, so both slot variables are moved to
                                                // the requested slot before the coordinator entry is
                                                // written. Without a match they stay on the slot the
                                                // sensor answered on. In that case the entry for
                                                // that slot receives the corrected serial number,
                                                // for example entry Four gets a serial number ending
                                                // 02 02.
                                                if (bRecentlyDeleted_SN_match)
                                                {
                                                    if (LastByteOfSNshouldBe == 1)
                                                    {
                                                        iSensorNumberOfNewSensor = 1;
                                                        SensorNumberOfNewSensor = enumSensorNumber.One;
                                                    }
                                                    else if (LastByteOfSNshouldBe == 2)
                                                    {
                                                        iSensorNumberOfNewSensor = 2;
                                                        SensorNumberOfNewSensor = enumSensorNumber.Two;
                                                    }
                                                    else if (LastByteOfSNshouldBe == 3)
                                                    {
                                                        iSensorNumberOfNewSensor = 3;
                                                        SensorNumberOfNewSensor = enumSensorNumber.Three;
                                                    }
                                                    else if (LastByteOfSNshouldBe == 4)
                                                    {
                                                        iSensorNumberOfNewSensor = 4;
                                                        SensorNumberOfNewSensor = enumSensorNumber.Four;
                                                    }
                                                    else if (LastByteOfSNshouldBe == 5)
                                                    {
                                                        iSensorNumberOfNewSensor = 5;
                                                        SensorNumberOfNewSensor = enumSensorNumber.Five;
                                                    }
                                                    else if (LastByteOfSNshouldBe == 6)
                                                    {
                                                        iSensorNumberOfNewSensor = 6;
                                                        SensorNumberOfNewSensor = enumSensorNumber.Six;
                                                    }
                                                    else
                                                    {
                                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Exception 3u41. 'LastByteOfSNshouldBe' not supported.");
                                                    }
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): bRecentlyDeleted_SN_match = true. Just updated SensorNumberOfNewSensor = " + SensorNumberOfNewSensor.ToString());
                                                }

                                                #region Doing stuff with 'if (bSN_Sensor_Changed)'
                                                // The coordinator's entry for the chosen slot is
                                                // written with the corrected serial number and
                                                // marked as changed. The restore step then writes it
                                                // back from the shared SN_SensorN array at the end
                                                // of the pass.
                                                switch (SensorNumberOfNewSensor)
                                                {
                                                    case enumSensorNumber.One:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.One)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.One, ref bCommandSuccessful);
                                                        bSN_Sensor1_Changed = true;
                                                        break;
                                                    case enumSensorNumber.Two:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Two)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Two, ref bCommandSuccessful);
                                                        bSN_Sensor2_Changed = true;
                                                        break;
                                                    case enumSensorNumber.Three:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Three)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Three, ref bCommandSuccessful);
                                                        bSN_Sensor3_Changed = true;
                                                        break;
                                                    case enumSensorNumber.Four:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Four)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Four, ref bCommandSuccessful);
                                                        bSN_Sensor4_Changed = true;
                                                        break;
                                                    case enumSensorNumber.Five:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Five)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Five, ref bCommandSuccessful);
                                                        bSN_Sensor5_Changed = true;
                                                        break;
                                                    case enumSensorNumber.Six:
                                                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Six)");
                                                        Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, enumSensorNumber.Six, ref bCommandSuccessful);
                                                        bSN_Sensor6_Changed = true;
                                                        break;
                                                }

                                                // NEXT is pointed at the corrected serial number and
                                                // the coordinator is reset. The reset outcome in
                                                // bResetSuccessful does not affect the flow: the
                                                // pass counts as good as long as the coordinator is
                                                // still connected.
                                                if (bCoordinatorConnected_ClassVar)
                                                {
                                                    // Reconfigure the coordinator temporarily again
                                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Temporarily changing NEXT address of Coordinator again to SN_NewSensor[7] = {0:X}", SN_NewSensor[7]);
                                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_NewSensor, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                                    bSomethingFailed = false;
                                                }
                                                else
                                                {
                                                    // A coordinator lost at this point fails the pass.
                                                    // The stream restart and the restore step below
                                                    // still run.
                                                    bCoordinatorStillConnected = false;
                                                    bSomethingFailed = true;
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                // Either failed sensor write fails the pass.
                                                // SN_NewSensor keeps the found slot's bytes, and the
                                                // stream below is still restarted.
                                                bSomethingFailed = true;
                                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Exception. Write original PREV = SN_Coordinator failed. Considering sensor dead.");
                                            }
                                        }
                                        else
                                        {
                                            bSomethingFailed = true;
                                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Exception. Write_SN_LastTwoBytes() failed. Considering sensor dead.");
                                        }
                                    }
                                }

                                //Restart communication at coordinator again, with the new sensor in the chain
                                if (LastByteOfSNshouldBe == 1)
                                {
                                    // The running link is recorded under the requested slot, while
                                    // the stream end is taken from byte 7 of SN_NewSensor. The two
                                    // differ when the trailing-byte rewrite failed and the found
                                    // slot's bytes stayed in place.
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.One;
                                }
                                else if (LastByteOfSNshouldBe == 2)
                                {
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.Two;
                                }
                                else if (LastByteOfSNshouldBe == 3)
                                {
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.Three;
                                }
                                else if (LastByteOfSNshouldBe == 4)
                                {
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.Four;
                                }
                                else if (LastByteOfSNshouldBe == 5)
                                {
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.Five;
                                }
                                else if (LastByteOfSNshouldBe == 6)
                                {
                                    DirectSingleSensorLinkRunningWith = enumSensorNumber.Six;
                                }
                                if (SN_NewSensor[7] == 1)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                }
                                else if (SN_NewSensor[7] == 2)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                }
                                else if (SN_NewSensor[7] == 3)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                }
                                else if (SN_NewSensor[7] == 4)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                }
                                else if (SN_NewSensor[7] == 5)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                }
                                else if (SN_NewSensor[7] == 6)
                                {
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Exception. Last 2 bytes of SN_NewSensor unknown. Failing to update 'demandAllSensorData_Input.GetAddressOfLastSensorInChain'.");
                                }
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Re-starting stream and exiting. bMethodSuccessful = " + !bSomethingFailed);
                                // The stream is restarted in every case that reaches this block.
                                // The one-second Thread.Sleep that follows blocks the calling
                                // thread before the EEPROM read below.
                                StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                Thread.Sleep(1000);
                            }
                        }

                        // The sensor counts as reached only if the EEPROM read for the requested
                        // slot succeeds; a slot outside 1 to 6 is treated as a failed read. A
                        // failure here fails the pass, and the channel loop then moves on to its
                        // next channel if one is left.
                        if (!bSomethingFailed)
                        {
                            if (LastByteOfSNshouldBe == 1)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(1).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.One, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 2)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(2).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Two, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 3)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(3).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Three, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 4)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(4).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Four, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 5)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(5).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Five, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 6)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(6).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Six, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' has unsupported value.");
                                bCommandSuccessful = false;
                            }
                            if (bCommandSuccessful)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): ReadAccelerometerInterpolationPointsFromEEPROM() successful.");
                                bSomethingFailed = false;
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): ReadAccelerometerInterpolationPointsFromEEPROM() failed. Considering sensor dead.");
                                bSomethingFailed = true;
                            }
                        }

                        // Update SN's of the six sensors
                        if (!bSomethingFailed)
                        {
                            // The full serial number is copied into the shared array chosen by
                            // SN_NewSensor's own trailing bytes, not by LastByteOfSNshouldBe. When
                            // the trailing-byte rewrite succeeded, the two agree. If no pair
                            // matches 1 to 6, no shared array is updated.
                            if (SN_NewSensor[6] == 1 && SN_NewSensor[7] == 1)
                            {
                                if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor1'");
                                for (int ix = 0; ix < 8; ix++)
                                {
                                    SN_Sensor1[ix] = SN_NewSensor[ix];
                                }
                             }
                             else if (SN_NewSensor[6] == 2 && SN_NewSensor[7] == 2)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor2'");
                                    for (int ix = 0; ix < 8; ix++)
                                    {
                                        SN_Sensor2[ix] = SN_NewSensor[ix];
                                    }
                                }
                                else if (SN_NewSensor[6] == 3 && SN_NewSensor[7] == 3)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor3'");
                                    for (int ix = 0; ix < 8; ix++)
                                    {
                                        SN_Sensor3[ix] = SN_NewSensor[ix];
                                    }
                                }
                                else if (SN_NewSensor[6] == 4 && SN_NewSensor[7] == 4)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor4'");
                                    for (int ix = 0; ix < 8; ix++)
                                    {
                                        SN_Sensor4[ix] = SN_NewSensor[ix];
                                    }
                                }
                                else if (SN_NewSensor[6] == 5 && SN_NewSensor[7] == 5)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor5'");
                                    for (int ix = 0; ix < 8; ix++)
                                    {
                                        SN_Sensor5[ix] = SN_NewSensor[ix];
                                    }
                                }
                                else if (SN_NewSensor[6] == 6 && SN_NewSensor[7] == 6)
                                {
                                    if (bDEBUG_CSSDFC) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor6'");
                                    for (int ix = 0; ix < 8; ix++)
                                    {
                                        SN_Sensor6[ix] = SN_NewSensor[ix];
                                    }
                                }
                        }
                        // Restore SN's of the 6 sensors, if corrupted
                        SN_Sensor1[6] = 1; SN_Sensor1[7] = 1;
                        // Together with the slot-1 line above, these run at the end of every
                        // add-path pass that gets this far, whether it succeeded or not. The
                        // shared arrays therefore end with their own slot numbers before they are
                        // written back to the coordinator.
                        SN_Sensor2[6] = 2; SN_Sensor2[7] = 2;
                        SN_Sensor3[6] = 3; SN_Sensor3[7] = 3;
                        SN_Sensor4[6] = 4; SN_Sensor4[7] = 4;
                        SN_Sensor5[6] = 5; SN_Sensor5[7] = 5;
                        SN_Sensor6[6] = 6; SN_Sensor6[7] = 6;
                        // Each coordinator entry changed during the pass is written back from its
                        // shared SN_SensorN array. The slot-1 write does not check
                        // bCoordinatorConnected_ClassVar first; every later one does. Once a write
                        // reports the coordinator lost, the remaining entries are left as they
                        // are.
                        if (bSN_Sensor1_Changed)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor1 in EEPROM of Coord corrupted. Writing 'SN_Sensor1' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, enumSensorNumber.One, ref bCommandSuccessful);
                        }
                        if (bSN_Sensor2_Changed && bCoordinatorConnected_ClassVar)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor2 in EEPROM of Coord corrupted. Writing 'SN_Sensor2' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2, enumSensorNumber.Two, ref bCommandSuccessful);
                        }
                        if (bSN_Sensor3_Changed && bCoordinatorConnected_ClassVar)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor3 in EEPROM of Coord corrupted. Writing 'SN_Sensor3' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3, enumSensorNumber.Three, ref bCommandSuccessful);
                        }
                        if (bSN_Sensor4_Changed && bCoordinatorConnected_ClassVar)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor4 in EEPROM of Coord corrupted. Writing 'SN_Sensor4' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4, enumSensorNumber.Four, ref bCommandSuccessful);
                        }
                        if (bSN_Sensor5_Changed && bCoordinatorConnected_ClassVar)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor5 in EEPROM of Coord corrupted. Writing 'SN_Sensor5' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5, enumSensorNumber.Five, ref bCommandSuccessful);
                        }
                        if (bSN_Sensor6_Changed && bCoordinatorConnected_ClassVar)
                        {
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): SN_Sensor6 in EEPROM of Coord corrupted. Writing 'SN_Sensor6' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6, enumSensorNumber.Six, ref bCommandSuccessful);
                        }
                        // A coordinator lost during the restore fails the pass and is reported
                        // through bCoordinatorStillConnected. The channel loop still goes on to
                        // its next channel if one is left.
                        if (!bCoordinatorConnected_ClassVar)
                        {
                            bCoordinatorStillConnected = false;
                            bSomethingFailed = true;
                            if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Coordinator disconnected. Returning 'false'");
                        }
                    }
                    // The first pass that ends without failure stops the channel loop, so
                    // RF_Coordinator keeps the channel on which the sensor was reached.
                    if (!bSomethingFailed)
                    {
                        break;
                    }
                }

                // On success, the requested slot and the coordinator's current channel are passed
                // to StoreSensor_RF_To_Disk. Its result only shows in the debug output and does
                // not change the method's outcome.
                if (!bSomethingFailed)
                {
                    //Write external .txt file specific sensor number, current RF of coordinator and new sensor
                    //We know radio channel number is correct, because coordinator can communcate with sensor

                    //We know which sensor number,becasee of the last '...should be' byte, just made
                    if (LastByteOfSNshouldBe == 1)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.One;
                    }
                    else if (LastByteOfSNshouldBe == 2)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.Two;
                    }
                    else if (LastByteOfSNshouldBe == 3)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.Three;
                    }
                    else if (LastByteOfSNshouldBe == 4)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.Four;
                    }
                    else if (LastByteOfSNshouldBe == 5)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.Five;
                    }
                    else if (LastByteOfSNshouldBe == 6)
                    {
                        SensorNumberOfNewSensor = enumSensorNumber.Six;
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 39w2. 'LastByteOfSNshouldBe' not supported.");
                    }
                    // The channel stored is RF_Coordinator, not RADIO_CHANNEL. That is the channel
                    // the coordinator was last tuned to successfully, which is its value from
                    // before this call when no search ran.
                    StoreSensor_RF_To_Disk(SensorNumberOfNewSensor, RF_Coordinator, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bDEBUG_CSSDFC)
                    {
                        if (bCommandSuccessful)
                        {
                            Console.WriteLine("\nCSSDFC(): 'StoreSensor_RF_To_Disk(SensorNumber, RF)' successful");
                            Console.WriteLine("\nCSSDFC(): SensorNumber = " + SensorNumberOfNewSensor.ToString());
                            Console.WriteLine("\nCSSDFC(): RF = " + RF_Coordinator.ToString());
                        }
                        else
                        {
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'StoreSensor_RF_To_Disk(SensorNumber, RF)' failed.");
                            Console.WriteLine("\nCSSDFC(): SensorNumber = " + SensorNumberOfNewSensor.ToString());
                            Console.WriteLine("\nCSSDFC(): RF = " + RF_Coordinator.ToString());
                        }
                    }

                    //Also, make sure the RF of coordinator is equal to the radio channel number that was decided upon
                    //I don't manually change the RF of the coordinator, intentionally. I want to new sensor to assume the RF of the (trusted) coordinator
                    if (RF_Coordinator == RADIO_CHANNEL)
                    {
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): RF new sensor equal all the other sensors, so OK.");
                    }
                    else
                    {
                        // When the sensor was reached on a channel other than RADIO_CHANNEL, the
                        // shared value becomes the mismatch marker and the coordinator stays on
                        // the sensor's channel. While the marker is set, a later call skips the
                        // retune in its RADIO_CHANNEL try, and its failure branch leaves the
                        // coordinator's channel unchanged.
                        if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC(): Setting 'RADIO_CHANNEL = ERROR_RF_Mismatch_Btw_Sensors'");
                        //I want to know if this new sensor has its RF off, so save the old RF to disk
                        if (RADIO_CHANNEL != enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
                            demandAllSensorData_Input.mainMenuForm.ex.StorePreviouslyUsedRFchannel(RADIO_CHANNEL); //Store the old RF; a mismatch marker keeps the RF stored before
                        RADIO_CHANNEL = enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors;
                    }
                    if (bAddingSensor) //About to add the original 6 sensors
                    {
                        // The flag is cleared both in memory and through
                        // Write_bAllOriginalSensorAdrPreviouslyConfirmedOK. This also happens for
                        // a known-sensor contact that fell back to adding, because bAddingSensor
                        // was switched on during the call.
                        bAllOriginalSensorAdrPreviouslyConfirmedOK = false;
                        demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(false);
                        if (bDEBUG_CSSDFC) Console.WriteLine("\n• • CSSDFC():  Set 'bAllOriginalSensorAdrPreviouslyConfirmedOK = false' and stored to disk. • •");
                    }
                }
                else
                {
                    //Proceed even if something failed, abort and restore original RF if new sensors has it wrong
                    #region
                    byte ByteOfOriginalRF_Atstart = 0;
                    // On failure, the coordinator is retuned to RADIO_CHANNEL with the same
                    // reverse mapping as the fourth try (CH16_0x0B gives 11, CH1_0x1A gives 26),
                    // and that byte is written with Write_Original_RF. This happens even when no
                    // channel search was requested. With the mismatch marker or a value not
                    // listed, the coordinator stays on the last channel tried.
                    bCommandSuccessful = true; //precondition
                    switch (RADIO_CHANNEL)
                    {
                        case enumRadioChannelNumber.CH16_0x0B:
                            ByteOfOriginalRF_Atstart = 11;
                            break;
                        case enumRadioChannelNumber.CH15_0x0C:
                            ByteOfOriginalRF_Atstart = 12;
                            break;
                        case enumRadioChannelNumber.CH14_0x0D:
                            ByteOfOriginalRF_Atstart = 13;
                            break;
                        case enumRadioChannelNumber.CH13_0x0E:
                            ByteOfOriginalRF_Atstart = 14;
                            break;
                        case enumRadioChannelNumber.CH12_0x0F:
                            ByteOfOriginalRF_Atstart = 15;
                            break;
                        case enumRadioChannelNumber.CH11_0x10:
                            ByteOfOriginalRF_Atstart = 16;
                            break;
                        case enumRadioChannelNumber.CH10_0x11:
                            ByteOfOriginalRF_Atstart = 17;
                            break;
                        case enumRadioChannelNumber.CH9_0x12:
                            ByteOfOriginalRF_Atstart = 18;
                            break;
                        case enumRadioChannelNumber.CH8_0x13:
                            ByteOfOriginalRF_Atstart = 19;
                            break;
                        case enumRadioChannelNumber.CH7_0x14:
                            ByteOfOriginalRF_Atstart = 20;
                            break;
                        case enumRadioChannelNumber.CH6_0x15:
                            ByteOfOriginalRF_Atstart = 21;
                            break;
                        case enumRadioChannelNumber.CH5_0x16:
                            ByteOfOriginalRF_Atstart = 22;
                            break;
                        case enumRadioChannelNumber.CH4_0x17:
                            ByteOfOriginalRF_Atstart = 23;
                            break;
                        case enumRadioChannelNumber.CH3_0x18:
                            ByteOfOriginalRF_Atstart = 24;
                            break;
                        case enumRadioChannelNumber.CH2_0x19:
                            ByteOfOriginalRF_Atstart = 25;
                            break;
                        case enumRadioChannelNumber.CH1_0x1A:
                            ByteOfOriginalRF_Atstart = 26;
                            break;
                        case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581a. 'RADIO_CHANNEL = ERROR_RF_Mismatch_Btw_Sensors' so RF Coord cannot be reset.");
                            bCommandSuccessful = false;
                            break;
                        default:
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581b. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString()
                                                    + ". RF Coord cannot be reset.");
                            bCommandSuccessful = false;
                            break;
                    }
                    if (bCommandSuccessful)
                    {
                        // A refused retune here counts the coordinator as lost and returns at
                        // once. The result is failure as it would be anyway, but
                        // bCoordinatorStillConnected is also cleared.
                        Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                        if (bCommandSuccessful)
                        {
                            RF_Coordinator = RADIO_CHANNEL;
                        }
                        else
                        {
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581c. Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                            bCoordinatorStillConnected = false;
                            _bMethodSuccessful = false;
                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                            return;
                        }
                        // The byte comes from the switch above, so it matches RADIO_CHANNEL; for
                        // example, CH3_0x18 gives 24.
                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfOriginalRF_Atstart, ref bCommandSuccessful, ref demandAllSensorData_Input);
                    }
                    #endregion
                }
                if (bDEBUG_CSSDFC) Console.WriteLine("\nCSSDFC() exiting with bMethodSuccessful = " + !bSomethingFailed);
                // The result is the inverse of bSomethingFailed. Every early return has already
                // set it to false itself.
                _bMethodSuccessful = !bSomethingFailed;
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
            }
            catch (Exception ex)
            {
                // The catch turns any exception from the steps above, including an index outside
                // an array, into a plain failure. bCoordinatorStillConnected keeps whatever value
                // it had, and the exception text is printed only when the debug switch is on.
                ex.ToString();
                if (bDEBUG_CSSDFC)
                {
                    Console.WriteLine("\nCSSDFC(): Exception.");
                    Console.WriteLine(ex.ToString());
                }
                _bMethodSuccessful = false;
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                return;
            }

        }
    }
}
