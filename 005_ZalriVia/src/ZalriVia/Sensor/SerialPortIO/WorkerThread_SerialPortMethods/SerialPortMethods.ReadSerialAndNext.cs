/*
 * Reads eight-byte values, one byte at a time, from the EEPROM of a sensor or of the coordinator,
 * using SendCommand with enumCommandNumber.Seven. Each read passes a two-byte address and takes
 * the data byte from ReadCommandReturn[1]. Read_SN_ToBeUsedByTempCmd_AndCompare reads one of seven
 * eight-byte blocks, chosen by SN_SensorNumber, and compares it byte by byte with a supplied
 * array. Read_NEXT, Read_NEXT_Last2Bytes and Read_SN fill a fresh output array instead. All four
 * methods share the bCommandSuccessful and ReadCommandReturn members, so each SendCommand call
 * overwrites what the previous call left there. Every method reports its result only through the
 * ref bool bMethodSuccessful.
 */
using System;

using System.IO.Ports;
using System.Windows.Forms;

using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandOutputControlStateBeDumpedToScreen;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandSensorNumberOfTheClosestSensor;
using ZalriVia.Sensor.SerialPortIO.SerialPort_ThreadCheckIn;

using System.Runtime.InteropServices; // DllImport &co
using System.Diagnostics;             // Debugger.Break();
using System.IO;                      // FileAccess
using ZalriVia.Sensor.SerialPortIO.LoggingOfSensorTemperatures;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.MethodCallGetAllHeadingData;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {

        #region method_Read_SN_ToBeUsedByTempCmd_AndCompare
        
        /// <summary>
        /// 
        /// Called when SN of the sensor must be set for temp cmds to be sent.
        /// i.e. before sectional and individual remove / add
        /// This is necessary because of the way temp commands work.
        ///  
        /// The method reads the SN of a sensor and compares it with that of another sensor
        /// 
        /// Input: 
        /// 
        /// bSleepAfterSuccessfulExecution
        /// 
        /// One could imagine that the method has to be repeated many times when performing, e.g.,
        /// 'NEXT' addressing and LastOfSection SN-changes following that. When
        /// bSleepAfterSuccessfulExecution = true, the method sleeps for a small amount of time
        /// after successful execution. This is the most common usage form.
        /// 
        /// Sleep is NOT successful after failed execution, as ultimately we wait for the return as much as we can.
        /// 
        /// demandAllSensorData_Input
        /// 
        /// SensorNumber
        /// SensorNumber of sensor whose SN is to be set
        /// 
        /// SNtoCompareWith
        /// Byte array to compare with. Described in DemandAllSensorData.cs
        /// 
        /// SN_SensorNumber
        /// to give the sensor 'known' to have the same serial addressing as the sensor being programmed
        /// </summary>
        /// 
        /// <param name="demandAllSensorData_Input"></param>
        /// <param name="SNtoCompareWith"></param>
        /// <param name="bMethodSuccessfull"></param>
        static void
        Read_SN_ToBeUsedByTempCmd_AndCompare(bool bSleepAfterSuccessfulExecution,
                                             ref DemandAllSensorData_Input demandAllSensorData_Input,
                                             enumSensorNumber SensorNumber,
                                             byte[] SNtoCompareWith,
                                             enumSensorNumber SN_SensorNumber,
                                             ref bool bMethodSuccessful)
        {
            // Starts as false so every early path reports failure, including a mismatch on every
            // pass and a loop that never runs when iMaxNumberOfTimesToRepeatEEPROMcommands is zero
            // or negative; only a full eight-byte match sets it true.
            bMethodSuccessful = false;

            // Debug dump of the inputs. The loop indexes SNtoCompareWith up to its own Length,
            // while the comparisons below always use indices 7 down to 0, so the array must hold
            // at least eight bytes.
            if (bDEBUG_rTempAndComp)
            {
                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() entered with SensorNumber = " + SensorNumber.ToString());

                Console.WriteLine("\nSN_SensorNumber = " + SN_SensorNumber.ToString());

                for (int i = 0; i < SNtoCompareWith.Length; i++)
                {

                    // The {0:X} format writes the byte as unpadded uppercase hex, so a value of 10
                    // prints as "A" and 0x05 prints as "5".
                    Console.WriteLine("SNtoCompareWith[" + i + "] = {0:X}", SNtoCompareWith[i]);
                }
            }



            #region set bytes dependent on SN_SensorNumber for use with Read_SN()
            // These defaults equal the ZeroMeaningCoordinator block (0x68..0x6F), so any
            // SN_SensorNumber value the switch does not list reads the coordinator's addresses.
            // The first address byte is 0x00 in every case and only the second byte changes.
            byte _EEPadrByte1of2_ForByte8of8 = 0x00;
            byte _EEPadrByte2of2_ForByte8of8 = 0x6F;

            byte _EEPadrByte1of2_ForByte7of8 = 0x00;
            byte _EEPadrByte2of2_ForByte7of8 = 0x6E;


            byte _EEPadrByte1of2_ForByte6of8 = 0x00;
            byte _EEPadrByte2of2_ForByte6of8 = 0x6D;


            byte _EEPadrByte1of2_ForByte5of8 = 0x00;
            byte _EEPadrByte2of2_ForByte5of8 = 0x6C;


            byte _EEPadrByte1of2_ForByte4of8 = 0x00;
            byte _EEPadrByte2of2_ForByte4of8 = 0x6B;


            byte _EEPadrByte1of2_ForByte3of8 = 0x00;
            byte _EEPadrByte2of2_ForByte3of8 = 0x6A;


            byte _EEPadrByte1of2_ForByte2of8 = 0x00;
            byte _EEPadrByte2of2_ForByte2of8 = 0x69;


            byte _EEPadrByte1of2_ForByte1of8 = 0x00;
            byte _EEPadrByte2of2_ForByte1of8 = 0x68;

            // Picks the eight low address bytes for the block that belongs to SN_SensorNumber.
            // Each block is eight consecutive addresses and starts 8 above the previous one: 0x68,
            // 0x70, 0x78, 0x80, 0x88, 0x90, 0x98. Byte8of8 is always the block start plus 7; for
            // Three that is 0x80 + 7 = 0x87.
            switch (SN_SensorNumber)
            {
                // Restates the defaults: addresses 0x68 (Byte1of8) through 0x6F (Byte8of8).
                case enumSensorNumber.ZeroMeaningCoordinator:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x6F;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x6E;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x6D;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x6C;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x6B;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x6A;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x69;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x68;
                        break;
                    }
                // Block 0x70..0x77: Byte1of8 = 0x70 and Byte8of8 = 0x77.
                case enumSensorNumber.One:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x77;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x76;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x75;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x74;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x73;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x72;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x71;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x70;
                        break;
                    }
                // Block 0x78..0x7F, eight above sensor One's block.
                case enumSensorNumber.Two:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x7F;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x7E;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x7D;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x7C;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x7B;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x7A;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x79;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x78;
                        break;
                    }
                // Block 0x80..0x87.
                case enumSensorNumber.Three:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x87;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x86;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x85;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x84;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x83;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x82;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x81;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x80;
                        break;
                    }
                // Block 0x88..0x8F. The lowercase hex literals have the same values as uppercase
                // ones.
                case enumSensorNumber.Four:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x8f;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x8e;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x8d;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x8c;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x8b;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x8a;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x89;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x88;
                        break;
                    }
                // Block 0x90..0x97.
                case enumSensorNumber.Five:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x97;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x96;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x95;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x94;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x93;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x92;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x91;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x90;
                        break;
                    }
                // Block 0x98..0x9F, the highest block handled here.
                case enumSensorNumber.Six:
                    {
                        _EEPadrByte1of2_ForByte8of8 = 0x00;
                        _EEPadrByte2of2_ForByte8of8 = 0x9f;

                        _EEPadrByte1of2_ForByte7of8 = 0x00;
                        _EEPadrByte2of2_ForByte7of8 = 0x9e;


                        _EEPadrByte1of2_ForByte6of8 = 0x00;
                        _EEPadrByte2of2_ForByte6of8 = 0x9d;


                        _EEPadrByte1of2_ForByte5of8 = 0x00;
                        _EEPadrByte2of2_ForByte5of8 = 0x9c;


                        _EEPadrByte1of2_ForByte4of8 = 0x00;
                        _EEPadrByte2of2_ForByte4of8 = 0x9b;


                        _EEPadrByte1of2_ForByte3of8 = 0x00;
                        _EEPadrByte2of2_ForByte3of8 = 0x9a;


                        _EEPadrByte1of2_ForByte2of8 = 0x00;
                        _EEPadrByte2of2_ForByte2of8 = 0x99;


                        _EEPadrByte1of2_ForByte1of8 = 0x00;
                        _EEPadrByte2of2_ForByte1of8 = 0x98;
                        break;
                    }


            }
            #endregion set bytes dependent on SN_SensorNumber for use with Read_SN()

            // Prints only the Byte8of8 address pair, because that is the first address sent in
            // each pass of the loop below.
            if (bDEBUG_rTempAndComp)
            {
                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): _EEPadrByte1of2_ForByte8of8 = {0:X}",
                                  _EEPadrByte1of2_ForByte8of8);

                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): _EEPadrByte2of2_ForByte8of8 = {0:X}",
                                  _EEPadrByte2of2_ForByte8of8);
            }



            // Each pass reads from Byte8of8 down to Byte1of8 and stops at the first failed send or
            // mismatch. The next pass then starts again at Byte8of8, so bytes that matched in an
            // earlier pass are read again. The method gives up after
            // iMaxNumberOfTimesToRepeatEEPROMcommands passes.
            for (int count = 0; count < iMaxNumberOfTimesToRepeatEEPROMcommands; count++)
            {
                // The read goes to the device SensorNumber, but the address comes from the block
                // chosen by SN_SensorNumber. The two arguments can therefore differ, for example
                // reading block Two (0x7F) from the coordinator's EEPROM. The address ByteNof8 is
                // compared with SNtoCompareWith[N-1].
                bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                        SensorNumber,
                                                        _EEPadrByte1of2_ForByte8of8,  _EEPadrByte2of2_ForByte8of8,
                                                        0x00, 0x00,
                                                        demandAllSensorData_Input.offset,
                                                        ref ReadCommandReturn);



                // if successful
                if ((bCommandSuccessful == true)
                    &&
                    (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[7])
                   )
                {
                    // Pauses between consecutive EEPROM reads, except when the target is the
                    // coordinator. There the next read follows at once. ReadCommandReturn[2] is
                    // not tested in this method; only the send result and the data byte count.
                    if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                    {
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    // Second read: the Byte7of8 address, compared with SNtoCompareWith[6].
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                            SensorNumber,
                                                            _EEPadrByte1of2_ForByte7of8,  _EEPadrByte2of2_ForByte7of8,
                                                            0x00, 0x00,
                                                            demandAllSensorData_Input.offset,
                                                            ref ReadCommandReturn);

                    // if successful
                    if ((bCommandSuccessful == true)
                        &&
                        (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[6])
                       )
                    {
                        // Same pause rule before the third read.
                        if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                        // Third read: Byte6of8 against SNtoCompareWith[5].
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                SensorNumber,
                                                                _EEPadrByte1of2_ForByte6of8,  _EEPadrByte2of2_ForByte6of8,
                                                                0x00, 0x00,
                                                                demandAllSensorData_Input.offset,
                                                                ref ReadCommandReturn);

                        // if successful
                        if ((bCommandSuccessful == true)
                            &&
                            (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[5])
                           )
                        {
                            // Pause before the fourth read, skipped for the coordinator.
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }

                            // Fourth read: Byte5of8 against SNtoCompareWith[4].
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                    SensorNumber,
                                                                    _EEPadrByte1of2_ForByte5of8,  _EEPadrByte2of2_ForByte5of8,
                                                                    0x00, 0x00,
                                                                    demandAllSensorData_Input.offset,
                                                                    ref ReadCommandReturn);

                            // if successful
                            if ((bCommandSuccessful == true)
                                &&
                                (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[4])
                               )
                            {
                                // Pause before the fifth read.
                                if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                                {
                                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                }

                                // Fifth read: Byte4of8 against SNtoCompareWith[3].
                                bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                        SensorNumber,
                                                                        _EEPadrByte1of2_ForByte4of8,  _EEPadrByte2of2_ForByte4of8,
                                                                        0x00, 0x00,
                                                                        demandAllSensorData_Input.offset,
                                                                        ref ReadCommandReturn);

                                // if successful
                                if ((bCommandSuccessful == true)
                                    &&
                                    (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[3])
                                   )
                                {
                                    // Pause before the sixth read.
                                    if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                                    {
                                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                    }

                                    // Sixth read: Byte3of8 against SNtoCompareWith[2].
                                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                            SensorNumber,
                                                                            _EEPadrByte1of2_ForByte3of8,  _EEPadrByte2of2_ForByte3of8,
                                                                            0x00, 0x00,
                                                                            demandAllSensorData_Input.offset,
                                                                            ref ReadCommandReturn);

                                    // if successful
                                    if ((bCommandSuccessful == true)
                                        &&
                                        (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[2])
                                       )
                                    {
                                        // Pause before the seventh read.
                                        if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                                        {
                                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                        }

                                        // Seventh read: Byte2of8 against SNtoCompareWith[1].
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                                SensorNumber,
                                                                                _EEPadrByte1of2_ForByte2of8,  _EEPadrByte2of2_ForByte2of8,
                                                                                0x00, 0x00,
                                                                                demandAllSensorData_Input.offset,
                                                                                ref ReadCommandReturn);

                                        // if successful
                                        if ((bCommandSuccessful == true)
                                            &&
                                            (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[1])
                                           )
                                        {
                                            // Pause before the last read.
                                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                                            {
                                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                            }

                                            // Last read: Byte1of8, the lowest address of the
                                            // block, against SNtoCompareWith[0]. Only a match here
                                            // completes the comparison.
                                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                                    SensorNumber,
                                                                                    _EEPadrByte1of2_ForByte1of8,  _EEPadrByte2of2_ForByte1of8,
                                                                                    0x00, 0x00, demandAllSensorData_Input.offset,
                                                                                    ref ReadCommandReturn);

                                            // if successful
                                            if ((bCommandSuccessful == true)
                                                &&
                                                (System.Convert.ToInt32(ReadCommandReturn[1]) == SNtoCompareWith[0])
                                               )
                                            {
                                                // Reached only when all eight sends succeeded and
                                                // every returned byte equalled its SNtoCompareWith
                                                // entry within a single pass.
                                                if (bDEBUG_rTempAndComp)
                                                {
                                                    Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() successful," +
                                                        " 'SN' == 'SNtoCompareWith'");
                                                }



                                                // This is the only place that sets the result true.
                                                // The check after the nested ifs uses it to leave
                                                // the retry loop.
                                                bMethodSuccessful = true;

                                                // The optional pause runs only after success, even
                                                // for the coordinator. It separates this method's
                                                // last EEPROM read from whatever command the caller
                                                // sends next. After a failure, control returns with
                                                // no pause.
                                                if (bSleepAfterSuccessfulExecution == true)
                                                {
                                                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                                }




                                            }
                                            else
                                            {
                                                // The last byte differed or its send failed. The
                                                // pass ends here and the outer loop retries from
                                                // Byte8of8 if passes remain.
                                                if (bDEBUG_rTempAndComp)
                                                {
                                                    Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                                        " byte#1 mismatch. Aborting.");
                                                }


                                                // Reassigning false keeps the flag false, so the
                                                // check below does not break out and the next pass
                                                // runs.
                                                bMethodSuccessful = false;


                                            }

                                        }
                                        else
                                        {
                                            // Failure at the Byte2of8 read. The remaining reads of
                                            // this pass are skipped.
                                            if (bDEBUG_rTempAndComp)
                                            {
                                                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                                    " byte#2 mismatch. Aborting.");
                                            }


                                            // Keeps the result false so the loop starts a new
                                            // pass.
                                            bMethodSuccessful = false;


                                        }

                                    }
                                    else
                                    {
                                        // Failure at the Byte3of8 read. The pass is abandoned the
                                        // same way.
                                        if (bDEBUG_rTempAndComp)
                                        {
                                            Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                                " byte#3 mismatch. Aborting.");
                                        }


                                        // Keeps the result false so another pass can run.
                                        bMethodSuccessful = false;


                                    }

                                }
                                else
                                {
                                    // Failure at the Byte4of8 read.
                                    if (bDEBUG_rTempAndComp)
                                    {
                                        Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                            " byte#4 mismatch. Aborting.");
                                    }


                                    // Keeps the result false.
                                    bMethodSuccessful = false;


                                }

                            }
                            else
                            {
                                // Failure at the Byte5of8 read.
                                if (bDEBUG_rTempAndComp)
                                {
                                    Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                        " byte#5 mismatch. Aborting.");
                                }


                                // Keeps the result false.
                                bMethodSuccessful = false;


                            }
                        }
                        else
                        {
                            // Failure at the Byte6of8 read.
                            if (bDEBUG_rTempAndComp)
                            {
                                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                    " byte#7 mismatch. Aborting.");
                            }


                            // Keeps the result false.
                            bMethodSuccessful = false;


                        }

                    }
                    else
                    {
                        // Failure at the Byte7of8 read, the second read of the pass.
                        if (bDEBUG_rTempAndComp)
                        {
                            Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                                " byte#7 mismatch. Aborting.");
                        }


                        // Keeps the result false.
                        bMethodSuccessful = false;


                    }

                }
                else
                {
                    // The first read of the pass failed or returned a different byte. The actual
                    // value is printed in hex to help compare it with SNtoCompareWith[7].
                    if (bDEBUG_rTempAndComp)
                    {
                        Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare():" +
                            " byte#8 mismatch. Aborting. ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                    }


                    // Keeps the result false, so the loop tries Byte8of8 again.
                    bMethodSuccessful = false;


                }

                // if there was full succes in reading SN
                // Break out of the for-loop
                if (bMethodSuccessful == true)
                {
                    // Stops retrying after the first full match. Without the break, the remaining
                    // passes would send eight more reads each.
                    break;
                }

            }





            // Prints the final outcome, which is false when all passes ran out without a full
            // match.
            if (bDEBUG_rTempAndComp)
            {
                Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() exiting with bMethodSuccessful = " +
                    bMethodSuccessful);
            }


        }
        #endregion method_Read_SN_ToBeUsedByTempCmd_AndCompare








        #region method_Read_NEXT
        /// <summary>
        /// Read the 8 address bytes that specify the 'next' address
        /// 
        /// Called when performing sectional- or individual remove- or add- operations
        /// </summary>
        /// <param name="demandAllSensorData_Input"></param>
        /// <param name="SNtoCompareWith"></param>
        /// <param name="bMethodSuccessfull"></param>
        static void
        Read_NEXT(ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                enumSensorNumber SensorNumber,
                                                ref byte[] Read_NEXT_address,
                                                ref bool bMethodSuccessful)
        {
            // Everything is inside try so that any exception, for example from SendCommand or from
            // indexing ReadCommandReturn, ends up as bMethodSuccessful = false instead of
            // propagating.
            try
            {
                // A new eight-byte array replaces whatever the caller passed in, even when the
                // reads later fail. Any byte that was never read stays 0, so callers must check
                // bMethodSuccessful before using the contents.
                Read_NEXT_address = new byte[8];


                // One flag per output byte, so each pass of the loop below sends only the reads
                // that have not succeeded yet. Bytes already read are never overwritten.
                bool bSuccessAt_Read_NEXT_address7 = false;
                bool bSuccessAt_Read_NEXT_address6 = false;
                bool bSuccessAt_Read_NEXT_address5 = false;
                bool bSuccessAt_Read_NEXT_address4 = false;

                bool bSuccessAt_Read_NEXT_address3 = false;
                bool bSuccessAt_Read_NEXT_address2 = false;
                bool bSuccessAt_Read_NEXT_address1 = false;
                bool bSuccessAt_Read_NEXT_address0 = false;


                // Up to iMaxNumberOfTimesToRepeatEEPROMcommands passes. The loop does not exit
                // early, so once all eight flags are true, the remaining passes send nothing.
                for(int count = 0; count < iMaxNumberOfTimesToRepeatEEPROMcommands; count++)
                {

                    // Address 0x000F fills index 7. The following blocks walk down one address per
                    // index, ending with 0x0008 in index 0.
                    if (bSuccessAt_Read_NEXT_address7 == false)
                    {
                        // The reply lands in the shared ReadCommandReturn array that all the
                        // methods here use.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0F,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        // A read counts only when SendCommand reports success and
                        // ReadCommandReturn[2] is zero. The data byte is then taken from
                        // ReadCommandReturn[1].
                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[7] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address7 = true;

                            // Pauses only after a successful read. A failed read moves straight on
                            // to the next missing byte without waiting.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                    // Address 0x0E goes to index 6.
                    if (bSuccessAt_Read_NEXT_address6 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0E,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        // Same acceptance test: send success and a zero in ReadCommandReturn[2].
                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[6] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address6 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }





                    // Address 0x0D goes to index 5.
                    if (bSuccessAt_Read_NEXT_address5 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0D,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[5] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address5 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                    // Address 0x0C goes to index 4. For example, if this read fails in pass one
                    // and succeeds in pass two, pass two resends only this address and any others
                    // still missing.
                    if (bSuccessAt_Read_NEXT_address4 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0C,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[4] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address4 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }






                    // Address 0x0B goes to index 3.
                    if (bSuccessAt_Read_NEXT_address3 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0B,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[3] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address3 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                    // Address 0x0A goes to index 2.
                    if (bSuccessAt_Read_NEXT_address2 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0A,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[2] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address2 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }





                    // Address 0x09 goes to index 1.
                    if (bSuccessAt_Read_NEXT_address1 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x09,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[1] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address1 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                    // Address 0x08 goes to index 0, the last byte of the NEXT address.
                    if (bSuccessAt_Read_NEXT_address0 == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x08,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address[0] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address0 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                }




                // Success needs all eight flags. Mixing == true and != false in the test makes no
                // difference for a bool.
                if (bSuccessAt_Read_NEXT_address7 == true && bSuccessAt_Read_NEXT_address6 != false
                    && bSuccessAt_Read_NEXT_address5 != false && bSuccessAt_Read_NEXT_address4 != false
                    && bSuccessAt_Read_NEXT_address3 != false && bSuccessAt_Read_NEXT_address2 != false
                    && bSuccessAt_Read_NEXT_address1 != false && bSuccessAt_Read_NEXT_address0 != false)
                {
                    bMethodSuccessful = true;
                }
                else
                {
                    // At least one byte stayed unread after every pass. The partly filled array is
                    // still handed back.
                    bMethodSuccessful = false;

                    if (bDEBUG_rNEXT)
                    {
                        Console.WriteLine("\nRead_NEXT(): Failed to read 1 or more bytes of the NEXT address. Returning 'false'.");
                    }
                }
            }
                // must catch _all_ exceptions to avoid my Compact Fr. crashing (function is called vvvv often)
            catch (Exception ex)
            {
                // The string that ex.ToString() returns is discarded. The exception text is used
                // only in the debug output below.
                ex.ToString();

                // An exception always means failure, whatever bytes were already stored in
                // Read_NEXT_address.
                bMethodSuccessful = false;

                
                // The exception is printed when either the method's own debug flag or the
                // exceptions-only flag is set.
                if (bDEBUG_rNEXT || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_NEXT(): Exception. ");

                    Console.WriteLine(ex.ToString());
                }

                
            }

        }
        #endregion method_Read_NEXT




        #region method_Read_NEXT_Last2Bytes
        /// <param name="demandAllSensorData_Input"></param>
        /// <param name="SNtoCompareWith"></param>
        /// <param name="bMethodSuccessfull"></param>
        static void
        Read_NEXT_Last2Bytes(ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                enumSensorNumber SensorNumber,
                                                ref byte[] Read_NEXT_address_Last2Bytes,
                                                ref bool bMethodSuccessful)
        {
            // Same catch-all pattern as Read_NEXT: any exception becomes a false result.
            try
            {
                // A new two-byte array. Index 1 comes from address 0x0F and index 0 from 0x0E, the
                // same two addresses that Read_NEXT stores at indices 7 and 6.
                Read_NEXT_address_Last2Bytes = new byte[2];


                // One flag per byte, so a retry pass resends only the missing read.
                bool bSuccessAt_Read_NEXT_address1 = false;
                bool bSuccessAt_Read_NEXT_address0 = false;





                // First round of up to iMaxNumberOfTimesToRepeatEEPROMcommands passes. A failed
                // read is retried at once in the next pass, without a pause.
                for (int count = 0; count < iMaxNumberOfTimesToRepeatEEPROMcommands; count++)
                {

                    // This block reads address 0x0F.
                    if (bSuccessAt_Read_NEXT_address1 == false)
                    {
                        // Clear "ReadCommandReturn" as the SendCommand() method might not overwrite everything
                        ReadCommandReturn[0] = 7;
                        // With ReadCommandReturn[2] preset to 7, the zero test below passes only
                        // if the reply itself writes a 0 there, so a stale reply cannot count as
                        // success. This requires ReadCommandReturn to hold at least four elements.
                        ReadCommandReturn[1] = 7;
                        ReadCommandReturn[2] = 7;
                        ReadCommandReturn[3] = 7;



                        // Reads address 0x0F into index 1 of the result.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0F,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        // The data byte is stored only when the send succeeded and [2] was cleared
                        // to zero by the reply.
                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address_Last2Bytes[1] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address1 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                    // This block reads address 0x0E, with the same reset of ReadCommandReturn
                    // beforehand.
                    if (bSuccessAt_Read_NEXT_address0 == false)
                    {

                        // Clear "ReadCommandReturn" as the SendCommand() method might not overwrite everything
                        ReadCommandReturn[0] = 7;
                        // Preset to 7 again, because the previous read may have left a 0 in [2].
                        ReadCommandReturn[1] = 7;
                        ReadCommandReturn[2] = 7;
                        ReadCommandReturn[3] = 7;

                        // Reads address 0x0E into index 0 of the result.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x0E,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        // Same acceptance rule as for index 1.
                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            Read_NEXT_address_Last2Bytes[0] = ReadCommandReturn[1];
                            bSuccessAt_Read_NEXT_address0 = true;

                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }

                    }

                }




                // Success in the first round needs both reads and equal values. For example, 0x3C
                // and 0x3C returns true at once, while 0x3C and 0x3D, or a missing read, leads to
                // the second round below.
                if (bSuccessAt_Read_NEXT_address1 == true && bSuccessAt_Read_NEXT_address0 != false
                    && Read_NEXT_address_Last2Bytes[0] == Read_NEXT_address_Last2Bytes[1])
                {
                    bMethodSuccessful = true;
                }
                else
                {
                    // try yet another time...

                    if (bDEBUG_rNEXT)
                    {
                        // The debug text speaks of unequal bytes, but this branch is also taken
                        // when one or both reads got no valid reply.
                        Console.WriteLine("\nRead_NEXT_Last2Bytes(): Coordinator FW error? Read last 2 bytes of NEXT but they're not identical. Reading once more...");
                        Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[0] = {0:X} ", Read_NEXT_address_Last2Bytes[0]);
                        Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[1] = {0:X} ", Read_NEXT_address_Last2Bytes[1]);
                    }



                    // Both flags are cleared, so the second round reads both addresses again even
                    // if only one was missing or wrong. The values from the first round will be
                    // overwritten by new successful reads.
                    bSuccessAt_Read_NEXT_address1 = false;
                    bSuccessAt_Read_NEXT_address0 = false;





                    // Second round, same shape and limit as the first. Each read is again preceded
                    // by presetting ReadCommandReturn.
                    for (int count = 0; count < iMaxNumberOfTimesToRepeatEEPROMcommands; count++)
                    {

                        // Re-reads address 0x0F into index 1.
                        if (bSuccessAt_Read_NEXT_address1 == false)
                        {
                            // Clear "ReadCommandReturn" as the SendCommand() method might not overwrite everything
                            ReadCommandReturn[0] = 7;
                            // The same preset of 7 keeps a leftover zero in [2] from being taken
                            // as success.
                            ReadCommandReturn[1] = 7;
                            ReadCommandReturn[2] = 7;
                            ReadCommandReturn[3] = 7;



                            // Second-round read of 0x0F.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                 SensorNumber,
                                                 (byte)0x00, (byte)0x0F,
                                                 (byte)0x00, (byte)0x00,
                                                 demandAllSensorData_Input.offset,
                                                 ref ReadCommandReturn);

                            // Same test: send success and a zero in ReadCommandReturn[2].
                            if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                            {
                                Read_NEXT_address_Last2Bytes[1] = ReadCommandReturn[1];
                                bSuccessAt_Read_NEXT_address1 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }

                        }

                        // Re-reads address 0x0E into index 0.
                        if (bSuccessAt_Read_NEXT_address0 == false)
                        {

                            // Clear "ReadCommandReturn" as the SendCommand() method might not overwrite everything
                            ReadCommandReturn[0] = 7;
                            // The preset is repeated because the 0x0F read just before may have
                            // left [2] at zero.
                            ReadCommandReturn[1] = 7;
                            ReadCommandReturn[2] = 7;
                            ReadCommandReturn[3] = 7;

                            // Second-round read of 0x0E.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                 SensorNumber,
                                                 (byte)0x00, (byte)0x0E,
                                                 (byte)0x00, (byte)0x00,
                                                 demandAllSensorData_Input.offset,
                                                 ref ReadCommandReturn);

                            // Same acceptance test as every other read here.
                            if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                            {
                                Read_NEXT_address_Last2Bytes[0] = ReadCommandReturn[1];
                                bSuccessAt_Read_NEXT_address0 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }

                        }

                    }


                    // In the second round, equality is no longer required: two successful reads
                    // are enough. For example, reading 0x3C and 0x3D in both rounds returns true,
                    // together with the log entry below.
                    if (bSuccessAt_Read_NEXT_address1 == true && bSuccessAt_Read_NEXT_address0 != false)
                    {
                        bMethodSuccessful = true;

                        // When sensor logging is on, a success with unequal bytes is written to
                        // disk. The message carries the SensorNumber and the form's VersionNumber.
                        if (bCONFIG_TurnONsensorLog == true && Read_NEXT_address_Last2Bytes[0] != Read_NEXT_address_Last2Bytes[1])
                        {
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_NEXT_Last2Bytes(): Read confirmed, but bytes not identical even after 2nd read. SensorNumber = "
                                +
                                SensorNumber.ToString(),
                                demandAllSensorData_Input.mainMenuForm.VersionNumber,
                                false);
                        }
                    }
                    else
                    {
                        // Failure means at least one of the two reads still had no valid reply
                        // after both rounds.
                        bMethodSuccessful = false;

                        if (bDEBUG_rNEXT)
                        {
                            Console.WriteLine("\nRead_NEXT_Last2Bytes(): 2nd read also failed (no reply). Returning 'false'.");
                            Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[0] = {0:X} ", Read_NEXT_address_Last2Bytes[0]);
                            Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[1] = {0:X} ", Read_NEXT_address_Last2Bytes[1]);
                        }

                        // The failure is also logged to disk when bCONFIG_TurnONsensorLog is set,
                        // independently of the debug flag.
                        if (bCONFIG_TurnONsensorLog == true) 
                        {
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_NEXT_Last2Bytes(): 2nd read also failed (no reply). SensorNumber = "
                                +
                                SensorNumber.ToString(),
                                demandAllSensorData_Input.mainMenuForm.VersionNumber,
                                false);
                        }


                    }


                }
            }
            // must catch _all_ exceptions to avoid my Compact Fr. crashing (function is called vvvv often)
            catch (Exception ex)
            {
                // As in Read_NEXT, the string is discarded.
                ex.ToString();

                // An exception always gives false, including one thrown from the log write.
                bMethodSuccessful = false;


                if (bDEBUG_rNEXT || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_NEXT_Last2Bytes(): Exception. ");

                    Console.WriteLine(ex.ToString());
                }


            }
        }
        #endregion method_Read_NEXT_Last2Bytes






        #region method_Read_SN

        /// <summary>
        /// Read the 8 bytes that specify the 'SN'
        /// 
        /// Called when performing sectional- or individual remove- or add- operations
        /// </summary>
        /// <param name="demandAllSensorData_Input"></param>
        /// <param name="SNtoCompareWith"></param>
        /// <param name="bMethodSuccessfull"></param>
        static void
        Read_SN(ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                enumSensorNumber SensorNumber,
                                                ref byte[] Read_SN,
                                                ref bool bMethodSuccessful)
        {
            // Catch-all wrapper again: any exception gives a false result.
            try
            {
                // The ref parameter has the same name as the method. It is replaced by a new
                // eight-byte array, and any byte not read stays 0.
                Read_SN = new byte[8];


                // One flag per SN byte. Read_SN0 holds the lowest address, and the bytes are read
                // in ascending address order, unlike the descending order in the other methods.
                bool bSuccessAt_Read_SN0 = false;
                bool bSuccessAt_Read_SN1 = false;
                bool bSuccessAt_Read_SN2 = false;
                bool bSuccessAt_Read_SN3 = false;

                bool bSuccessAt_Read_SN4 = false;
                bool bSuccessAt_Read_SN5 = false;
                bool bSuccessAt_Read_SN6 = false;
                bool bSuccessAt_Read_SN7 = false;




                // Each byte has its own retry loop, bounded by
                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator and used here as an attempt
                // count. For example, a value of 10 allows up to ten sends of address 0x38 before
                // moving on.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {

                    // Always true on entry to each pass, because a success breaks out of the loop
                    // at once.
                    if (bSuccessAt_Read_SN0 == false)
                    {
                        // Address 0x0038 is the first SN byte and goes into Read_SN[0].
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x38,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        // The same acceptance test as in Read_NEXT: send success and
                        // ReadCommandReturn[2] equal to zero, with the data in [1].
                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN0 = true;

                            Read_SN[0] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#1 read.");
                            }
                            
                            
                            // Leaves this byte's loop as soon as it has been read. There is no
                            // pause after a success, so the next address is sent immediately.
                            break;
                        }
                        else
                        {
                            // Pauses only between failed attempts, and never when the target is
                            // the coordinator. Against the coordinator, retries follow at once.
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }


                // Runs even if the previous byte was never read. All eight loops always execute,
                // and the final check decides the result. Address 0x39 goes into index 1.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN1 == false)
                    {
                        // Address 0x0039 is the second SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x39,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN1 = true;

                            Read_SN[1] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#2 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            // Same pause rule after a failed attempt.
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }




                // Address 0x3A goes into index 2, with its own attempt budget.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN2 == false)
                    {
                        // Third SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3A,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN2 = true;

                            Read_SN[2] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#3 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }




                // Address 0x3B goes into index 3.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN3 == false)
                    {
                        // Fourth SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3B,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN3 = true;

                            Read_SN[3] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#4 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }


                // Address 0x3C goes into index 4.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN4 == false)
                    {
                        // Fifth SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3C,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN4 = true;

                            Read_SN[4] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#5 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }


                // Address 0x3D goes into index 5.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN5 == false)
                    {
                        // Sixth SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3D,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN5 = true;

                            Read_SN[5] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#6 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }

                // Address 0x3E goes into index 6.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN6 == false)
                    {
                        // Seventh SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3E,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN6 = true;

                            Read_SN[6] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#7 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }


                // Address 0x3F goes into index 7, the last of the eight consecutive addresses
                // 0x38..0x3F.
                for (int count = 0; count < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; count++)
                {
                    if (bSuccessAt_Read_SN7 == false)
                    {
                        // Eighth and last SN byte.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                             SensorNumber,
                                             (byte)0x00, (byte)0x3F,
                                             (byte)0x00, (byte)0x00,
                                             demandAllSensorData_Input.offset,
                                             ref ReadCommandReturn);

                        if (bCommandSuccessful == true && System.Convert.ToInt32(ReadCommandReturn[2]) == 0)
                        {
                            bSuccessAt_Read_SN7 = true;

                            Read_SN[7] = ReadCommandReturn[1];

                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#8 read.");
                            }

                            
                            break;
                        }
                        else
                        {
                            if (SensorNumber != (int)enumSensorNumber.ZeroMeaningCoordinator)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                }




                // True only if every byte loop ended through its break. A single byte that ran out
                // of attempts makes the whole read fail.
                if (bSuccessAt_Read_SN0 == true && bSuccessAt_Read_SN1 != false
                    && bSuccessAt_Read_SN2 != false && bSuccessAt_Read_SN3 != false
                    && bSuccessAt_Read_SN4 != false && bSuccessAt_Read_SN5 != false
                    && bSuccessAt_Read_SN6 != false && bSuccessAt_Read_SN7 != false)
                {
                    bMethodSuccessful = true;

                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN(): SN successfully read from EEPROM of sensor#" + SensorNumber.ToString() + ". Returning 'true'.");
                    }

                }
                else
                {
                    // The array keeps the bytes that were read and zeros for the rest, so the
                    // caller must rely on this flag.
                    bMethodSuccessful = false;

                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN(): Failed to read SN from EEPROM of sensor#" + SensorNumber.ToString() + ". Returning 'false'.");
                    }
                }

                        
            }
                // must catch _all_ exceptions to avoid my Compact Fr. crashing (function is called vvvv often)
            catch (Exception ex)
            {
                // The string is discarded here as in the other methods.
                ex.ToString();

                // An exception always gives false, whatever is already in Read_SN.
                bMethodSuccessful = false;


                // Printed when either the SN debug flag or the exceptions-only flag is on.
                if (bDEBUG_rSN || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_SN(): Exception. ");

                    Console.WriteLine(ex.ToString());
                }


            }

        }

        #endregion method_Read_SN




    }
}
