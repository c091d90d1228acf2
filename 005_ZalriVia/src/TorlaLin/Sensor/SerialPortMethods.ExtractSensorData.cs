/*
 * Decodes one short packet from a byte array into static members of SerialPortMethods. The upper
 * nibble of byte 0 selects the source: 0 for the coordinator, or 1 to 6 for a sensor. The lower
 * nibble selects a register, and bytes 1 and 2 carry the payload, with byte 1 as the high byte.
 * Coordinator packets on register 14 drive a counter of consecutive receive failures. A sensor
 * packet overwrites one of that sensor's axis, battery, temperature, laser or LQI fields, scaling
 * battery and temperature by the sensor's firmware number and smoothing temperature against its
 * previous value. A packet from address 0 to 6 also records its source in
 * iConfirmedSensorNumberIs.
 */
using System;
using System.Timers;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using ZalriVia.Business.Entities;
using ZalriVia.Data.Components;
using ZalriVia.Geodesy;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Business.Kinematics;
using netDxf;
using System.Linq.Expressions;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using ZalriVia.Common.ConfigurationManagement;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Returns nothing; the result is the static fields it writes. Only bytes 0 to 2 of message
        /// are read, and anything past index 2 is ignored. The ref parameter is never reassigned.
        /// It is used only to reach mainMenuForm for the sensor log writer and its VersionNumber
        /// when a run of coordinator failures hits the threshold. The order of calls matters,
        /// because the failure counter and the per-sensor temperature smoothing both carry values
        /// over from earlier packets.
        /// </summary>
        private static void ExtractSensorDataFromStream(byte[] message, ref DemandAllSensorData_Input demandAllSensorData_Input)
        {
            // Byte 0 is split before the try. Masking with 0xF0 and shifting right by four leaves
            // the upper nibble in adrBits, and masking with 0x0F leaves the lower nibble in
            // regNumber. For example, 0x17 gives source 1 and register 7, and 0x0E gives the
            // coordinator with register 14. Because this runs outside the try, a null or empty
            // message throws to the caller instead of being caught below.
            if (bDEBUG_DASD)
            {
                Console.WriteLine("Entering ExtractSensorDataFromStream.");
            }

            #region update Sensor module if valid data received (not dummy data): getAllSensorData, byte################################

            #region	Ermittlung der Adresse und Register (Nibble)##################

            //Bits komma stellen	   
            //fByte3/16=SensorID;	    1Hex	
            adrBits = message[0];
            //Byte4&240 = 0x10100000
            adrBits = Convert.ToByte(adrBits & 0xF0);

            //10100000 >>4 = 0x00001010
            adrBits = Convert.ToByte(adrBits >> 4);

            //00001010&x00001111 = x00001010
            adrBits = Convert.ToByte(adrBits & 0x0F);	//Adressbits=1(oder2oder3oder4);  DEC		           

            //Bits komma stellen
            //Byte4/16=SensorID;	    1Hex	
            regNumber = message[0];
            //Byte4 & 000000000000000000001111 = 000000000000000000001010
            regNumber = Convert.ToByte(regNumber & 0x0F);	//RegisterBits=10; DEC
            #endregion

            #region Ermittlung der Daten
            // Payload reads sit inside this try. A message shorter than three bytes raises
            // IndexOutOfRangeException at its first read of message[1] or message[2], and the
            // catch at the end absorbs it. Anything assigned earlier in the call, such as
            // iConfirmedSensorNumberIs, keeps its new value.
            try
            {
                //check coordinator address (reg=14)
                if (adrBits == 0)
                {
                    // Any coordinator packet sets the confirmed number to 0, whatever its
                    // register. Only register 14 does anything more.
                    iConfirmedSensorNumberIs = 0;

                    // For register 14 only bit 0 of byte 2 is read. Byte 1 and the rest of the
                    // packet play no part in the failure logic.
                    if (regNumber == 14)
                    {
                        //fByte4 2th LSB==1-> (recFail==1 == true)
                        //check if packet loss will occur
                        //message = "0E XX 00 00 00 00 00 00 00 00 00 00 00 00 00 0X LQI_in_%", where "XX" has first bit marking packet loss
                        receiveFailBit = Convert.ToByte(message[2] & 0x01);

                        // The counter tracks consecutive failures, not a total. A set bit adds one
                        // and a clear bit sets it back to 0. With a threshold of 3, for instance,
                        // the sequence fail, fail, ok, fail leaves the counter at 1, whereas three
                        // fails in a row reach the test below.
                        if (Convert.ToInt16(receiveFailBit) == 1)
                        {
                            iReceiveFailCounter += 1;
                            // The bit is cleared in both branches right after counting, so it can
                            // still be 1 after this call only if the threshold block below sets
                            // it.
                            receiveFailBit = 0;
                        }
                        else
                        {
                            iReceiveFailCounter = 0;
                            receiveFailBit = 0;
                        }

                        // Because the counter is reset to 0 inside this block, a continuous stream
                        // of failures with a threshold of 3 enters it on the 3rd, 6th, 9th failing
                        // packet and so on. If the threshold is 0 or negative, even a packet with
                        // the bit clear passes the test, since the counter is then 0.
                        if (iReceiveFailCounter >= iMaxNumberOfToleratedReceiveFails)
                        {
                            //Bit "fail" == 1? > message out of whack, calculating data might go wrong as well or produce false results
                            //action: rescue older measurements for sensor individually (ONLY FOR SENSOR WHERE "packet loss" occurred!)
                            if (bCONFIG_EnablePacketLossDetection)
                            {
                                // This is the only path that leaves receiveFailBit at 1 when the
                                // call returns. The log entry is written only when sensor logging
                                // is switched on in the configuration.
                                receiveFailBit = 1;
                                if (bCONFIG_TurnONsensorLog) demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("nExtractSensorDataFromStream(): Packet loss threshold exceeded!", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);

                            }
                            else
                            {
                                // With detection disabled, the bit is forced back to 0. The
                                // threshold event then shows only on the console and in the sensor
                                // log, not through receiveFailBit.
                                receiveFailBit = 0;
                                if (bDEBUG_SW_Settings)
                                {
                                    Console.WriteLine("´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´");
                                    Console.WriteLine("\nExtractSensorDataFromStream(): Packet loss neglected according to user configuration!");
                                    Console.WriteLine("´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´");

                                }
                                if (bCONFIG_TurnONsensorLog) demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("nExtractSensorDataFromStream(): Packet loss threshold exceeded, but neglected according to user configuration!", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                            iReceiveFailCounter = 0; //reset to initial value

                            #region helper==============================================================
                            // The console trace of the threshold event runs whichever
                            // configuration applies, after the counter has already been reset.
                            if (bDEBUG_RecFail)
                            {
                                Console.WriteLine("\n--**--ExtractSensorDataFromStream(): RecFail ---**--");
                            }
                            #endregion
                        }

                    }
                }
                //sensor one
                else if (adrBits == 1)
                {
                    // Sensor addresses 1 to 6 share one register layout. Registers 0 to 2 are
                    // signed values, 3 to 5 are unsigned values shifted by an offset, 6 is the
                    // battery, 7 the temperature, 8 the laser value and 9 the LQI byte. Registers
                    // 10 to 15 match none of the tests and change nothing beyond
                    // iConfirmedSensorNumberIs. Addresses 7 to 15 match no branch at all and leave
                    // every field untouched.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x01. iConfirmedSensorNumberIs = 1");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 1;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {

                        // The array lists byte 2 before byte 1, so on a little-endian host
                        // BitConverter reads byte 1 as the high byte. For byte 1 = 0xFF and byte 2
                        // = 0x38, the value is 0xFF38, which as a signed 16-bit number is -200.
                        // Byte 1 = 0x01 and byte 2 = 0x2C gives 300.
                        fComp_X_SensorOne = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        //with new FW these are values like the rest (7.6uT/LSB)

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorOne. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        // Same big-endian signed decoding as the X register, stored in the Y
                        // field, so the range is -32768 to 32767.
                        fComp_Y_SensorOne = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorOne.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorOne = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorOne.");
                        }
                    }

                    // ToUInt16 with the same byte order yields 0 to 65535, and subtracting
                    // fOffset_16bitUnsignedToSigned shifts that whole range down by the offset.
                    // Bytes 0xFF, 0x38 give 65336 before the subtraction, not the -200 that
                    // ToInt16 would give for the compass registers.
                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorOne = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorOne.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Y_SensorOne = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorOne.");
                        }
                    }
                    // The Z register uses the same unsigned read and offset shift as X and Y, so
                    // all three values share one scale.
                    if (regNumber == 0x05)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Z_SensorOne = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorOne.");
                        }
                    }
                    //battery processing
                    if (regNumber == 0x06)
                    {
                        // fTempBatteryReading is a scratch member shared by every sensor's battery
                        // branch. After this call it holds the raw battery reading of whichever
                        // sensor sent one last.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_CheckBattery)
                        {
                            iDEBUG_CounterBattery++;
                            // The raw and converted values print on the 5th counted reading and
                            // again on every reading while the counter is above 1000. The counter
                            // is shared with sensor five, whose branch tests against 100 instead.
                            if (iDEBUG_CounterBattery == 5 || iDEBUG_CounterBattery > 1000)
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTempBatteryReading  raw = " + fTempBatteryReading.ToString());
                        }


                        // A raw reading of 0 leaves fBattery_SensorOne at its previous value
                        // instead of writing 0 into it. With debugging on, only the trace line
                        // below reports it.
                        if (fTempBatteryReading != 0)
                        {
                            // Firmware 5 and above divides the raw value by 12440, so a raw 24880
                            // becomes 2.0 and the largest raw value, 65535, becomes about 5.27.
                            // Older firmware multiplies by fBatteryVoltageScaleFactor_FW2 instead.
                            // The choice follows whatever FW_Sensor1 holds when the packet
                            // arrives.
                            if (FW_Sensor1 >= 5)
                                fBattery_SensorOne = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorOne = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;


                        }
                        else
                        {
                            if (bDEBUG_CheckBattery)
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTempBatteryReading  == 0");
                        }

                        if (bDEBUG_CheckBattery)
                        {
                            if (iDEBUG_CounterBattery == 5 || iDEBUG_CounterBattery > 1000)
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fBattery_SensorOne  converted = " + fBattery_SensorOne.ToString());
                                // After the converted value prints, the counter is overwritten
                                // with the value of
                                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator. When the next
                                // reading prints therefore depends on that value against the tests
                                // for 5 and 1000.
                                iDEBUG_CounterBattery = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }


                    }
                    if (regNumber == 0x07)
                    {
                        // fTemperature_k is one scratch member shared by all sensors. It is
                        // overwritten on every temperature packet, whereas the smoothing history
                        // is kept per sensor in fTemperature_k_1_SensorN.
                        if (FW_Sensor1 >= 5)
                        {
                            // Firmware 5 and above reads the payload as unsigned, so bytes 0xFF,
                            // 0x38 give 65336 here. The older branch below reads the same bytes as
                            // -200.
                            fTemperature_k = System.BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);

                            if (bDEBUG_TemperatureReading)
                            {
                                iDEBUG_CounterTemperature++;
                                if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  rawUInt = " + fTemperature_k.ToString());
                            }
                            // The result falls as the raw value rises. Raw 0 gives sqrt(1.8639 /
                            // 3.88E-06 + 2.1962E+06) - 1481.96, about 1636.03 - 1481.96 = 154.07.
                            // Raw 20400 gives about 1555.27 - 1481.96 = 73.31, and raw 65535 gives
                            // about -122.3. The argument of the square root stays positive for
                            // every 16-bit input, because it reaches zero only near raw 211,900.
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;
                            if (bDEBUG_TemperatureReading)
                                if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne FW5: fTemperature_k  converted = " + fTemperature_k.ToString());

                        }
                        //conversion for new sensors deprecated -> conversion happens on actual device itself, however -> leaving it in legacy code in case a sensor FW gets downgraded
                        else
                        {
                            // Older firmware sends a signed value, read with the same high byte
                            // first order as the other registers.
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                            if (bDEBUG_TemperatureReading)
                            {
                                iDEBUG_CounterTemperature++;
                                if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  rawInt = " + fTemperature_k.ToString());
                            }
                            // Linear conversion with a negative slope. Raw 197 gives 0, raw 89
                            // gives (89 - 197) / -1.083, about 99.72, and each further unit of raw
                            // lowers the result by about 0.923.
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);


                            if (bDEBUG_TemperatureReading)
                            {
                                if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  converted = " + fTemperature_k.ToString());
                            }
                        }
                        // Smoothing applies only when the new value is within 10 of the previous
                        // filtered one. Previous 20 and new 22 differ by 2, so the two weighted
                        // fields blend them. Previous 20 and new 35 differ by 15, so 35 is taken
                        // as it is, letting a real jump through at once. The first packet compares
                        // against whatever the history field starts with.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor1) < 10)
                        {
                            fTemperature_SensorOne = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor1;
                        }
                        else
                        {
                            fTemperature_SensorOne = fTemperature_k;
                        }
                        // The history is stored before the offset is subtracted. The next
                        // comparison therefore uses the uncorrected value, and the offset is not
                        // applied to the history again on each packet.
                        fTemperature_k_1_Sensor1 = fTemperature_SensorOne;

                        if (bDEBUG_TemperatureReading)
                        {
                            if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_SensorOne = " + fTemperature_SensorOne.ToString());
                        }

                        // The offset correction is skipped whenever the offset's magnitude is
                        // fFilterKickInValueT or more, leaving the smoothed value uncorrected.
                        // Equal to the limit counts as too large, because the test is strict.
                        if (Math.Abs(fTemperatureOffset_Sensor1) < fFilterKickInValueT)
                        {
                            fTemperature_SensorOne -= fTemperatureOffset_Sensor1;
                        }
                        if (bDEBUG_TemperatureReading)
                        {
                            if (iDEBUG_CounterTemperature == 5 || iDEBUG_CounterTemperature > 1000)
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_SensorOne offset corrected = " + fTemperature_SensorOne.ToString());
                                // The temperature debug counter is also reset to
                                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator. The 5 and 1000
                                // tests then decide when it prints next.
                                iDEBUG_CounterTemperature = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }





                    }
                    if (regNumber == 0x08)
                    {
                        // The laser register is a signed big-endian value, stored without scaling
                        // or filtering.
                        fLaser_SensorOne = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorOne");
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // LQI is byte 2 taken as it is, 0 to 255, with no conversion. Byte 1 is
                        // not read for this register.
                        LQI_SensorOne = message[2];
                    }


                    #endregion
                }

                //sensor two
                else if (adrBits == 2)
                {
                    // Sensor two follows sensor one's register handling field for field, writing
                    // the SensorTwo fields and reading FW_Sensor2. It has no battery or
                    // temperature console traces, and its debug counters are left alone.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x02. iConfirmedSensorNumberIs = 2");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 2;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {
                        // Same signed decoding with byte 1 as the high byte as for sensor one.
                        fComp_X_SensorTwo = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorTwo. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        fComp_Y_SensorTwo = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorTwo.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorTwo = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorTwo.");
                        }
                    }

                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorTwo = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorTwo.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Y_SensorTwo = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorTwo.");
                        }
                    }
                    if (regNumber == 0x05)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Z_SensorTwo = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorTwo.");
                        }
                    }
                    if (regNumber == 0x06)
                    {
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);


                        // A zero raw battery reading keeps the last fBattery_SensorTwo value.
                        if (fTempBatteryReading != 0)
                        {
                            // Firmware 5 and above scales by 1 / 12440, for example raw 12440
                            // gives 1.0. Older firmware uses the shared
                            // fBatteryVoltageScaleFactor_FW2.
                            if (FW_Sensor2 >= 5)
                                fBattery_SensorTwo = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorTwo = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;

                           
                        }

                    }
                    if (regNumber == 0x07)
                    {
                        // The firmware number picks both how the payload is read (unsigned for 5
                        // and above, signed below) and which conversion formula applies, as for
                        // sensor one.
                        if (FW_Sensor2 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;

                        }
                        else
                        {
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);

                        }

                        // Uses sensor two's own history field. A packet from sensor one in between
                        // does not disturb this comparison, even though fTemperature_k is shared.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor2) < 10)
                        {
                            fTemperature_SensorTwo = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor2;
                        }
                        else
                        {
                            fTemperature_SensorTwo = fTemperature_k;
                        }
                        // The history is saved before the offset subtraction below, as for sensor
                        // one.
                        fTemperature_k_1_Sensor2 = fTemperature_SensorTwo;

                        // Sensor two's offset is applied only when its magnitude is below
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor2) < fFilterKickInValueT)
                        {
                            fTemperature_SensorTwo -= fTemperatureOffset_Sensor2;
                        }

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorTwo.");
                        }

                    }
                    if (regNumber == 0x08)
                    {
                        fLaser_SensorTwo = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorTwo");
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // Raw byte 2 as the LQI, as for the other sensors.
                        LQI_SensorTwo = message[2];
                    }


                    #endregion
                }

                //sensor three
                else if (adrBits == 3)
                {
                    // Sensor three repeats the same register layout for its SensorThree fields,
                    // with FW_Sensor3 selecting the battery and temperature conversions.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x03. iConfirmedSensorNumberIs = 3");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 3;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {
                        // Signed value with byte 1 as the high byte, range -32768 to 32767.
                        fComp_X_SensorThree = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorThree. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        fComp_Y_SensorThree = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorThree.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorThree = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorThree.");
                        }
                    }

                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorThree = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorThree.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Y_SensorThree = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorThree.");
                        }
                    }
                    if (regNumber == 0x05)
                    {
                        // The Z register gets the same unsigned read and offset shift as X and Y.
                        fAcc_Z_SensorThree = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorThree.");
                        }
                    }
                    if (regNumber == 0x06)
                    {
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);

                        // A zero reading leaves fBattery_SensorThree unchanged. Otherwise firmware
                        // 5 and above divides by 12440, for example raw 37320 gives 3.0.
                        if (fTempBatteryReading != 0)
                        {
                            if (FW_Sensor3 >= 5)
                                fBattery_SensorThree = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorThree = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;

                        }
                    }
                    if (regNumber == 0x07)
                    {
                        // Firmware 5 and above takes the unsigned square-root formula, and older
                        // firmware the signed linear one. Both write into the shared scratch
                        // fTemperature_k.
                        if (FW_Sensor3 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;

                        }
                        else
                        {
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);

                        }

                        // The strict test against 10 means a difference of exactly 10 counts as a
                        // jump and passes the new value through unsmoothed.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor3) < 10)
                        {
                            fTemperature_SensorThree = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor3;
                        }
                        else
                        {
                            fTemperature_SensorThree = fTemperature_k;
                        }
                        // Saved before the offset correction, so sensor three's history stays
                        // uncorrected.
                        fTemperature_k_1_Sensor3 = fTemperature_SensorThree;

                        // The offset correction is skipped when its magnitude reaches
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor3) < fFilterKickInValueT)
                        {
                            fTemperature_SensorThree -= fTemperatureOffset_Sensor3;
                        }
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorThree.");
                        }
                    }

                    if (regNumber == 0x08)
                    {
                        // Signed, unscaled laser value for sensor three.
                        fLaser_SensorThree = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorThree");
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // LQI is stored as the raw byte.
                        LQI_SensorThree = message[2];
                    }

                    #endregion
                }

                //sensor four
                else if (adrBits == 4)
                {
                    // Sensor four uses the same layout for its SensorFour fields and FW_Sensor4.
                    // Its laser debug line also prints the decoded value.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x04. iConfirmedSensorNumberIs = 4");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 4;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {
                        // Same signed big-endian decoding as the other sensors.
                        fComp_X_SensorFour = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorFour. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        fComp_Y_SensorFour = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorFour.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorFour = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorFour.");
                        }
                    }

                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorFour = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorFour.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_Y_SensorFour = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorFour.");
                        }
                    }
                    if (regNumber == 0x05)
                    {
                        // The unsigned read minus the shared offset, as for X and Y.
                        fAcc_Z_SensorFour = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorFour.");
                        }
                    }
                    if (regNumber == 0x06)
                    {
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);

                        if (fTempBatteryReading != 0)
                        {
                            // Only a nonzero raw reading updates the battery. Firmware 5 and above
                            // divides by 12440, and below 5 the reading is multiplied by the
                            // shared scale factor.
                            if (FW_Sensor4 >= 5)
                                fBattery_SensorFour = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorFour = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;


                        }

                    }
                    if (regNumber == 0x07)
                    {
                        // The firmware number selects the unsigned or signed read and the matching
                        // conversion before smoothing.
                        if (FW_Sensor4 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;

                        }
                        else
                        {
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);

                        }

                        // Blends with the previous filtered value only when the two differ by less
                        // than 10; otherwise the new value replaces it outright.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor4) < 10)
                        {
                            fTemperature_SensorFour = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor4;
                        }
                        else
                        {
                            fTemperature_SensorFour = fTemperature_k;
                        }
                        // The history is stored before the offset, keeping later comparisons free
                        // of the correction.
                        fTemperature_k_1_Sensor4 = fTemperature_SensorFour;

                        // Sensor four's offset is subtracted only while its magnitude is below
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor4) < fFilterKickInValueT)
                        {
                            fTemperature_SensorFour -= fTemperatureOffset_Sensor4;
                        }
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorFour.");
                        }
                    }

                    if (regNumber == 0x08)
                    {
                        fLaser_SensorFour = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            // Unlike the other sensors, this trace includes the decoded laser
                            // value.
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorFour = " + fLaser_SensorFour.ToString());
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // Raw byte 2 as sensor four's LQI.
                        LQI_SensorFour = message[2];
                    }


                    #endregion
                }

                //sensor five
                else if (adrBits == 5)
                {
                    // Sensor five uses the same layout for its SensorFive fields and FW_Sensor5.
                    // Its battery branch carries console traces like sensor one's, with a
                    // different print threshold.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x05. iConfirmedSensorNumberIs = 5");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 5;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {
                        fComp_X_SensorFive = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorFive. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        // System.BitConverter is the same class as the unqualified BitConverter
                        // used elsewhere, so the decoding matches the X and Z registers.
                        fComp_Y_SensorFive = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorFive.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorFive = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorFive.");
                        }
                    }

                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorFive = (System.BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorFive.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        fAcc_Y_SensorFive = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorFive.");
                        }
                    }
                    if (regNumber == 0x05)
                    {
                        fAcc_Z_SensorFive = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorFive.");
                        }
                    }
                    if (regNumber == 0x06) //battery
                    {
                        // The raw value goes into the same scratch member the other sensors use.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                        if (bDEBUG_CheckBattery)
                        {
                            iDEBUG_CounterBattery++;
                            // The counter is shared with sensor one, but here it prints on the 5th
                            // count or above 100. Readings from both sensors therefore advance one
                            // count toward these tests.
                            if (iDEBUG_CounterBattery == 5 || iDEBUG_CounterBattery > 100)
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorFive: fTempBatteryReading  raw = " + fTempBatteryReading.ToString());
                            }
                        }

                        // A raw 0 leaves fBattery_SensorFive at its last value. Otherwise firmware
                        // 5 and above divides by 12440, so raw 62200 gives 5.0.
                        if (fTempBatteryReading != 0)
                        {
                            if (FW_Sensor5 >= 5)
                                fBattery_SensorFive = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorFive = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;

                        }

                        if (bDEBUG_CheckBattery)
                        {
                            if (iDEBUG_CounterBattery == 5 || iDEBUG_CounterBattery > 100)
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorFive: fBattery_SensorFive  converted = " + fBattery_SensorFive.ToString());
                                // As in sensor one's branch, the shared counter is set to
                                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator after printing,
                                // which also affects when sensor one next prints.
                                iDEBUG_CounterBattery = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }
                    }
                    if (regNumber == 0x07)
                    {
                        // The conversion is picked by FW_Sensor5 in the same way as for the other
                        // sensors.
                        if (FW_Sensor5 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;

                        }
                        else
                        {
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);

                        }

                        // Smoothing against sensor five's own history applies within a difference
                        // under 10; larger jumps pass through unchanged.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor5) < 10)
                        {
                            fTemperature_SensorFive = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor5;
                        }
                        else
                        {
                            fTemperature_SensorFive = fTemperature_k;
                        }
                        // The history is stored before offset correction, as in every sensor
                        // branch.
                        fTemperature_k_1_Sensor5 = fTemperature_SensorFive;

                        // Sensor five's offset is applied only when its magnitude is below
                        // fFilterKickInValueT. No console line follows in this branch.
                        if (Math.Abs(fTemperatureOffset_Sensor5) < fFilterKickInValueT)
                        {
                            fTemperature_SensorFive -= fTemperatureOffset_Sensor5;
                        }
                    }

                    if (regNumber == 0x08)
                    {
                        // Signed, unscaled laser value for sensor five.
                        fLaser_SensorFive = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorFive");
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // LQI is taken as the raw byte.
                        LQI_SensorFive = message[2];
                    }


                    #endregion
                }

                //sensor six
                else if (adrBits == 6)
                {
                    // Sensor six is the last address handled. It repeats the same layout for its
                    // SensorSix fields, with FW_Sensor6 choosing the conversions.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x06. iConfirmedSensorNumberIs = 6");
                    }
                    //mark all further valid stream data as "confirmed"
                    iConfirmedSensorNumberIs = 6;

                    #region Sensor Data
                    if (regNumber == 0x00)
                    {
                        // Same signed decoding with byte 1 as the high byte.
                        fComp_X_SensorSix = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorSix. ");
                        }
                    }
                    if (regNumber == 0x01)
                    {
                        fComp_Y_SensorSix = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorSix.");
                        }
                    }
                    if (regNumber == 0x02)
                    {
                        fComp_Z_SensorSix = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorSix.");
                        }
                    }

                    if (regNumber == 0x03)
                    {
                        //offset to "unsign" the INTEGER cast
                        fAcc_X_SensorSix = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorSix.");
                        }
                    }
                    if (regNumber == 0x04)
                    {
                        fAcc_Y_SensorSix = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorSix.");
                        }
                    }
                    if (regNumber == 0x05)
                    {
                        // The unsigned read minus the shared offset for the Z register.
                        fAcc_Z_SensorSix = (BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorSix.");
                        }
                    }
                    if (regNumber == 0x06)
                    {
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);

                        // A zero raw reading does not touch fBattery_SensorSix.
                        if (fTempBatteryReading != 0)
                        {
                            // Firmware 5 and above divides by 12440, for example raw 6220 gives
                            // 0.5. Older firmware multiplies by fBatteryVoltageScaleFactor_FW2.
                            if (FW_Sensor6 >= 5)
                                fBattery_SensorSix = fTempBatteryReading / 12440.0f;
                            else
                                fBattery_SensorSix = (fTempBatteryReading) * fBatteryVoltageScaleFactor_FW2;


                        }

                    }
                    if (regNumber == 0x07)
                    {
                        // FW_Sensor6 selects the unsigned square-root conversion or the signed
                        // linear one, both written to the shared scratch fTemperature_k.
                        if (FW_Sensor6 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((float)Math.Sqrt(((1.8639 - (fTemperature_k / 20400.0)) / 3.88E-06) + (2.1962E+06))) - 1481.96F;

                        }
                        else
                        {
                            fTemperature_k = System.BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);
                            fTemperature_k = ((fTemperature_k - 197.0F) / -1.083F);

                        }

                        // Blends with sensor six's previous filtered value only within a
                        // difference under 10.
                        if (Math.Abs(fTemperature_k - fTemperature_k_1_Sensor6) < 10)
                        {
                            fTemperature_SensorSix = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor6;
                        }
                        else
                        {
                            fTemperature_SensorSix = fTemperature_k;
                        }
                        // The uncorrected, smoothed value becomes the history for the next sensor
                        // six temperature packet.
                        fTemperature_k_1_Sensor6 = fTemperature_SensorSix;

                        // Sensor six's offset is subtracted only while its magnitude is below
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor6) < fFilterKickInValueT)
                        {
                            fTemperature_SensorSix -= fTemperatureOffset_Sensor6;
                        }
                    }
                    if (regNumber == 0x08)
                    {
                        // Signed laser value for sensor six, stored as read.
                        fLaser_SensorSix = BitConverter.ToInt16(new byte[] { message[2], message[1] }, 0);

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorSix");
                        }
                    }
                    if (regNumber == 0x09)
                    {
                        // Raw byte 2 as sensor six's LQI.
                        LQI_SensorSix = message[2];
                    }


                    #endregion
                }
            }
            catch (Exception exc)
            {
                // The exception is swallowed here and not rethrown, so the caller cannot tell that
                // a packet failed to decode. Fields set before the failing statement keep their
                // new values.
                exc.ToString();

                // A console line is the only sign of the failure, and it appears only when
                // bDEBUG_DASD is set.
                if (bDEBUG_DASD)
                {
                    Console.WriteLine("Exception in ExtractSensorDataFromStream() ");
                }
            }

            #endregion

            #endregion
        }
    }
}
