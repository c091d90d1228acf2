using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;

using ZalriVia.ClassDefinitionsCE;

using ZalriVia.ClassDefinitionsCE.EnumDefinitions;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    //*****************************************************************
    //*****************************************************************



    static partial class SerialPortMethods
    {

    #region Methods that use temp sensor numbers on Coordinator to sequentially contact Sensors



        /// <summary>
        /// bAddingSensor selects the add path (deleted-sensor lookup, slot search, clearing the
        /// confirmed-address flag) instead of first trying ContactKnownSensorDirectly;
        /// bSearchRadioChannels enables retuning the coordinator across up to four channels;
        /// LastByteOfSNshouldBe must be 1 to 6, the slot the sensor should end up in.
        /// SN_NewSensor_Incoming needs at least six bytes for the known-sensor path and at least
        /// eight on the add path, where indexes 6 and 7 of its clone are written. The outcome comes
        /// back only through the ref arguments, mainly _bMethodSuccessful and
        /// bCoordinatorStillConnected.
        /// </summary>
        static void ContactSingleSensorDirectlyFromCoordinator(Boolean bAddingSensor, ref DemandAllSensorData_Input demandAllSensorData_Input, Boolean bSearchRadioChannels, ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, Byte[] SN_NewSensor_Incoming, ref Boolean bCoordinatorStillConnected, ref object sender, Byte LastByteOfSNshouldBe, ref Boolean _bMethodSuccessful)
        {
            // Every return below, the catch included, first sets _bMethodSuccessful and resets
            // MajorMethodCurrentlyExecuting to UNKNOWN_SO_EXIT; any new exit added to this method
            // should keep that pairing so the shared field and the result stay consistent. An
            // exception, such as an index error from an input array shorter than the indexes used,
            // ends in the catch with a false result.
            try
            {
                // Shared marker of the major operation in progress; it is set here before any
                // serial traffic and cleared only at the exits of this method.
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.ContactSingleSensorDirectlyFromCoordinator;

                Int32 i;
                // Debug-only dump of the incoming serial number, one hex byte per line; it has no
                // effect on control flow.
                if (bDEBUG_CSSDFC == true)
                {
                    Console.WriteLine("\n __________________________________________________");
                    Console.WriteLine("\n = = = CSSDFC() entered for 'SN_NewSensor_Incoming' ");
                    for (i = 0; i < SN_NewSensor_Incoming.Length; i++)
                    {
                        Console.WriteLine(" SN_NewSensor_Incoming[" + Convert.ToString(i) + "] = {0:X}", SN_NewSensor_Incoming[i]);
                    }
                }

                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): RF_Coordinator = " + RF_Coordinator.ToString());


                // An empty array and index 0 are safe starting values because both are only
                // indexed behind bRecentlyDeleted_SN_match, which stays false unless a stored row
                // actually matches; with no match the RF states and the first candidate come from
                // LastByteOfSNshouldBe instead.
                enumTypeOfSensor[] TypeOfSensor_RecentlyDeleted = new enumTypeOfSensor[0];
                Int32 iIndexOfMatchingSN = 0;
                Byte[,] SN_RecentlyDeleted;
                Boolean bRecentlyDeleted_SN_match = false;

                Int32 iMatchingBytes;
                Int32 ix;
                Int32 iy;

                // The deleted-sensor lookup runs only when the call starts in add mode; if a
                // failed known-sensor contact later switches bAddingSensor on, this lookup is not
                // repeated and the match flag stays false for the rest of the call.
                if (bAddingSensor == true)
                {
                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\n|____|____|____|____|____|____|____|____|____|");
                    if (bDEBUG_CSSDFC == true) Console.WriteLine("CSSDFC(): Checking recently deleted sensors...");
                    // The call hands back, through out parameters, a sensor type per record and a
                    // two-dimensional byte table; this code pairs row ix of the table with
                    // TypeOfSensor_RecentlyDeleted[ix]. A false return means no usable record, so
                    // the match flag stays false and the search starts from the requested slot.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.SNofRecentlyDeletedSensors_READ(out TypeOfSensor_RecentlyDeleted, out SN_RecentlyDeleted);
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_NewSensor_Incoming.GetLength(0) = " + SN_NewSensor_Incoming.GetLength(0));
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_RecentlyDeleted.GetLength(0) = " + SN_RecentlyDeleted.GetLength(0));
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_RecentlyDeleted.GetLength(1) = " + SN_RecentlyDeleted.GetLength(1));
                        // The comparison indexes the table by column up to the incoming length, so
                        // it only runs when each stored row has at least as many columns as the
                        // incoming serial number has bytes; otherwise no match is recorded and the
                        // method carries on as for a sensor that was never deleted.
                        if (SN_NewSensor_Incoming.GetLength(0) <= SN_RecentlyDeleted.GetLength(1))
                        {
                            //quickly loop through 'SN_RecentlyDeleted' and compare with 'SN_NewSensor_Incoming'.
                            iMatchingBytes = 0;
                            // Rows are walked by the length of the type array; the first row that
                            // matches wins and later rows are not examined, so duplicates further
                            // down the table never change iIndexOfMatchingSN.
                            for (ix = 0; ix < TypeOfSensor_RecentlyDeleted.GetLength(0); ix++)
                            {
                                iMatchingBytes = 0;
                                for (iy = 0; iy < SN_NewSensor_Incoming.GetLength(0); iy++)
                                {
                                    // A row matches once six equal bytes occur consecutively at
                                    // the same positions, because a mismatch resets the count.
                                    // Example: incoming bytes 0 to 5 equal the row while bytes 6
                                    // and 7 differ, so the count reaches 6 at byte 5 and the row
                                    // matches; if byte 2 differs instead, bytes 3 to 7 give at
                                    // most five in a row and the row is rejected.
                                    if (SN_NewSensor_Incoming[iy] == SN_RecentlyDeleted[ix, iy])
                                    {
                                        iMatchingBytes++;
                                        if (iMatchingBytes == 6)
                                        {
                                            bRecentlyDeleted_SN_match = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        //it's not possible to first have some matching bytes and then non-matching in this case
                                        iMatchingBytes = 0;
                                        continue;
                                    }
                                }
                                // The inner break leaves only the byte loop, so the flag is tested
                                // here to stop the row loop as well and keep ix as the matching
                                // row index used later for the sensor type.
                                if (bRecentlyDeleted_SN_match == true)
                                {
                                    iIndexOfMatchingSN = ix;
                                    break;
                                }
                            }

                            if ((bRecentlyDeleted_SN_match == true) && (bDEBUG_CSSDFC == true))
                            {
                                Console.WriteLine("\nCSSDFC(): Matching SN found amoung recently delted sensors!");
                                Console.WriteLine("\nCSSDFC(): iIndexOfMatchingSN = " + iIndexOfMatchingSN);
                                Console.WriteLine("\nCSSDFC(): TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN] = " + TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN]);
                            }
                        }
                        else
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("CSSDFC(): Exception. Wrong array length.");
                        }
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SNofRecentlyDeletedSensors_READ() returned false. No record of deleted sensors on disk.");
                    }
                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\n|____|____|____|____|____|____|____|____|____|");
                }



                // Local outcome that feeds _bMethodSuccessful at the end; it starts true and is
                // overwritten by the known-sensor and add paths on every channel pass, and a true
                // value at the bottom of a pass ends the channel loop.
                Boolean bMethodSuccessful = true;



                // OriginalSensorNumberOfNewSensor and SensorNumberByte always name the same slot,
                // once as an enum and once as a number; they start at the requested slot, the slot
                // search moves them through candidate slots, and on success they are set back to
                // the requested slot before the RF is stored.
                enumSensorNumber OriginalSensorNumberOfNewSensor = enumSensorNumber.NONE_SO_EXIT;
                Int32 SensorNumberByte = -1;

                // Only 1 to 6 are accepted; any other value returns false here before any radio or
                // serial command is sent, so from here on LastByteOfSNshouldBe is known to lie in
                // 1 to 6 and every later chain on it lands in one of its six named cases.
                if (LastByteOfSNshouldBe == 1)
                {
                    SensorNumberByte = 1;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                }
                else if (LastByteOfSNshouldBe == 2)
                {
                    SensorNumberByte = 2;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                }
                else if (LastByteOfSNshouldBe == 3)
                {
                    SensorNumberByte = 3;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                }
                else if (LastByteOfSNshouldBe == 4)
                {
                    SensorNumberByte = 4;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                }
                else if (LastByteOfSNshouldBe == 5)
                {
                    SensorNumberByte = 5;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                }
                else if (LastByteOfSNshouldBe == 6)
                {
                    SensorNumberByte = 6;
                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                }
                else
                {
                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  'LastByteOfSNshouldBe' not supported. Returning 'false'.");
                    _bMethodSuccessful = false;
                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                    return;
                }



                // iaSensor_RF_States receives two stored channel numbers for one slot: this code
                // treats index 0 as the sensor's original channel and index 1 as its temporary
                // channel. Each number is turned below into both an enumRadioChannelNumber for
                // retuning and the byte later passed to Write_Original_RF.
                Int32[] iaSensor_RF_States = new Int32[2];
                Byte ByteOfRFtobeTested = 0;
                enumRadioChannelNumber RFtobeTested_Assumed = enumRadioChannelNumber.NONE_EXIT;

                Byte OriginalRF_Byte = 0;
                enumRadioChannelNumber OriginalRF_NewSensor = enumRadioChannelNumber.NONE_EXIT;

                Byte TemporaryRF_Byte = 0;
                enumRadioChannelNumber TemporaryRF_NewSensor = enumRadioChannelNumber.NONE_EXIT;

                // With a deleted-sensor match, the stored RF states are read for the slot implied
                // by the deleted sensor's type rather than for LastByteOfSNshouldBe, so the
                // channels tried first are those recorded for that type's slot.
                if (bRecentlyDeleted_SN_match == true)
                {
                    // Type-to-slot mapping, used here and again when choosing the first search
                    // candidate: BoomSensor 1, PitchRollSensor and PitchRollCompassSensor 2,
                    // ArticBoomSensor 3, ArmSensor and ArmLaserSensor 4, BucketSensor 5,
                    // TiltBucketSensor 6. Both switches must be kept in step if a type is added or
                    // moved.
                    switch (TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN])
                    {
                        case enumTypeOfSensor.BoomSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iaSensor_RF_States);
                            break;
                        case enumTypeOfSensor.PitchRollSensor:
                        case enumTypeOfSensor.PitchRollCompassSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iaSensor_RF_States);
                            break;
                        case enumTypeOfSensor.ArticBoomSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iaSensor_RF_States);
                            break;
                        case enumTypeOfSensor.ArmSensor:
                        case enumTypeOfSensor.ArmLaserSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iaSensor_RF_States);
                            break;
                        case enumTypeOfSensor.BucketSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iaSensor_RF_States);
                            break;
                        case enumTypeOfSensor.TiltBucketSensor:
                            demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iaSensor_RF_States);
                            break;
                        // A type outside the mapping falls back to the requested slot, exactly as
                        // when no deleted record matched.
                        default:
                            if (LastByteOfSNshouldBe == 1)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iaSensor_RF_States);
                            }
                            else if (LastByteOfSNshouldBe == 2)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iaSensor_RF_States);
                            }
                            else if (LastByteOfSNshouldBe == 3)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iaSensor_RF_States);
                            }
                            else if (LastByteOfSNshouldBe == 4)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iaSensor_RF_States);
                            }
                            else if (LastByteOfSNshouldBe == 5)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iaSensor_RF_States);
                            }
                            else if (LastByteOfSNshouldBe == 6)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iaSensor_RF_States);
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
                    // No deleted-sensor match: the stored RF states of the requested slot are
                    // read.
                    if (LastByteOfSNshouldBe == 1)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iaSensor_RF_States);
                    }
                    else if (LastByteOfSNshouldBe == 2)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iaSensor_RF_States);
                    }
                    else if (LastByteOfSNshouldBe == 3)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iaSensor_RF_States);
                    }
                    else if (LastByteOfSNshouldBe == 4)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iaSensor_RF_States);
                    }
                    else if (LastByteOfSNshouldBe == 5)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iaSensor_RF_States);
                    }
                    else if (LastByteOfSNshouldBe == 6)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iaSensor_RF_States);
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' not supported. Returning 'false'.");
                        _bMethodSuccessful = false;
                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                        return;
                    }
                }

                // State numbers map to channel bytes as 0x1B minus the number, e.g. 5 gives 0x16
                // with CH5_0x16 and 16 gives 0x0B with CH16_0x0B; each enum name carries its byte.
                // The same pairing appears in two forward tables and two reverse tables from
                // RADIO_CHANNEL in this method, so a change to one must be made in all four or the
                // written byte and the retuned channel will disagree.
                switch (iaSensor_RF_States[0])
                {
                    case 1:
                        ByteOfRFtobeTested = 0x1A;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 2:
                        ByteOfRFtobeTested = 0x19;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 3:
                        ByteOfRFtobeTested = 0x18;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 4:
                        ByteOfRFtobeTested = 0x17;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 5:
                        ByteOfRFtobeTested = 0x16;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 6:
                        ByteOfRFtobeTested = 0x15;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 7:
                        ByteOfRFtobeTested = 0x14;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 8:
                        ByteOfRFtobeTested = 0x13;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 9:
                        ByteOfRFtobeTested = 0x12;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 10:
                        ByteOfRFtobeTested = 0x11;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 11:
                        ByteOfRFtobeTested = 0x10;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 12:
                        ByteOfRFtobeTested = 0x0F;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 13:
                        ByteOfRFtobeTested = 0x0E;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 14:
                        ByteOfRFtobeTested = 0x0D;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 15:
                        ByteOfRFtobeTested = 0x0C;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 16:
                        ByteOfRFtobeTested = 0x0B;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH16_0x0B;
                        break;
                    // Any stored value outside 1 to 16, including 0, the value a new Int32 array
                    // holds, is treated as CH1_0x1A so that the channel loop always has a concrete
                    // channel to try.
                    default:
                        ByteOfRFtobeTested = 0x1A;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH1_0x1A;
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                        break;
                }

                // ByteOfRFtobeTested and RFtobeTested_Assumed are scratch values reused by the
                // next switch and later by the reverse lookups, so the original pair must be
                // copied out here before they are overwritten.
                OriginalRF_Byte = ByteOfRFtobeTested;
                OriginalRF_NewSensor = RFtobeTested_Assumed;


                // Same mapping for the temporary channel, which the channel loop tries first.
                switch (iaSensor_RF_States[1])
                {
                    case 1:
                        ByteOfRFtobeTested = 0x1A;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 2:
                        ByteOfRFtobeTested = 0x19;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 3:
                        ByteOfRFtobeTested = 0x18;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 4:
                        ByteOfRFtobeTested = 0x17;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 5:
                        ByteOfRFtobeTested = 0x16;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 6:
                        ByteOfRFtobeTested = 0x15;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 7:
                        ByteOfRFtobeTested = 0x14;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 8:
                        ByteOfRFtobeTested = 0x13;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 9:
                        ByteOfRFtobeTested = 0x12;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 10:
                        ByteOfRFtobeTested = 0x11;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 11:
                        ByteOfRFtobeTested = 0x10;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 12:
                        ByteOfRFtobeTested = 0x0F;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 13:
                        ByteOfRFtobeTested = 0x0E;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 14:
                        ByteOfRFtobeTested = 0x0D;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 15:
                        ByteOfRFtobeTested = 0x0C;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 16:
                        ByteOfRFtobeTested = 0x0B;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH16_0x0B;
                        break;
                    default:
                        ByteOfRFtobeTested = 0x1A;
                        RFtobeTested_Assumed = enumRadioChannelNumber.CH1_0x1A;
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Temporary RF of sensor is unknown. Assuming CH1_0x1A..");
                        break;
                }

                // TemporaryRF_Byte and TemporaryRF_NewSensor are used by the first channel step
                // and by the already-tried test of the RADIO_CHANNEL step.
                TemporaryRF_Byte = ByteOfRFtobeTested;
                TemporaryRF_NewSensor = RFtobeTested_Assumed;

                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Disk reads OriginalRF_NewSensor = " + OriginalRF_NewSensor.ToString());
                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Disk reads TemporaryRF_NewSensor = " + TemporaryRF_NewSensor.ToString());



                // Up to four channel attempts for the coordinator: jx 0 tries the temporary
                // channel, jx 1 the original channel when different, jx 2 CH1_0x1A when neither
                // stored state is 1, jx 3 the shared RADIO_CHANNEL when not already tried. A
                // skipped step advances jx inside the body so the next step runs in the same pass.
                // Example: states 3 and 3, RADIO_CHANNEL CH5: pass one tries CH3, pass two skips
                // jx 1 and tries CH1, pass three tries CH5; each pass then attempts sensor
                // contact.
                for (Int32 jx = 0; jx < 4; jx++)
                {

                    // Without channel search, jx is forced to 3 so the loop makes exactly one pass
                    // on whatever channel the coordinator already has; no retune happens because
                    // the step blocks sit in the else branch, and the increment to 4 ends the loop
                    // after that pass.
                    if (bSearchRadioChannels == false)
                    {
                        jx = 3;

                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC():  bSearchRadioChannels == false.");
                    }
                    else
                    {
                        if (jx == 0)
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 0. Testing temporary RF.");

                            // The coordinator is retuned first and RF_Coordinator is updated only
                            // when the change succeeds, so within this method RF_Coordinator holds
                            // the last channel the coordinator accepted; that is the value stored
                            // for the sensor when contact succeeds.
                            Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, TemporaryRF_NewSensor,
                                                            ref demandAllSensorData_Input, ref bCommandSuccessful);
                            if (bCommandSuccessful == true)
                                RF_Coordinator = TemporaryRF_NewSensor;
                            else
                            {
                                // A refused channel change is read as a lost coordinator: the
                                // method stops at once with bCoordinatorStillConnected false
                                // rather than trying further channels or sensors.
                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                bCoordinatorStillConnected = false;
                                _bMethodSuccessful = false;
                                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                return;
                            }

                            // After the change, the byte paired with the same channel by the table
                            // above is written with Write_Original_RF; every retune in this method
                            // uses this change-then-write pair, and the byte must always match the
                            // enum passed just before it.
                            Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, TemporaryRF_Byte,
                                              ref bCommandSuccessful, ref demandAllSensorData_Input);
                        }

                        // Trying the original channel only when it differs from the temporary one
                        // avoids spending a whole pass, with its sensor contact and resets, on a
                        // channel already tried.
                        if (jx == 1)
                        {
                            //test old sensor value so as to not exclude at least one sensor
                            if (iaSensor_RF_States[0] != iaSensor_RF_States[1])
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 1. Testing original RF.");

                                Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                                                OriginalRF_NewSensor, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                    RF_Coordinator = OriginalRF_NewSensor;
                                else
                                {
                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                    bCoordinatorStillConnected = false;
                                    _bMethodSuccessful = false;
                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }

                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Byte,
                                                  ref bCommandSuccessful, ref demandAllSensorData_Input);
                            }
                            else
                            {
                                // Setting jx to 2 here lets the following jx == 2 block run in
                                // this same pass; the loop increment then moves straight on to the
                                // RADIO_CHANNEL step.
                                jx = 2;
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 1. temp RF == org RF. Skipping iteration.");
                            }
                        }

                        if (jx == 2)
                        {
                            // CH1_0x1A is tried as a further candidate only when neither stored
                            // state is 1, since a state of 1 means the first or second step
                            // already used CH1_0x1A.
                            if ((iaSensor_RF_States[0] != 1) && (iaSensor_RF_States[1] != 1))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 2. CH1_0x1A not yet tested so doing so.");

                                Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                                                enumRadioChannelNumber.CH1_0x1A, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                    RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                                else
                                {
                                    if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                    bCoordinatorStillConnected = false;
                                    _bMethodSuccessful = false;
                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }

                                // 0x1A is the byte the tables pair with CH1_0x1A, keeping the
                                // written byte and the retuned channel in step.
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, 0x1A,
                                                  ref bCommandSuccessful, ref demandAllSensorData_Input);
                            }
                            else
                            {
                                // Jumping to 3 runs the RADIO_CHANNEL step in this same pass;
                                // afterwards jx becomes 4 and this is the last pass.
                                jx = 3;
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 2. RF 0x1A already tested. Skipping iteration.");
                            }
                        }

                        if (jx == 3)
                        {
                            // RADIO_CHANNEL is the last channel tried; it is skipped when it
                            // equals the temporary channel, the original channel or CH1_0x1A,
                            // because those are the channels the earlier steps could already have
                            // used.
                            if ((RADIO_CHANNEL != TemporaryRF_NewSensor) && (RADIO_CHANNEL != OriginalRF_NewSensor) && (RADIO_CHANNEL != enumRadioChannelNumber.CH1_0x1A))
                            {
                                bCommandSuccessful = true;
                                // Reverse lookup from RADIO_CHANNEL to its byte for
                                // Write_Original_RF; bCommandSuccessful is preset true and only
                                // the mismatch marker or an unexpected value clears it, which
                                // skips the retune but still lets this pass attempt sensor contact
                                // on the coordinator's current channel.
                                switch (RADIO_CHANNEL)
                                {
                                    case enumRadioChannelNumber.CH16_0x0B:
                                        ByteOfRFtobeTested = 0x0B;
                                        break;
                                    case enumRadioChannelNumber.CH15_0x0C:
                                        ByteOfRFtobeTested = 0x0C;
                                        break;
                                    case enumRadioChannelNumber.CH14_0x0D:
                                        ByteOfRFtobeTested = 0x0D;
                                        break;
                                    case enumRadioChannelNumber.CH13_0x0E:
                                        ByteOfRFtobeTested = 0x0E;
                                        break;
                                    case enumRadioChannelNumber.CH12_0x0F:
                                        ByteOfRFtobeTested = 0x0F;
                                        break;
                                    case enumRadioChannelNumber.CH11_0x10:
                                        ByteOfRFtobeTested = 0x10;
                                        break;
                                    case enumRadioChannelNumber.CH10_0x11:
                                        ByteOfRFtobeTested = 0x11;
                                        break;
                                    case enumRadioChannelNumber.CH9_0x12:
                                        ByteOfRFtobeTested = 0x12;
                                        break;
                                    case enumRadioChannelNumber.CH8_0x13:
                                        ByteOfRFtobeTested = 0x13;
                                        break;
                                    case enumRadioChannelNumber.CH7_0x14:
                                        ByteOfRFtobeTested = 0x14;
                                        break;
                                    case enumRadioChannelNumber.CH6_0x15:
                                        ByteOfRFtobeTested = 0x15;
                                        break;
                                    case enumRadioChannelNumber.CH5_0x16:
                                        ByteOfRFtobeTested = 0x16;
                                        break;
                                    case enumRadioChannelNumber.CH4_0x17:
                                        ByteOfRFtobeTested = 0x17;
                                        break;
                                    case enumRadioChannelNumber.CH3_0x18:
                                        ByteOfRFtobeTested = 0x18;
                                        break;
                                    case enumRadioChannelNumber.CH2_0x19:
                                        ByteOfRFtobeTested = 0x19;
                                        break;
                                    case enumRadioChannelNumber.CH1_0x1A:
                                        ByteOfRFtobeTested = 0x1A;
                                        break;
                                    // ERROR_RF_Mismatch_Btw_Sensors is what this method stores in
                                    // RADIO_CHANNEL when a sensor's channel differs from it, so it
                                    // names no channel and cannot be tuned to.
                                    case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. ERROR_RF_Mismatch_Btw_Sensors so 'RADIO_CHANNEL' cannot be tested");
                                        bCommandSuccessful = false;
                                        break;
                                    default:
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. Exception. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString() + ". Aborting method.");
                                        bCommandSuccessful = false;
                                        break;
                                }
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): jx == 3. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString() + " not yet tested so doing so.");

                                    Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                                                    RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                    if (bCommandSuccessful == true)
                                        RF_Coordinator = RADIO_CHANNEL;
                                    else
                                    {
                                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                                        bCoordinatorStillConnected = false;
                                        _bMethodSuccessful = false;
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }

                                    Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfRFtobeTested,
                                                      ref bCommandSuccessful, ref demandAllSensorData_Input);
                                }
                            }
                            else
                            {
                                // Every candidate channel has been used, so the method returns
                                // false here; on this path the closing step that retunes the
                                // coordinator to RADIO_CHANNEL is not reached.
                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): jx == 3. 'RADIO_CHANNEL' already tested and failed so returning 'false'");
                                _bMethodSuccessful = false;
                                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                return;
                            }
                        }
                    }




                    // Known-sensor path: with bAddingSensor false the sensor is first reached
                    // through ContactKnownSensorDirectly; if that fails, bAddingSensor is switched
                    // on, which makes the add path below run in this same pass and in all later
                    // passes, and makes the closing step clear
                    // bAllOriginalSensorAdrPreviouslyConfirmedOK.
                    if (bAddingSensor == false)
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC() calls ContactKnownSensorDirectly()...");
                        // The serial number passed on is the first six incoming bytes followed by
                        // LastByteOfSNshouldBe twice, i.e. the number as it should read once the
                        // sensor holds the requested slot; incoming bytes 6 and 7 are not used
                        // here. Example: LastByteOfSNshouldBe 3 gives bytes 0 to 5 then 03 03.
                        ContactKnownSensorDirectly(new Byte[] { SN_NewSensor_Incoming[0], 
                                                                SN_NewSensor_Incoming[1], 
                                                                SN_NewSensor_Incoming[2], 
                                                                SN_NewSensor_Incoming[3],
                                                                SN_NewSensor_Incoming[4], 
                                                                SN_NewSensor_Incoming[5], 
                                                                LastByteOfSNshouldBe, 
                                                                LastByteOfSNshouldBe }, true, 
                                                   ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                        // Success marks a running direct single-sensor link, and bMethodSuccessful
                        // true ends the channel loop at the bottom of this pass without touching
                        // the add path.
                        if (bCommandSuccessful == true)
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): ContactKnownSensorDirectly() successful. Returning 'true'.");
                            bMethodSuccessful = true;

                            bDirectSingleSensorLinkRunning = true;
                        }
                        else
                        {
                            bAddingSensor = true;
                        }
                    }


                    // Add path, also the fallback after a failed known contact: it first checks
                    // whether a running direct link already leads to the requested slot and, when
                    // it does not, searches the six slot numbers by rewriting the coordinator's
                    // NEXT address and the candidate sensor's PREV address until one answers.
                    if (bAddingSensor == true)
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): bAddingSensor == true. 'ContactKnownSensorDirectly()' not called.");

                        // Work on a copy so that trying different last-two-byte suffixes never
                        // changes the caller's array; bytes 0 to 5 stay those of the incoming
                        // serial number throughout, only bytes 6 and 7 change.
                        Byte[] temp_SN_NewSensor = (Byte[])(SN_NewSensor_Incoming.Clone());

                        // bResetNecessary decides between re-using an existing link and the full
                        // slot search; it is cleared only after the link check confirms that the
                        // sensor's PREV address matches SN_Coordinator.
                        Boolean bResetNecessary = true;
                        enumSensorNumber DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.NONE_SO_EXIT;

                        // Each flag records that the coordinator's stored serial number for that
                        // slot was overwritten with a candidate's serial number in this pass, so
                        // the block after the search writes SN_Sensor1 to SN_Sensor6 back into
                        // exactly those slots and no others.
                        Boolean IsNewSensorDesiredSensor1 = false;
                        Boolean IsNewSensorDesiredSensor2 = false;
                        Boolean IsNewSensorDesiredSensor3 = false;
                        Boolean IsNewSensorDesiredSensor4 = false;
                        Boolean IsNewSensorDesiredSensor5 = false;
                        Boolean IsNewSensorDesiredSensor6 = false;

                        // Receives the coordinator's NEXT address from Read_NEXT; only bytes 6 and
                        // 7 are examined.
                        Byte[] SN_from_NEXT_read = new Byte[8];


                        // SN_Coordinator is refreshed before any link is touched because it is the
                        // PREV address compared against and written into the sensor below; a stale
                        // value would make every PREV check and write use the wrong coordinator.
                        Read_SN(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_Coordinator, ref bCommandSuccessful);
                        if (bDEBUG_CSSDFC == true)
                        {
                            Console.WriteLine("\nCSSDFC(): Just updated 'SN_Coordinator':");
                            for (ix = 0; ix < 8; ix++)
                            {
                                Console.WriteLine("SN_Coordinator[" + ix.ToString() + "] = {0:X}", SN_Coordinator[ix]);
                            }
                        }


                        // The link-running flag can be set by an earlier call or by a successful
                        // known contact, and means the coordinator's NEXT may already point at a
                        // sensor; that is checked before anything is reset.
                        if (bDirectSingleSensorLinkRunning == true)
                        {
                            Read_NEXT(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_from_NEXT_read, ref bCommandSuccessful);
                            // The existing link counts only if the NEXT address ends in
                            // LastByteOfSNshouldBe twice, e.g. 04 04 for slot 4; since
                            // LastByteOfSNshouldBe lies in 1 to 6, a match always lands on one of
                            // the six named slots below.
                            if ((SN_from_NEXT_read[6] == LastByteOfSNshouldBe) && (SN_from_NEXT_read[7] == LastByteOfSNshouldBe))
                            {
                                if ((SN_from_NEXT_read[6] == 0x01) && (SN_from_NEXT_read[7] == 0x01))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.One;
                                else if ((SN_from_NEXT_read[6] == 0x02) && (SN_from_NEXT_read[7] == 0x02))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.Two;
                                else if ((SN_from_NEXT_read[6] == 0x03) && (SN_from_NEXT_read[7] == 0x03))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.Three;
                                else if ((SN_from_NEXT_read[6] == 0x04) && (SN_from_NEXT_read[7] == 0x04))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.Four;
                                else if ((SN_from_NEXT_read[6] == 0x05) && (SN_from_NEXT_read[7] == 0x05))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.Five;
                                else if ((SN_from_NEXT_read[6] == 0x06) && (SN_from_NEXT_read[7] == 0x06))
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.Six;
                                else
                                    DirectSingleSensorLinkToBeCreatedWith = enumSensorNumber.NONE_SO_EXIT;

                                // The last-sensor address is set to the found slot before
                                // StartStream, and the stream is started before the PREV check,
                                // the same order the search below uses after a successful
                                // coordinator reset.
                                switch (DirectSingleSensorLinkToBeCreatedWith)
                                {
                                    case enumSensorNumber.One:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Two:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Three:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Four:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Five:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                    case enumSensorNumber.Six:
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                        StartStream(false,
                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        break;
                                }

                                // The existing link is accepted only when the sensor's PREV
                                // matches SN_Coordinator; any mismatch or failed read sends the
                                // method into the full search instead.
                                Read_PREV_AndCompare(false, ref demandAllSensorData_Input, DirectSingleSensorLinkToBeCreatedWith, SN_Coordinator, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                {
                                    // Re-used link: no reset, DirectSingleSensorLinkRunningWith
                                    // names the slot, and the method goes on to the EEPROM-read
                                    // step with temp_SN_NewSensor still equal to the incoming
                                    // serial number.
                                    bResetNecessary = false;
                                    switch (DirectSingleSensorLinkToBeCreatedWith)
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
                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Existing direct sensor link successfully re-established. DirectSingleSensorLinkRunningWith = " + DirectSingleSensorLinkRunningWith.ToString());

                                    bCoordinatorStillConnected = true;
                                    bMethodSuccessful = true;
                                }
                                else
                                {
                                    bResetNecessary = true;
                                }
                            }
                            else
                            {
                                bResetNecessary = true;
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): No direct link to this sensor already exists");
                            }
                        }
                        else
                        {
                            // No running link means there is nothing to re-use, so the full search
                            // is needed.
                            bResetNecessary = true;
                        }

                        // Full search. bDirectSingleSensorLinkRunning is set before any candidate
                        // is tried, so it stays set even when no candidate answers and the next
                        // call will run the link check first.
                        if (bResetNecessary == true)
                        {
                            bDirectSingleSensorLinkRunning = true;
                            bMethodSuccessful = true;  //break itself does not indicate success
                            bCoordinatorStillConnected = true;   //unknown


                            // Suffix bytes already tried in this search; the stack is only queried
                            // with Contains, so its order does not matter and it serves as a set
                            // of at most six entries.
                            Stack<Byte> sSN_Sensors_Tested = new Stack<Byte>(6);
                            Byte Sensor1 = 0x01;
                            Byte Sensor2 = 0x02;
                            Byte Sensor3 = 0x03;
                            Byte Sensor4 = 0x04;
                            Byte Sensor5 = 0x05;
                            Byte Sensor6 = 0x06;


                            // Six candidates covering slots 1 to 6 exactly once: ix 0 takes the
                            // deleted sensor's slot or the requested slot, then ix 1 to 5 fill in
                            // 1, 2, 4, 5, 6, 3 while skipping the one already used. Example: first
                            // candidate 4 gives 4, 1, 2, 5, 6, 3; first candidate 1 gives 1, 2, 4,
                            // 5, 6, 3; first candidate 3 gives 3, 1, 2, 4, 5, 6.
                            for (ix = 0; ix < 6; ix++)
                            {
                                bCommandSuccessful = true;//used as getting value from straight up disk

                                // Each candidate sets temp_SN_NewSensor's last two bytes,
                                // SensorNumberByte, OriginalSensorNumberOfNewSensor and the tried
                                // set together, so all four always name the same slot for the
                                // commands that follow.
                                if (ix == 0)
                                {
                                    if (bRecentlyDeleted_SN_match == true)
                                    {
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN matching recently deleted sensor");

                                        // A re-added sensor is tried first at the slot of its
                                        // deleted type, with the same type mapping as the RF
                                        // lookup; if that slot differs from the requested one, the
                                        // suffix is corrected after the search succeeds.
                                        switch (TypeOfSensor_RecentlyDeleted[iIndexOfMatchingSN])
                                        {
                                            case enumTypeOfSensor.BoomSensor:
                                                SensorNumberByte = 1;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                                                temp_SN_NewSensor[6] = 0x01;
                                                temp_SN_NewSensor[7] = 0x01;
                                                sSN_Sensors_Tested.Push(Sensor1);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x01 0x01 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.PitchRollSensor:
                                            case enumTypeOfSensor.PitchRollCompassSensor:
                                                SensorNumberByte = 2;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                                temp_SN_NewSensor[6] = 0x02;
                                                temp_SN_NewSensor[7] = 0x02;
                                                sSN_Sensors_Tested.Push(Sensor2);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x02 0x02 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.ArticBoomSensor:
                                                SensorNumberByte = 3;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                                                temp_SN_NewSensor[6] = 0x03;
                                                temp_SN_NewSensor[7] = 0x03;
                                                sSN_Sensors_Tested.Push(Sensor3);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x03 0x03 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.ArmSensor:
                                            case enumTypeOfSensor.ArmLaserSensor:
                                                SensorNumberByte = 4;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                                temp_SN_NewSensor[6] = 0x04;
                                                temp_SN_NewSensor[7] = 0x04;
                                                sSN_Sensors_Tested.Push(Sensor4);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x04 0x04 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.BucketSensor:
                                                SensorNumberByte = 5;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                                temp_SN_NewSensor[6] = 0x05;
                                                temp_SN_NewSensor[7] = 0x05;
                                                sSN_Sensors_Tested.Push(Sensor5);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x05 0x05 (recently deleted)...");
                                                break;
                                            case enumTypeOfSensor.TiltBucketSensor:
                                                SensorNumberByte = 6;
                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                                temp_SN_NewSensor[6] = 0x06;
                                                temp_SN_NewSensor[7] = 0x06;
                                                sSN_Sensors_Tested.Push(Sensor6);
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing SN ending with 0x06 0x06 (recently deleted)...");
                                                break;
                                            // An unmapped type takes the same first candidate as
                                            // when no deleted record matched.
                                            default:
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Failed to find sensor type recently deleted! Using standard search instead.");
                                                if (LastByteOfSNshouldBe == 1)
                                                {
                                                    SensorNumberByte = 1;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                                                    temp_SN_NewSensor[6] = 0x01;
                                                    temp_SN_NewSensor[7] = 0x01;
                                                    sSN_Sensors_Tested.Push(Sensor1);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 2)
                                                {
                                                    SensorNumberByte = 2;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                                    temp_SN_NewSensor[6] = 0x02;
                                                    temp_SN_NewSensor[7] = 0x02;
                                                    sSN_Sensors_Tested.Push(Sensor2);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 3)
                                                {
                                                    SensorNumberByte = 3;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                                                    temp_SN_NewSensor[6] = 0x03;
                                                    temp_SN_NewSensor[7] = 0x03;
                                                    sSN_Sensors_Tested.Push(Sensor3);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 4)
                                                {
                                                    SensorNumberByte = 4;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                                    temp_SN_NewSensor[6] = 0x04;
                                                    temp_SN_NewSensor[7] = 0x04;
                                                    sSN_Sensors_Tested.Push(Sensor4);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 5)
                                                {
                                                    SensorNumberByte = 5;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                                    temp_SN_NewSensor[6] = 0x05;
                                                    temp_SN_NewSensor[7] = 0x05;
                                                    sSN_Sensors_Tested.Push(Sensor5);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 as expected");
                                                }
                                                else if (LastByteOfSNshouldBe == 6)
                                                {
                                                    SensorNumberByte = 6;
                                                    OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                                    temp_SN_NewSensor[6] = 0x06;
                                                    temp_SN_NewSensor[7] = 0x06;
                                                    sSN_Sensors_Tested.Push(Sensor6);
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 as expected");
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
                                        // No deleted-sensor match: the first candidate is the
                                        // requested slot, so a sensor that already carries the
                                        // right suffix is found on the first try.
                                        if (LastByteOfSNshouldBe == 1)
                                        {
                                            SensorNumberByte = 1;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                                            temp_SN_NewSensor[6] = 0x01;
                                            temp_SN_NewSensor[7] = 0x01;
                                            sSN_Sensors_Tested.Push(Sensor1);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 as expected");

                                        }
                                        else if (LastByteOfSNshouldBe == 2)
                                        {
                                            SensorNumberByte = 2;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                            temp_SN_NewSensor[6] = 0x02;
                                            temp_SN_NewSensor[7] = 0x02;
                                            sSN_Sensors_Tested.Push(Sensor2);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 3)
                                        {
                                            SensorNumberByte = 3;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                                            temp_SN_NewSensor[6] = 0x03;
                                            temp_SN_NewSensor[7] = 0x03;
                                            sSN_Sensors_Tested.Push(Sensor3);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 4)
                                        {
                                            SensorNumberByte = 4;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                            temp_SN_NewSensor[6] = 0x04;
                                            temp_SN_NewSensor[7] = 0x04;
                                            sSN_Sensors_Tested.Push(Sensor4);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 5)
                                        {
                                            SensorNumberByte = 5;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                            temp_SN_NewSensor[6] = 0x05;
                                            temp_SN_NewSensor[7] = 0x05;
                                            sSN_Sensors_Tested.Push(Sensor5);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 as expected");
                                        }
                                        else if (LastByteOfSNshouldBe == 6)
                                        {
                                            SensorNumberByte = 6;
                                            OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                            temp_SN_NewSensor[6] = 0x06;
                                            temp_SN_NewSensor[7] = 0x06;
                                            sSN_Sensors_Tested.Push(Sensor6);
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 as expected");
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
                                    // If slot 1 was the first candidate, this step moves on to 2;
                                    // otherwise slot 1 is tried now.
                                    if (sSN_Sensors_Tested.Contains(Sensor1) == true)
                                    {
                                        SensorNumberByte = 2;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                        temp_SN_NewSensor[6] = 0x02;
                                        temp_SN_NewSensor[7] = 0x02;
                                        sSN_Sensors_Tested.Push(Sensor2);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 ");
                                    }
                                    else
                                    {
                                        SensorNumberByte = 1;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                                        temp_SN_NewSensor[6] = 0x01;
                                        temp_SN_NewSensor[7] = 0x01;
                                        sSN_Sensors_Tested.Push(Sensor1);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x01 0x01 ");
                                    }
                                }
                                else if (ix == 2)
                                {
                                    // Slot 2 already used means 4 comes next, otherwise 2 is
                                    // tried.
                                    if (sSN_Sensors_Tested.Contains(Sensor2) == true)
                                    {
                                        SensorNumberByte = 4;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                        temp_SN_NewSensor[6] = 0x04;
                                        temp_SN_NewSensor[7] = 0x04;
                                        sSN_Sensors_Tested.Push(Sensor4);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 ");
                                    }
                                    else
                                    {
                                        SensorNumberByte = 2;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                        temp_SN_NewSensor[6] = 0x02;
                                        temp_SN_NewSensor[7] = 0x02;
                                        sSN_Sensors_Tested.Push(Sensor2);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x02 0x02 ");
                                    }
                                }
                                else if (ix == 3)
                                {
                                    // Slot 4 already used means 5 comes next, otherwise 4 is
                                    // tried.
                                    if (sSN_Sensors_Tested.Contains(Sensor4) == true)
                                    {
                                        SensorNumberByte = 5;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                        temp_SN_NewSensor[6] = 0x05;
                                        temp_SN_NewSensor[7] = 0x05;
                                        sSN_Sensors_Tested.Push(Sensor5);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 ");
                                    }
                                    else
                                    {
                                        SensorNumberByte = 4;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                        temp_SN_NewSensor[6] = 0x04;
                                        temp_SN_NewSensor[7] = 0x04;
                                        sSN_Sensors_Tested.Push(Sensor4);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x04 0x04 ");
                                    }
                                }
                                else if (ix == 4)
                                {
                                    // Slot 5 already used means 6 comes next, otherwise 5 is
                                    // tried.
                                    if (sSN_Sensors_Tested.Contains(Sensor5) == true)
                                    {
                                        SensorNumberByte = 6;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                        temp_SN_NewSensor[6] = 0x06;
                                        temp_SN_NewSensor[7] = 0x06;
                                        sSN_Sensors_Tested.Push(Sensor6);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 ");
                                    }
                                    else
                                    {
                                        SensorNumberByte = 5;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                        temp_SN_NewSensor[6] = 0x05;
                                        temp_SN_NewSensor[7] = 0x05;
                                        sSN_Sensors_Tested.Push(Sensor5);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x05 0x05 ");
                                    }
                                }
                                else if (ix == 5)
                                {
                                    // Slot 6 already used means 3, the only slot left; 6 is still
                                    // untried here only when 3 was the first candidate, and then 6
                                    // is tried last.
                                    if (sSN_Sensors_Tested.Contains(Sensor6) == true)
                                    {
                                        SensorNumberByte = 3;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                                        temp_SN_NewSensor[6] = 0x03;
                                        temp_SN_NewSensor[7] = 0x03;
                                        sSN_Sensors_Tested.Push(Sensor3);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x03 0x03 ");
                                    }
                                    else
                                    {
                                        SensorNumberByte = 6;
                                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                        temp_SN_NewSensor[6] = 0x06;
                                        temp_SN_NewSensor[7] = 0x06;
                                        sSN_Sensors_Tested.Push(Sensor6);
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Testing with SN ending with 0x06 0x06 ");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): for-loop error ");
                                }
                                if (bCommandSuccessful == true)
                                {
                                    // Bytes 6 and 7 of SN_Sensor1 to SN_Sensor6 are forced to
                                    // their slot numbers before each attempt, so the copies
                                    // written back to the coordinator after the search carry
                                    // suffixes that match their slots.
                                    SN_Sensor1[6] = 0x01;
                                    SN_Sensor1[7] = 0x01;
                                    SN_Sensor2[6] = 0x02;
                                    SN_Sensor2[7] = 0x02;
                                    SN_Sensor3[6] = 0x03;
                                    SN_Sensor3[7] = 0x03;
                                    SN_Sensor4[6] = 0x04;
                                    SN_Sensor4[7] = 0x04;
                                    SN_Sensor5[6] = 0x05;
                                    SN_Sensor5[7] = 0x05;
                                    SN_Sensor6[6] = 0x06;
                                    SN_Sensor6[7] = 0x06;

                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SensorNumberOfNewSensor = " + OriginalSensorNumberOfNewSensor.ToString());
                                    if (bDEBUG_CSSDFC == true)
                                    {
                                        for (iy = 0; iy < temp_SN_NewSensor.Length; iy++)
                                        {
                                            Console.WriteLine(" SN_NewSensor[" + Convert.ToString(iy) + "] = {0:X}", temp_SN_NewSensor[iy]);
                                        }
                                    }
                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Preparing to temporarily change NEXT adr of Coord to 'SN_NewSensor'...");
                                    // SN_NewSensorToSearchFor, a shared array, is filled element
                                    // by element with the candidate serial number, so it keeps its
                                    // own array rather than sharing temp_SN_NewSensor.
                                    SN_NewSensorToSearchFor[0] = temp_SN_NewSensor[0];
                                    SN_NewSensorToSearchFor[1] = temp_SN_NewSensor[1];
                                    SN_NewSensorToSearchFor[2] = temp_SN_NewSensor[2];
                                    SN_NewSensorToSearchFor[3] = temp_SN_NewSensor[3];
                                    SN_NewSensorToSearchFor[4] = temp_SN_NewSensor[4];
                                    SN_NewSensorToSearchFor[5] = temp_SN_NewSensor[5];
                                    SN_NewSensorToSearchFor[6] = temp_SN_NewSensor[6];
                                    SN_NewSensorToSearchFor[7] = temp_SN_NewSensor[7];

                                    // The coordinator's stored serial number for the candidate
                                    // slot is replaced by the candidate's serial number, and the
                                    // matching IsNewSensorDesiredSensorN flag marks that slot for
                                    // restoration after the search.
                                    // bCoordinatorConnected_ClassVar, passed by ref, carries the
                                    // connection state tested next.
                                    switch (OriginalSensorNumberOfNewSensor)
                                    {
                                        case enumSensorNumber.One:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.One,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor1 = true;
                                            break;
                                        case enumSensorNumber.Two:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Two,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor2 = true;
                                            break;
                                        case enumSensorNumber.Three:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Three,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor3 = true;
                                            break;
                                        case enumSensorNumber.Four:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Four,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor4 = true;
                                            break;
                                        case enumSensorNumber.Five:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Five,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor5 = true;
                                            break;
                                        case enumSensorNumber.Six:
                                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                       ref demandAllSensorData_Input,
                                                                enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Six,
                                                                ref bCommandSuccessful);
                                            IsNewSensorDesiredSensor6 = true;
                                            break;
                                    }

                                    if (bDEBUG_CSSDFC == true)
                                    {
                                        if (bCommandSuccessful == true)
                                            Console.WriteLine("\nCSSDFC(): 'SN_NewSensor' successfully written to EEPROM of Coordinator.");
                                        else
                                            Console.WriteLine("\nCSSDFC(): Failed to write 'SN_NewSensor' to EEPROM of Coordinator.");
                                    }

                                    // A false connection flag after that write ends the method:
                                    // the coordinator, not the candidate sensor, is treated as
                                    // gone, so no further candidates are tried.
                                    if (bCoordinatorConnected_ClassVar == true)
                                    {
                                        // Points the coordinator's NEXT address at the candidate
                                        // serial number and resets it; bResetSuccessful reports
                                        // whether that worked and decides whether the candidate
                                        // gets a PREV attempt.
                                        Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, ref bResetSuccessful,
                                                             ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);


                                        if (bResetSuccessful == true)
                                        {
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Successfully changed NEXT adr of Coordinator temporarily.");
                                            // The last-sensor address follows the candidate's last
                                            // byte, e.g. 05 selects Five, so the stream started
                                            // next addresses the candidate slot.
                                            if (temp_SN_NewSensor[7] == 0x01)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                            }
                                            else if (temp_SN_NewSensor[7] == 0x02)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                            }
                                            else if (temp_SN_NewSensor[7] == 0x03)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                            }
                                            else if (temp_SN_NewSensor[7] == 0x04)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                            }
                                            else if (temp_SN_NewSensor[7] == 0x05)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                            }
                                            else if (temp_SN_NewSensor[7] == 0x06)
                                            {
                                                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                            }
                                            StartStream(false,
                                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);


                                            // First PREV attempt: the candidate is asked to take
                                            // SN_Coordinator as PREV and reset; success ends the
                                            // search with this candidate, and the break leaves
                                            // only the candidate loop, not the channel loop.
                                            Write_PREV_and_RESET(false, OriginalSensorNumberOfNewSensor, SN_Coordinator, ref bResetSuccessful,
                                                                 ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                            if (bResetSuccessful == true)
                                            {
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): 'SN_Coordinator' already stored in EEPROM of sensor. 'bMethodSuccessful = true'.");
                                                bCoordinatorStillConnected = true;
                                                bMethodSuccessful = true;
                                                break;
                                            }
                                            else
                                            {
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Starting to write 'SN_Coordinator' to EEPROM of sensor...");
                                                // Second attempt: SN_Coordinator is first written
                                                // into the candidate's slot for the coordinator,
                                                // then PREV and reset are retried once; a second
                                                // failure counts the candidate as not answering and
                                                // the search moves on.
                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                           ref demandAllSensorData_Input,
                                                                                                OriginalSensorNumberOfNewSensor, SN_Coordinator,
                                                                                                enumSensorNumber.ZeroMeaningCoordinator,
                                                                                                ref bCommandSuccessful);
                                                if (bCoordinatorConnected_ClassVar == true)
                                                {
                                                    Write_PREV_and_RESET(false, OriginalSensorNumberOfNewSensor, SN_Coordinator, ref bResetSuccessful,
                                                                         ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                                    if (bResetSuccessful == true)
                                                    {
                                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): New sensor successfully changed PREV temporarily. 'bMethodSuccessful = true'.");
                                                        bCoordinatorStillConnected = true;
                                                        bMethodSuccessful = true;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Failed to reset new sensor. Dead or wrong SN.");
                                                        bMethodSuccessful = false; //sensor is considered dead
                                                    }
                                                }
                                                else
                                                {
                                                    // Losing the coordinator while writing the sensor's
                                                    // coordinator slot aborts the method; unlike a
                                                    // candidate failure, this is not followed by
                                                    // resynchronisation.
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
                                            // A failed coordinator reset counts against the
                                            // candidate; the resynchronisation below then decides
                                            // whether the coordinator is still reachable.
                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Failed to reset Coordinator. Aborting.");
                                            bMethodSuccessful = false;//sensor is probably dead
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
                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Failed to read SN_NewSensor or SN not supported. Aborting.");
                                    bMethodSuccessful = false;//should never happen
                                }

                                // After any failed candidate the coordinator is resynchronised
                                // before the next one is tried; only a failed resynchronisation
                                // aborts the method as disconnected. If the sixth candidate also
                                // fails, bMethodSuccessful is still false when the candidate loop
                                // ends.
                                if (bMethodSuccessful == false)
                                {
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized == true)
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

                            // Post-search fix-up, reached when a candidate answered and the
                            // coordinator is still connected: give the found sensor the requested
                            // suffix if needed, re-point the coordinator, record the link and
                            // restart the stream.
                            if (bCoordinatorStillConnected == true)
                            {
                                if (bMethodSuccessful == true)
                                {
                                    if (bCoordinatorStillConnected == true)
                                    {
                                        if (bMethodSuccessful == true)
                                        {

                                            // When the answering candidate was the requested slot,
                                            // its suffix is already right and nothing is
                                            // rewritten. Example: LastByteOfSNshouldBe 2 and the
                                            // sensor answered as candidate 4, so bytes 6 and 7
                                            // read 04 04 and the rename below runs.
                                            if ((temp_SN_NewSensor[6] == LastByteOfSNshouldBe) && (temp_SN_NewSensor[7] == LastByteOfSNshouldBe))
                                            {
                                                bMethodSuccessful = true;
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC():  Last 2 bytes already correct.");
                                            }
                                            else
                                            {
                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC():  Last 2 bytes are wrong. LastByteOfSNshouldBe = {0:X}", LastByteOfSNshouldBe);

                                                // The rename addresses the sensor by the slot it
                                                // answered at, since OriginalSensorNumberOfNewSensor
                                                // still holds the candidate, and sets its last two
                                                // serial-number bytes to LastByteOfSNshouldBe.
                                                Write_SN_LastTwoBytes(ref demandAllSensorData_Input,
                                                                      OriginalSensorNumberOfNewSensor, LastByteOfSNshouldBe, ref bCommandSuccessful);
                                                if (bCommandSuccessful == true)
                                                {
                                                    // The sensor's full PREV address is rewritten with
                                                    // SN_Coordinator before the reset; if either write
                                                    // fails, the sensor is considered dead and no reset
                                                    // is sent.
                                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input,
                                                                             OriginalSensorNumberOfNewSensor, SN_Coordinator, ref bCommandSuccessful,
                                                                             ref workerThreadReadProgress_SensorOne, ref sender);
                                                    if (bCommandSuccessful == true)
                                                    {
                                                        temp_SN_NewSensor[6] = LastByteOfSNshouldBe;  //setting indicates update availability of 'temp_SN_NewSensor'.
                                                        temp_SN_NewSensor[7] = LastByteOfSNshouldBe;  //setting indicates update availability of 'temp_SN_NewSensor'.
                                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Write_SN_LastTwoBytes() successful. Resetting sensor.");
                                                        // RESET is sent with SensorNumberByte, which still
                                                        // holds the candidate slot (4 in the example above),
                                                        // not LastByteOfSNshouldBe.
                                                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                                              false, SensorNumberByte, ref bResetSuccessful);

                                                        // The search target is updated to the renamed serial
                                                        // number, ending in 02 02 in the example above.
                                                        SN_NewSensorToSearchFor[0] = temp_SN_NewSensor[0];
                                                        SN_NewSensorToSearchFor[1] = temp_SN_NewSensor[1];
                                                        SN_NewSensorToSearchFor[2] = temp_SN_NewSensor[2];
                                                        SN_NewSensorToSearchFor[3] = temp_SN_NewSensor[3];
                                                        SN_NewSensorToSearchFor[4] = temp_SN_NewSensor[4];
                                                        SN_NewSensorToSearchFor[5] = temp_SN_NewSensor[5];
                                                        SN_NewSensorToSearchFor[6] = temp_SN_NewSensor[6];
                                                        SN_NewSensorToSearchFor[7] = temp_SN_NewSensor[7];

                                                        // Only when the first candidate came from a deleted
                                                        // record is the slot number moved to
                                                        // LastByteOfSNshouldBe; otherwise the coordinator
                                                        // slot written next is still the candidate slot.
                                                        if (bRecentlyDeleted_SN_match == true)
                                                        {
                                                            if (LastByteOfSNshouldBe == 1)
                                                            {
                                                                SensorNumberByte = 1;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                                                            }
                                                            else if (LastByteOfSNshouldBe == 2)
                                                            {
                                                                SensorNumberByte = 2;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                                                            }
                                                            else if (LastByteOfSNshouldBe == 3)
                                                            {
                                                                SensorNumberByte = 3;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                                                            }
                                                            else if (LastByteOfSNshouldBe == 4)
                                                            {
                                                                SensorNumberByte = 4;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                                                            }
                                                            else if (LastByteOfSNshouldBe == 5)
                                                            {
                                                                SensorNumberByte = 5;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                                                            }
                                                            else if (LastByteOfSNshouldBe == 6)
                                                            {
                                                                SensorNumberByte = 6;
                                                                OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                                                            }
                                                            else
                                                            {
                                                                if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC():  Exception 3u41. 'LastByteOfSNshouldBe' not supported.");
                                                            }
                                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): bRecentlyDeleted_SN_match = true. Just updated SensorNumberOfNewSensor = " + OriginalSensorNumberOfNewSensor);
                                                        }

                                                        // The coordinator's stored serial number for that
                                                        // slot is replaced by the renamed serial number, and
                                                        // its IsNewSensorDesiredSensorN flag is set so the
                                                        // slot is restored after the fix-up.
                                                        switch (OriginalSensorNumberOfNewSensor)
                                                        {
                                                            case enumSensorNumber.One:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.One)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.One,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor1 = true;
                                                                break;
                                                            case enumSensorNumber.Two:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Two)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Two,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor2 = true;
                                                                break;
                                                            case enumSensorNumber.Three:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Three)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Three,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor3 = true;
                                                                break;
                                                            case enumSensorNumber.Four:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Four)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Four,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor4 = true;
                                                                break;
                                                            case enumSensorNumber.Five:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Five)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Five,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor5 = true;
                                                                break;
                                                            case enumSensorNumber.Six:
                                                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls Write_SN_ToBeUsedByTempCmd(..,enumSensorNumber.Six)");
                                                                Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                                                            ref demandAllSensorData_Input,
                                                                                            enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, enumSensorNumber.Six,
                                                                                            ref bCommandSuccessful);
                                                                IsNewSensorDesiredSensor6 = true;
                                                                break;
                                                        }

                                                        // The coordinator's NEXT is pointed at the renamed
                                                        // serial number; bMethodSuccessful is set true
                                                        // whatever the reset reports, and only a lost
                                                        // connection fails this step.
                                                        if (bCoordinatorConnected_ClassVar == true)
                                                        {
                                                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Temporarily changing NEXT address of Coordinator again to SN_NewSensor[7] = {0:X}", temp_SN_NewSensor[7]);
                                                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, temp_SN_NewSensor, ref bResetSuccessful,
                                                                                        ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                                                            bMethodSuccessful = true;
                                                        }
                                                        else
                                                        {
                                                            bCoordinatorStillConnected = false;
                                                            bMethodSuccessful = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bMethodSuccessful = false;
                                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Exception. Write original PREV = SN_Coordinator failed. Considering sensor dead.");
                                                    }
                                                }
                                                else
                                                {
                                                    bMethodSuccessful = false;
                                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Exception. Write_SN_LastTwoBytes() failed. Considering sensor dead.");
                                                }
                                            }
                                        }
                                    }
                                    // These closing steps run whenever the search succeeded, even
                                    // if the rename above set bMethodSuccessful false: the link is
                                    // recorded under the requested slot, the last-sensor address
                                    // follows temp_SN_NewSensor[7], and the stream is restarted.
                                    if (LastByteOfSNshouldBe == 1)
                                    {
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
                                    // temp_SN_NewSensor[7] equals LastByteOfSNshouldBe after a
                                    // successful rename, but keeps the candidate's byte when the
                                    // rename failed or was not needed.
                                    if (temp_SN_NewSensor[7] == 0x01)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;
                                    }
                                    else if (temp_SN_NewSensor[7] == 0x02)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;
                                    }
                                    else if (temp_SN_NewSensor[7] == 0x03)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;
                                    }
                                    else if (temp_SN_NewSensor[7] == 0x04)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;
                                    }
                                    else if (temp_SN_NewSensor[7] == 0x05)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                    }
                                    else if (temp_SN_NewSensor[7] == 0x06)
                                    {
                                        demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                    }
                                    else
                                    {
                                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Exception. Last 2 bytes of SN_NewSensor unknown. Failing to update 'demandAllSensorData_Input.GetAddressOfLastSensorInChain'.");
                                    }

                                    if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Re-starting stream and exiting. bMethodSuccessful = " + bMethodSuccessful.ToString());
                                    // StartStream follows the last-sensor address update, the same
                                    // order used everywhere in this method.
                                    StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                                        ref bCommandSuccessful);
                                    Thread.Sleep(1000); //wait a little so that we get full orientation values and acceleration values to display
                                }
                            }
                        }

                        // After success from either the re-used link or the search, the data named
                        // by
                        // ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM
                        // is read for the requested slot; failure turns this whole channel pass
                        // into a failure. A pass already failed skips this read.
                        if (bMethodSuccessful == true)
                        {
                            if (LastByteOfSNshouldBe == 1)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(1).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.One,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 2)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(2).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Two,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 3)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(3).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Three,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 4)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(4).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Four,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 5)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(5).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Five,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else if (LastByteOfSNshouldBe == 6)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): calls ReadAccelerometerInterpolationPointsFromEEPROM(6).");
                                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Six,
                                                                    ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Exception. 'LastByteOfSNshouldBe' has unsupported value.");
                                bCommandSuccessful = false;
                            }

                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): ReadAccelerometerInterpolationPointsFromEEPROM() successful.");
                                bMethodSuccessful = true;
                            }
                            else
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): ReadAccelerometerInterpolationPointsFromEEPROM() failed. Considering sensor dead.");
                                bMethodSuccessful = false;
                            }
                        }

                        // The shared SN_SensorN for the slot named by temp_SN_NewSensor's last two
                        // bytes receives all eight bytes; if those bytes are not an equal pair
                        // from 1 to 6, no SN_SensorN changes.
                        if (bMethodSuccessful == true)
                        {
                            if ((temp_SN_NewSensor[6] == 0x01) && (temp_SN_NewSensor[7] == 0x01))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor1'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor1[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                            else if ((temp_SN_NewSensor[6] == 0x02) && (temp_SN_NewSensor[7] == 0x02))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor2'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor2[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                            else if ((temp_SN_NewSensor[6] == 0x03) && (temp_SN_NewSensor[7] == 0x03))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor3'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor3[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                            else if ((temp_SN_NewSensor[6] == 0x04) && (temp_SN_NewSensor[7] == 0x04))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor4'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor4[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                            else if ((temp_SN_NewSensor[6] == 0x05) && (temp_SN_NewSensor[7] == 0x05))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor5'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor5[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                            else if ((temp_SN_NewSensor[6] == 0x06) && (temp_SN_NewSensor[7] == 0x06))
                            {
                                if (bDEBUG_CSSDFC == true) Console.WriteLine("\n ::: CSSDFC(): Updating class variable 'SN_Sensor6'");
                                for (iy = 0; iy < 8; iy++)
                                {
                                    SN_Sensor6[iy] = temp_SN_NewSensor[iy];
                                }
                            }
                        }


                        SN_Sensor1[6] = 0x01;//SN_Sensor1.Length is 8 so indexes 6 and 7 exist
                        SN_Sensor1[7] = 0x01;
                        SN_Sensor2[6] = 0x02;
                        SN_Sensor2[7] = 0x02;
                        SN_Sensor3[6] = 0x03;
                        SN_Sensor3[7] = 0x03;
                        SN_Sensor4[6] = 0x04;
                        SN_Sensor4[7] = 0x04;
                        SN_Sensor5[6] = 0x05;
                        SN_Sensor5[7] = 0x05;
                        SN_Sensor6[6] = 0x06;
                        SN_Sensor6[7] = 0x06;

                        // Every coordinator slot overwritten during this pass is written back from
                        // SN_Sensor1 to SN_Sensor6, whose suffixes were just forced to their slot
                        // numbers; the first restore runs unconditionally, the rest only while the
                        // coordinator stays connected. The slot of a newly found sensor receives
                        // its new serial number, since its SN_SensorN was updated just above.
                        if (IsNewSensorDesiredSensor1 == true)
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor1 in EEPROM of Coord corrupted. Writing 'SN_Sensor1' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1,
                                                       enumSensorNumber.One, ref bCommandSuccessful);
                        }
                        if ((IsNewSensorDesiredSensor2 == true) && (bCoordinatorConnected_ClassVar == true))
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor2 in EEPROM of Coord corrupted. Writing 'SN_Sensor2' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor2,
                                                       enumSensorNumber.Two, ref bCommandSuccessful);
                        }
                        if ((IsNewSensorDesiredSensor3 == true) && (bCoordinatorConnected_ClassVar == true))
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor3 in EEPROM of Coord corrupted. Writing 'SN_Sensor3' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor3,
                                                       enumSensorNumber.Three, ref bCommandSuccessful);
                        }
                        if ((IsNewSensorDesiredSensor4 == true) && (bCoordinatorConnected_ClassVar == true))
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor4 in EEPROM of Coord corrupted. Writing 'SN_Sensor4' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor4,
                                                       enumSensorNumber.Four, ref bCommandSuccessful);
                        }
                        if ((IsNewSensorDesiredSensor5 == true) && (bCoordinatorConnected_ClassVar == true))
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor5 in EEPROM of Coord corrupted. Writing 'SN_Sensor5' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor5,
                                                       enumSensorNumber.Five, ref bCommandSuccessful);
                        }
                        if ((IsNewSensorDesiredSensor6 == true) && (bCoordinatorConnected_ClassVar == true))
                        {
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): SN_Sensor6 in EEPROM of Coord corrupted. Writing 'SN_Sensor6' again..");
                            Write_SN_ToBeUsedByTempCmd(ref bCoordinatorConnected_ClassVar,
                                                       ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor6,
                                                       enumSensorNumber.Six, ref bCommandSuccessful);
                        }

                        // A lost coordinator during the write-backs turns this pass into a failure
                        // with bCoordinatorStillConnected false; there is no return here, so the
                        // channel loop goes on to its next step.
                        if (bCoordinatorConnected_ClassVar == false)
                        {
                            bCoordinatorStillConnected = false;
                            bMethodSuccessful = false;
                            if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Coordinator disconnected. Returning 'false'");
                        }
                    }

                    // Breaking here leaves the coordinator on the channel that worked, which the
                    // closing step stores; a false result lets the loop retune for its next step.
                    if (bMethodSuccessful == true)
                    {
                        break;//if last SN matched then this method was successful. 'jx' contains the last SN scheme that succeded
                    }

                } //for-loop







                // The slot number is set back to LastByteOfSNshouldBe because during the search it
                // held whichever candidate slot answered.
                if (bMethodSuccessful == true)
                {
                    if (LastByteOfSNshouldBe == 1)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.One;
                    }
                    else if (LastByteOfSNshouldBe == 2)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Two;
                    }
                    else if (LastByteOfSNshouldBe == 3)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Three;
                    }
                    else if (LastByteOfSNshouldBe == 4)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Four;
                    }
                    else if (LastByteOfSNshouldBe == 5)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Five;
                    }
                    else if (LastByteOfSNshouldBe == 6)
                    {
                        OriginalSensorNumberOfNewSensor = enumSensorNumber.Six;
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 39w2. 'LastByteOfSNshouldBe' not supported.");
                    }
                    // The channel stored for the sensor is RF_Coordinator: the channel the
                    // coordinator was retuned to when contact succeeded, or its unchanged channel
                    // when bSearchRadioChannels was false.
                    StoreSensor_RF_To_Disk(OriginalSensorNumberOfNewSensor, RF_Coordinator,
                                           ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bDEBUG_CSSDFC == true)
                    {
                        if (bCommandSuccessful == true)
                        {
                            Console.WriteLine("\nCSSDFC(): 'StoreSensor_RF_To_Disk(SensorNumber, RF)' successful");
                            Console.WriteLine("\nCSSDFC(): SensorNumber = " + OriginalSensorNumberOfNewSensor.ToString());
                            Console.WriteLine("\nCSSDFC(): RF = " + RF_Coordinator.ToString());
                        }
                        else if (bDEBUG_CSSDFC || bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nCSSDFC(): Exception. 'StoreSensor_RF_To_Disk(SensorNumber, RF)' failed.");
                            Console.WriteLine("\nCSSDFC(): SensorNumber = " + OriginalSensorNumberOfNewSensor.ToString());
                            Console.WriteLine("\nCSSDFC(): RF = " + RF_Coordinator.ToString());
                        }
                    }
                    // If that channel differs from RADIO_CHANNEL, the previous shared value is
                    // passed to StorePreviouslyUsedRFchannel unless it is already the mismatch
                    // marker, so the marker itself is never stored as a channel, and RADIO_CHANNEL
                    // becomes ERROR_RF_Mismatch_Btw_Sensors. Later calls then skip the
                    // RADIO_CHANNEL retune and the failure restore, as neither can tune to the
                    // marker.
                    if (RF_Coordinator == RADIO_CHANNEL)
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): RF new sensor equal all the other sensors, so OK.");
                    }
                    else
                    {
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC(): Setting 'RADIO_CHANNEL = ERROR_RF_Mismatch_Btw_Sensors'");
                        if (RADIO_CHANNEL != enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
                            demandAllSensorData_Input.mainMenuForm.ex.StorePreviouslyUsedRFchannel(RADIO_CHANNEL);
                        RADIO_CHANNEL = enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors;
                    }
                    // Adding a sensor, including a known contact that fell back to the add path,
                    // clears bAllOriginalSensorAdrPreviouslyConfirmedOK and passes false to
                    // Write_bAllOriginalSensorAdrPreviouslyConfirmedOK so both copies agree.
                    if (bAddingSensor == true)
                    {
                        bAllOriginalSensorAdrPreviouslyConfirmedOK = false;
                        demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(false);
                        if (bDEBUG_CSSDFC == true) Console.WriteLine("\n� � CSSDFC():  Set 'bAllOriginalSensorAdrPreviouslyConfirmedOK = false' and stored to disk. � �");
                    }
                }

                else
                {
                    // Failure after all passes: the coordinator is put back on RADIO_CHANNEL using
                    // the same reverse table as the RADIO_CHANNEL step; when RADIO_CHANNEL is the
                    // mismatch marker or an unexpected value, no retune happens and the
                    // coordinator stays on the last channel it accepted.
                    bCommandSuccessful = true;
                    switch (RADIO_CHANNEL)
                    {
                        case enumRadioChannelNumber.CH16_0x0B:
                            ByteOfRFtobeTested = 0x0B;
                            break;
                        case enumRadioChannelNumber.CH15_0x0C:
                            ByteOfRFtobeTested = 0x0C;
                            break;
                        case enumRadioChannelNumber.CH14_0x0D:
                            ByteOfRFtobeTested = 0x0D;
                            break;
                        case enumRadioChannelNumber.CH13_0x0E:
                            ByteOfRFtobeTested = 0x0E;
                            break;
                        case enumRadioChannelNumber.CH12_0x0F:
                            ByteOfRFtobeTested = 0x0F;
                            break;
                        case enumRadioChannelNumber.CH11_0x10:
                            ByteOfRFtobeTested = 0x10;
                            break;
                        case enumRadioChannelNumber.CH10_0x11:
                            ByteOfRFtobeTested = 0x11;
                            break;
                        case enumRadioChannelNumber.CH9_0x12:
                            ByteOfRFtobeTested = 0x12;
                            break;
                        case enumRadioChannelNumber.CH8_0x13:
                            ByteOfRFtobeTested = 0x13;
                            break;
                        case enumRadioChannelNumber.CH7_0x14:
                            ByteOfRFtobeTested = 0x14;
                            break;
                        case enumRadioChannelNumber.CH6_0x15:
                            ByteOfRFtobeTested = 0x15;
                            break;
                        case enumRadioChannelNumber.CH5_0x16:
                            ByteOfRFtobeTested = 0x16;
                            break;
                        case enumRadioChannelNumber.CH4_0x17:
                            ByteOfRFtobeTested = 0x17;
                            break;
                        case enumRadioChannelNumber.CH3_0x18:
                            ByteOfRFtobeTested = 0x18;
                            break;
                        case enumRadioChannelNumber.CH2_0x19:
                            ByteOfRFtobeTested = 0x19;
                            break;
                        case enumRadioChannelNumber.CH1_0x1A:
                            ByteOfRFtobeTested = 0x1A;
                            break;
                        case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581a. 'RADIO_CHANNEL = ERROR_RF_Mismatch_Btw_Sensors' so RF Coord cannot be reset.");
                            bCommandSuccessful = false;
                            break;
                        default:
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581b. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString() + ". RF Coord cannot be reset.");
                            bCommandSuccessful = false;
                            break;
                    }
                    if (bCommandSuccessful == true)
                    {
                        // Same change-then-write pair as in the channel loop; a refused change
                        // ends the method as disconnected.
                        Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            RF_Coordinator = RADIO_CHANNEL;
                        else
                        {
                            if (bDEBUG_CSSDFC || bDEBUG_ExOnly) Console.WriteLine("\nCSSDFC(): Exception 581c. Failed to change RF Coord temp. Coord may be disconnected. Aborting method.");
                            bCoordinatorStillConnected = false;
                            _bMethodSuccessful = false;
                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                            return;
                        }

                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ByteOfRFtobeTested,
                                          ref bCommandSuccessful, ref demandAllSensorData_Input);
                    }
                }

                if (bDEBUG_CSSDFC == true) Console.WriteLine("\nCSSDFC() exiting with bMethodSuccessful = " + bMethodSuccessful.ToString());
                // On a normal finish this is where the local result reaches the caller; every
                // earlier exit writes false to it directly.
                _bMethodSuccessful = bMethodSuccessful;
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                return;

            }//try
            catch (Exception ex)
            {
                // The catch returns false without retuning the coordinator or restoring any
                // overwritten slot, so those stay as the interrupted pass left them.
                ex.ToString();
                if (bDEBUG_CSSDFC == true)
                {
                    Console.WriteLine("\nCSSDFC(): Exception.");
                    Console.WriteLine(ex.ToString());
                }

                _bMethodSuccessful = false;
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                return;
            }
        }




    #endregion Methods that use temp sensor numbers on Coordinator to sequentially contact Sensors
    } //class
} //namespace
