/*
 * Decodes one reply frame from the serial link and stores its value in class-level static state,
 * either for one of six measurement slaves or for the link-health bookkeeping. The first byte
 * holds a sensor address in its high nibble and a register number in its low nibble, and bytes 1
 * and 2 hold a 16-bit payload with the high byte first. Address 0 drives a counter of consecutive
 * receive failures, which sets receiveFailBit once iMaxNumberOfToleratedReceiveFails is reached
 * and packet-loss detection is on. Other addresses update compass, acceleration, battery,
 * temperature, laser or link-quality fields, and each sensor's FW_Sensor value selects how battery
 * and temperature are converted. Nothing is returned, so the fields hold the last frame decoded
 * for each sensor and register.
 */
using System;
using System.IO.Ports;
using TalraZo.Serialization;

using ZalriVia.Sensor.SerialPortIO.DemandAllSensorData;
using ZalriVia.Sensor.SerialPortIO.Ping;
using ZalriVia.Sensor.SerialPortIO.SyncOnlineSensors;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {     
        /// <summary>
        /// Handles exactly one frame per call, and frames must arrive in order: the receive-fail
        /// counter and each sensor's temperature history both depend on the previous call.
        /// demandAllSensorData_Input is passed by ref but only read here, to reach the form's
        /// logger and version number when packet loss is logged. Any branch that reads a payload
        /// needs at least three bytes. A null or empty array throws from the header split, which
        /// runs before the try and so is not caught here.
        /// </summary>
        private static void ExtractSensorDataFromStream(byte[] message, ref ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input)
        {
            // The bDEBUG_* flags only gate Console output and their own debug counters; none of
            // them changes a decoded value.
            if (bDEBUG_DASD)
            {
                Console.WriteLine("Entering ExtractSensorDataFromStream.");
            }

            #region Check that we have a functioning communication link + Check for packet loss +++
            // The high nibble of the header is the sensor address. Example: header 0x35 masks to
            // 0x30 and shifts to 0x03, so adrBits is 3. The final & 0x0F cannot change a value
            // that is already below 16.
            adrBits = message[0];
            adrBits = Convert.ToByte(adrBits & 0xF0);
            adrBits = Convert.ToByte(adrBits >> 0x04);
            adrBits = Convert.ToByte(adrBits & 0x0F);

            // The low nibble is the register number, so header 0x35 gives regNumber 5. Both
            // adrBits and regNumber keep these values after the method returns.
            regNumber = message[0];
            regNumber = Convert.ToByte(regNumber & 0x0F);

            // Only the payload reads sit inside the try. A message shorter than three bytes throws
            // IndexOutOfRangeException here and the catch below swallows it. Every field keeps its
            // old value, except iConfirmedSensorNumberIs, which each branch sets before it reads
            // the payload.
            try
            {
                // Address 0 carries no sensor measurement in this method. Any frame at this
                // address clears iConfirmedSensorNumberIs, and only its RecFail register is acted
                // on; other registers at address 0 are ignored.
                if (adrBits == 0x00)
                {
                    iConfirmedSensorNumberIs = 0x00;

                    // Bit 0 of message[2] reports a failed reception, and message[1] is not read.
                    // Set bits count up, and a single clear bit restarts the count, so only an
                    // unbroken run of failures can reach the threshold.
                    if (regNumber == (byte)Inclinometer_Protocol.PingProtocolIndex.EDeviceRegister.RecFail)
                    {
                        //##- x+x+x+x+x+ RecFail handling x+x+x+x+x+
                        receiveFailBit = Convert.ToByte(message[2] & 0x01);

                        // Example with iMaxNumberOfToleratedReceiveFails at 3: frames whose bits
                        // are 1,1,0,1,1,1 give counts 1,2,0,1,2,3. Only the sixth frame reaches
                        // the threshold.
                        if (Convert.ToInt16(receiveFailBit) == 1)
                        {
                            iReceiveFailCounter++;
                            // receiveFailBit is cleared on every RecFail frame. It can therefore
                            // be 1 only on the frame that reached the threshold, and it stays 1
                            // until the next RecFail frame arrives; frames from other addresses do
                            // not touch it.
                            receiveFailBit = 0x00;
                        }
                        else
                        {
                            // A good reception breaks the run, and the count starts again from
                            // zero.
                            iReceiveFailCounter = 0;
                            receiveFailBit = 0x00;
                        }

                        // A threshold of zero or below is met on every RecFail frame, even one
                        // whose bit is clear, because the counter is never negative.
                        if (iReceiveFailCounter >= iMaxNumberOfToleratedReceiveFails)
                        {
                            // With detection on, receiveFailBit is left at 1 as the packet-loss
                            // signal held in class state. With detection off, it is forced back to
                            // 0, so the run is only reported and never signalled.
                            if (bCONFIG_EnablePacketLossDetection)
                            {
                                receiveFailBit = 0x01;

                                #region log to disk upon packet loss
                                // When bCONFIG_TurnONsensorLog is set, logging needs
                                // demandAllSensorData_Input.mainMenuForm and its ex member to be
                                // non-null. If this call throws, the catch swallows it and the
                                // counter reset further down is skipped, so the next failed
                                // reception also meets the threshold.
                                if (bCONFIG_TurnONsensorLog)
                                {
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("nExtractSensorDataFromStream(): Packet loss threshold exceeded!", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                                #endregion

                            }
                            else
                            {
                                // Detection disabled: the crossing is still written to the sensor
                                // log when logging is on, but receiveFailBit stays 0.
                                receiveFailBit = 0x00;

                                if (bDEBUG_SW_Settings)
                                {
                                    Console.WriteLine("´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´");
                                    Console.WriteLine("\nExtractSensorDataFromStream(): Packet loss neglected according to user configuration!");
                                    Console.WriteLine("´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´´");
                                }

                                #region log to disk upon packet loss BUT DISABLED IN USER SW CONFIGURATION
                                if (bCONFIG_TurnONsensorLog)
                                {
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("nExtractSensorDataFromStream(): Packet loss threshold exceeded, but neglected according to user configuration!", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                                #endregion
                            }
                            // The counter is reset after either outcome, so a continuing failure
                            // run must reach the full threshold again before the next report. With
                            // a threshold of 3, failures four to six trigger the second report.
                            iReceiveFailCounter = 0;
                            if (bDEBUG_RecFail)
                            {
                                Console.WriteLine("\n--**--ExtractSensorDataFromStream(): RecFail ---**--");
                            }
                        }
                        //##- x+x+x+x+x+ RecFail handling x+x+x+x+x+
                    }
                }

                #region Extract measurement data received from measurement slave Sensor ONE +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.ONE)
                {
                    // Sensor One branch. Each register test below is a separate if, so a regNumber
                    // that matches none of them leaves every Sensor One value as it was.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x01. iConfirmedSensorNumberIs = 1");
                    }

                    // This is set before any payload byte is read, so it names the sender even if
                    // a short message then throws.
                    iConfirmedSensorNumberIs = 0x01;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // The two payload bytes are swapped before BitConverter, which reads in
                        // host byte order; on a little-endian host this makes message[1] the high
                        // byte. Example: message[1]=0xFF and message[2]=0x38 give 0xFF38, which is
                        // -200 read as signed.
                        fComp_X_SensorOne = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorOne. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorOne = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorOne.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorOne = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorOne.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // Acceleration is read as unsigned (0 to 65535) and then shifted by
                        // fOffset_16bitUnsignedToSigned. Example: bytes 0x80,0x00 read as 32768
                        // before the shift, whereas the signed read used for the compass registers
                        // would give -32768.
                        fAcc_X_SensorOne = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorOne.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorOne = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorOne.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorOne = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorOne.");
                        }
                    }
                    // The raw count goes through fTempBatteryReading, which all six sensors share,
                    // so that field holds only the latest battery frame from any sensor.
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        // iDEBUG_CounterBattery throttles the prints: output appears on the fifth
                        // battery frame and then only while the counter is above 1000. Sensor
                        // Five's battery branch steps the same counter with a limit of 100, so
                        // frames from either sensor advance it.
                        if (bDEBUG_CheckBattery)
                        {
                            iDEBUG_CounterBattery++;
                            if ((iDEBUG_CounterBattery == 5) || (iDEBUG_CounterBattery > 1000))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTempBatteryReading  raw = " + fTempBatteryReading.ToString());
                            }
                        }

                        #region convert battery reading to Volts
                        // A raw zero is skipped, so fBattery_SensorOne keeps its previous value
                        // rather than dropping to 0.
                        if (fTempBatteryReading != 0)
                        {
                            // At FW_Sensor1 5 or above the count is divided by 12440, so a raw
                            // 24880 gives 2.0 and 37320 gives 3.0. Lower firmware multiplies by
                            // fBatteryVoltageScaleFactor_FW2 instead.
                            if (FW_Sensor1 >= 5)
                            {
                                fBattery_SensorOne = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorOne = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }
                        else if (bDEBUG_CheckBattery)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTempBatteryReading  == 0");
                        }

                        if (bDEBUG_CheckBattery)
                        {
                            // This uses the same condition as the raw print above, and the counter
                            // has not changed in between, so the raw and converted lines are
                            // always printed together.
                            if ((iDEBUG_CounterBattery == 5) || (iDEBUG_CounterBattery > 1000))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fBattery_SensorOne  converted = " + fBattery_SensorOne.ToString());
                                // After printing, the counter is reassigned from
                                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator. Whether the
                                // next frame prints again depends on whether that value is above
                                // 1000.
                                iDEBUG_CounterBattery = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }
                        #endregion
                    }
                    // fTemperature_k is scratch space shared by all six sensors. Only
                    // fTemperature_k_1_SensorN and fTemperature_SensorN keep per-sensor state
                    // between frames.
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        // At firmware 5 or above the count is unsigned and goes through a
                        // square-root curve. Older firmware sends a signed count that is converted
                        // linearly.
                        if (FW_Sensor1 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                            if (bDEBUG_TemperatureReading)
                            {
                                iDEBUG_CounterTemperature++;
                                if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                                {
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  rawUInt = " + fTemperature_k.ToString());
                                }
                            }

                            // Dividing by 20400d makes the whole expression double before the
                            // final float cast. The result falls as the count rises: a count of 0
                            // gives about 154, a count near 38024 gives about 0, and 65535 gives
                            // about -122. The root's argument would only turn negative above
                            // roughly 211800, so it stays positive for every 16-bit count.
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;

                            if (bDEBUG_TemperatureReading)
                            {
                                if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                                {
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne FW5: fTemperature_k  converted = " + fTemperature_k.ToString());
                                }
                            }
                        }
                        else
                        {
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);

                            if (bDEBUG_TemperatureReading)
                            {
                                iDEBUG_CounterTemperature++;
                                if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                                {
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  rawInt = " + fTemperature_k.ToString());
                                }
                            }

                            // Linear map with a negative slope. A count of 197 gives 0, and 170
                            // gives (170-197)/-1.083, about 24.9; higher counts give lower
                            // results.
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;

                            if (bDEBUG_TemperatureReading)
                            {
                                if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                                {
                                    Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_k  converted = " + fTemperature_k.ToString());
                                }
                            }
                        }

                        // Jump-limited filter. A new value within 10 of the previous filtered
                        // value is blended with it using the two weight fields. A jump of 10 or
                        // more replaces the history outright, so the output follows large steps at
                        // once. Example: with a previous value of 20.0, a new 22.0 is blended,
                        // while a new 35.0 is taken as it is.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor1) < 10)
                        {
                            fTemperature_SensorOne = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor1;
                        }
                        else
                        {
                            fTemperature_SensorOne = fTemperature_k;
                        }
                        
                        // The history stores the filtered value before the offset is subtracted,
                        // so the offset is applied once to each output and never fed back into the
                        // next blend.
                        fTemperature_k_1_Sensor1 = fTemperature_SensorOne;
                    
                        if (bDEBUG_TemperatureReading)
                        {
                            if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_SensorOne = " + fTemperature_SensorOne.ToString());
                            }
                        }

                        // The calibration offset is applied only while its magnitude is below
                        // fFilterKickInValueT; a larger offset is ignored entirely rather than
                        // clipped. Example with a limit of 5: an offset of 1.5 turns 24.0 into
                        // 22.5, while an offset of 7 leaves 24.0 unchanged.
                        if (Math.Abs(fTemperatureOffset_Sensor1) < fFilterKickInValueT)
                        {
                            fTemperature_SensorOne = fTemperature_SensorOne - fTemperatureOffset_Sensor1;
                        }

                        if (bDEBUG_TemperatureReading)
                        {
                            if ((iDEBUG_CounterTemperature == 5) || (iDEBUG_CounterTemperature > 1000))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorOne: fTemperature_SensorOne offset corrected = " + fTemperature_SensorOne.ToString());
                                // iDEBUG_CounterTemperature is stepped only by Sensor One, and by
                                // both of its firmware paths. It is throttled in the same way as
                                // the battery counter, with a limit of 1000.
                                iDEBUG_CounterTemperature = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        // The laser register is read as a signed 16-bit value, in the same byte
                        // order as the compass registers.
                        fLaser_SensorOne = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorOne");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Link quality uses only message[2] and ignores message[1], so the value
                        // ranges from 0 to 255.
                        LQI_SensorOne = message[2];
                    }
                }
                #endregion

                #region Extract measurement data received from measurement slave Sensor TWO +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.TWO)
                {
                    // Sensor Two branch: same decoding as Sensor One, but with SensorTwo fields
                    // and FW_Sensor2. It has no battery or temperature debug counters, so frames
                    // from this address leave those counters alone.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x02. iConfirmedSensorNumberIs = 2");
                    }

                    // Set before the payload is read, as in every sensor branch.
                    iConfirmedSensorNumberIs = 0x02;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // Compass registers read signed with message[1] as the high byte;
                        // 0x00,0x64 gives 100.
                        fComp_X_SensorTwo = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorTwo. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorTwo = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorTwo = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // Same unsigned read and fOffset_16bitUnsignedToSigned shift as Sensor
                        // One's acceleration.
                        fAcc_X_SensorTwo = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorTwo = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorTwo = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        // This overwrites the shared fTempBatteryReading. A zero count leaves
                        // fBattery_SensorTwo unchanged.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        #region convert battery reading to Volts
                        if (fTempBatteryReading != 0)
                        {
                            // FW_Sensor2 is tested on its own, so sensors on different firmware
                            // are converted differently in the same session.
                            if(FW_Sensor2 >= 5)
                            {
                                fBattery_SensorTwo = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorTwo = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }
                        #endregion
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        // Same two temperature curves as Sensor One, selected here by FW_Sensor2.
                        if (FW_Sensor2 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;
                        }
                        else
                        {
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;
                        }

                        // Filter history for this sensor is fTemperature_k_1_Sensor2. Using
                        // another sensor's history field here would blend two sensors' readings
                        // together.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor2) < 10)
                        {
                            fTemperature_SensorTwo = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor2;
                        }
                        else
                        {
                            fTemperature_SensorTwo = fTemperature_k;
                        }

                        // As with Sensor One, the stored history is taken before the offset is
                        // subtracted.
                        fTemperature_k_1_Sensor2 = fTemperature_SensorTwo;

                        // The offset is applied only while its magnitude is under
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor2) < fFilterKickInValueT)
                        {
                            fTemperature_SensorTwo = fTemperature_SensorTwo - fTemperatureOffset_Sensor2;
                        }

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorTwo.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        // Signed read; 0xFF,0xFF gives -1.
                        fLaser_SensorTwo = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorTwo");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Only the low payload byte is used.
                        LQI_SensorTwo = message[2];
                    }
                }
                #endregion

                #region Extract measurement data received from measurement slave Sensor THREE +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.THREE)
                {
                    // Sensor Three branch: the same register set and conversions as Sensor One,
                    // using SensorThree fields and FW_Sensor3.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x03. iConfirmedSensorNumberIs = 3");
                    }

                    // Set before any payload read, so a short message still leaves the sender
                    // recorded.
                    iConfirmedSensorNumberIs = 0x03;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // Signed 16-bit compass read; 0x7F,0xFF gives 32767, the largest value it
                        // can produce.
                        fComp_X_SensorThree = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorThree. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorThree = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorThree = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // The unsigned read followed by the offset shift keeps acceleration on its
                        // own scale, separate from the signed registers.
                        fAcc_X_SensorThree = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorThree = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorThree = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        // The shared raw battery field is overwritten, and a zero count keeps the
                        // old fBattery_SensorThree.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        #region convert battery reading to Volts
                        if (fTempBatteryReading != 0)
                        {
                            // FW_Sensor3 at 5 or above divides by 12440 (raw 31100 gives 2.5);
                            // lower firmware multiplies by fBatteryVoltageScaleFactor_FW2.
                            if (FW_Sensor3 >= 5)
                            {
                                fBattery_SensorThree = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorThree = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }
                        #endregion
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        if (FW_Sensor3 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);
                            // Unsigned count through the square-root curve; results run from about
                            // 154 at a count of 0 down to about -122 at 65535.
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;
                        }
                        else
                        {
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                            // Older firmware: a signed count through the linear map, where 197
                            // gives 0.
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;
                        }

                        // A change under 10 from fTemperature_k_1_Sensor3 is blended; a larger
                        // change resets the filter to the new value.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor3) < 10)
                        {
                            fTemperature_SensorThree = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor3;
                        }
                        else
                        {
                            fTemperature_SensorThree = fTemperature_k;
                        }

                        // The history is saved before the offset subtraction, so the offset never
                        // feeds back into the filter.
                        fTemperature_k_1_Sensor3 = fTemperature_SensorThree;

                        // The offset is skipped when its magnitude reaches fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor3) < fFilterKickInValueT)
                        {
                            fTemperature_SensorThree = fTemperature_SensorThree - fTemperatureOffset_Sensor3;
                        }

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorThree.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        // Signed laser read, in the same byte order as the other registers.
                        fLaser_SensorThree = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorThree");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Link quality from message[2] alone.
                        LQI_SensorThree = message[2];
                    }
                }
                #endregion

                #region Extract measurement data received from measurement slave Sensor FOUR +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.FOUR)
                {
                    // Sensor Four branch, decoded like the others with SensorFour fields and
                    // FW_Sensor4.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x04. iConfirmedSensorNumberIs = 4");
                    }

                    // Set before the payload is read.
                    iConfirmedSensorNumberIs = 0x04;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // Signed compass read; 0x80,0x00 gives -32768, the smallest value it can
                        // produce.
                        fComp_X_SensorFour = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorFour. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorFour = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorFour = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // Unsigned read shifted by fOffset_16bitUnsignedToSigned.
                        fAcc_X_SensorFour = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorFour = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorFour = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        // A raw zero leaves fBattery_SensorFour unchanged.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        #region convert battery reading to Volts
                        if (fTempBatteryReading != 0)
                        {
                            // FW_Sensor4 selects between the divide-by-12440 path and the
                            // fBatteryVoltageScaleFactor_FW2 path.
                            if (FW_Sensor4 >= 5)
                            {
                                fBattery_SensorFour = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorFour = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }
                        #endregion
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        if (FW_Sensor4 >= 5)
                        {
                            // Firmware 5 or above: unsigned count through the square-root curve.
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;
                        }
                        else
                        {                            
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                            // Older firmware: (count - 197) / -1.083, so a count of 224 gives
                            // about -24.9.
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;
                        }

                        // Jump test against fTemperature_k_1_Sensor4; a change of 10 or more
                        // bypasses the blend.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor4) < 10)
                        {
                            fTemperature_SensorFour = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor4;
                        }
                        else
                        {
                            fTemperature_SensorFour = fTemperature_k;
                        }

                        // The pre-offset filtered value becomes this sensor's history.
                        fTemperature_k_1_Sensor4 = fTemperature_SensorFour;

                        // The offset is applied only while its magnitude stays under
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor4) < fFilterKickInValueT)
                        {
                            fTemperature_SensorFour = fTemperature_SensorFour - fTemperatureOffset_Sensor4;
                        }

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fTemperature_SensorFour.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        fLaser_SensorFour = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            // This branch's debug line also prints the decoded laser value.
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorFour = " + fLaser_SensorFour.ToString());
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Link quality from the low payload byte only.
                        LQI_SensorFour = message[2];
                    }
                }
                #endregion

                #region Extract measurement data received from measurement slave Sensor FIVE +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.FIVE)
                {
                    // Sensor Five branch, using SensorFive fields and FW_Sensor5.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x05. iConfirmedSensorNumberIs = 5");
                    }

                    // Set before the payload is read.
                    iConfirmedSensorNumberIs = 0x05;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // Signed compass read with message[1] as the high byte.
                        fComp_X_SensorFive = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorFive. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorFive = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorFive.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorFive = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorFive.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // Unsigned acceleration read shifted by fOffset_16bitUnsignedToSigned.
                        fAcc_X_SensorFive = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorFive.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorFive = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorFive.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorFive = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorFive.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        // Overwrites the shared fTempBatteryReading.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        if (bDEBUG_CheckBattery)
                        {
                            iDEBUG_CounterBattery++;
                            // Same counter as Sensor One's battery debug, but with a limit of 100
                            // instead of 1000. Once the counter passes 100, every Sensor Five
                            // battery frame prints, while Sensor One still waits for 1000.
                            if ((iDEBUG_CounterBattery == 5) || (iDEBUG_CounterBattery > 100))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorFive: fTempBatteryReading  raw = " + fTempBatteryReading.ToString());
                            }
                        }

                        #region convert battery reading to Volts
                        // A zero count keeps the previous fBattery_SensorFive.
                        if (fTempBatteryReading != 0)
                        {
                            // At FW_Sensor5 5 or above a raw 37320 gives 3.0; lower firmware
                            // scales by fBatteryVoltageScaleFactor_FW2.
                            if(FW_Sensor5 >= 5)
                            {
                                fBattery_SensorFive = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorFive = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }

                        if (bDEBUG_CheckBattery)
                        {
                            if ((iDEBUG_CounterBattery == 5) || (iDEBUG_CounterBattery > 100))
                            {
                                Console.WriteLine("ExtractSensorDataFromStream.SensorFive: fBattery_SensorFive  converted = " + fBattery_SensorFive.ToString());
                                // The reassignment also affects Sensor One's prints, because the
                                // counter is shared.
                                iDEBUG_CounterBattery = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            }
                        }
                        #endregion
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        // FW_Sensor5 picks between the square-root curve on an unsigned count and
                        // the linear map on a signed count.
                        if (FW_Sensor5 >= 5)
                        {
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;
                        }
                        else
                        {
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;
                        }

                        // Jump-limited blend against fTemperature_k_1_Sensor5, with the same
                        // threshold of 10.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor5) < 10)
                        {
                            fTemperature_SensorFive = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor5;
                        }
                        else
                        {
                            fTemperature_SensorFive = fTemperature_k;
                        }

                        // The history is stored before the offset is subtracted.
                        fTemperature_k_1_Sensor5 = fTemperature_SensorFive;

                        // The offset is applied only when its magnitude is below
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor5) < fFilterKickInValueT)
                        {
                            fTemperature_SensorFive = fTemperature_SensorFive - fTemperatureOffset_Sensor5;
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        // Signed laser read.
                        fLaser_SensorFive = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorFive");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Link quality from message[2].
                        LQI_SensorFive = message[2];
                    }
                }
                #endregion

                #region Extract measurement data received from measurement slave Sensor SIX +++
                else if (adrBits == (byte)Inclinometer_Protocol.Sensor.SIX)
                {
                    // Sensor Six branch, using SensorSix fields and FW_Sensor6.
                    if (bDEBUG_DASD)
                    {
                        Console.WriteLine("ExtractSensorDataFromStream: adrBits == 0x06. iConfirmedSensorNumberIs = 6");
                    }

                    // Set before the payload is read.
                    iConfirmedSensorNumberIs = 0x06;

                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompX)
                    {
                        // Signed compass read; 0x00,0x00 gives 0.
                        fComp_X_SensorSix = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_X_SensorSix. ");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompY)
                    {
                        fComp_Y_SensorSix = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Y_SensorSix.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.CompZ)
                    {
                        fComp_Z_SensorSix = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fComp_Z_SensorSix.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccX)
                    {
                        // Unsigned read shifted by fOffset_16bitUnsignedToSigned, as for the other
                        // sensors.
                        fAcc_X_SensorSix = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_X_SensorSix.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccY)
                    {
                        fAcc_Y_SensorSix = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Y_SensorSix.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.AccZ)
                    {
                        fAcc_Z_SensorSix = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0) - fOffset_16bitUnsignedToSigned;
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fAcc_Z_SensorSix.");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Battery)
                    {
                        // Shared raw battery field overwritten; a zero count below keeps the old
                        // fBattery_SensorSix.
                        fTempBatteryReading = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);

                        #region convert battery reading to Volts
                        if (fTempBatteryReading != 0)
                        {
                            // FW_Sensor6 at 5 or above divides by 12440; lower firmware multiplies
                            // by fBatteryVoltageScaleFactor_FW2.
                            if (FW_Sensor6 >= 5)
                            {
                                fBattery_SensorSix = fTempBatteryReading / 12440f;
                            }
                            else
                            {
                                fBattery_SensorSix = fTempBatteryReading * fBatteryVoltageScaleFactor_FW2;
                            }
                        }
                        #endregion
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Temperature)
                    {
                        if (FW_Sensor6 >= 5)
                        {
                            // Unsigned count through the square-root curve, where a higher count
                            // gives a lower result.
                            fTemperature_k = BitConverter.ToUInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (float)Math.Sqrt((1.8639 - (fTemperature_k / 20400d)) / 3.88E-6 + 2.1962E+6) - 1481.96f;
                        }
                        else
                        {
                            // Signed count through the linear map, where 197 gives 0.
                            fTemperature_k = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                            fTemperature_k = (fTemperature_k - 197) / -1.083f;
                        }

                        // A change under 10 from fTemperature_k_1_Sensor6 is blended; a larger one
                        // resets the filter.
                        if ((float)Math.Abs(fTemperature_k - fTemperature_k_1_Sensor6) < 10)
                        {
                            fTemperature_SensorSix = fWeightCurrentTEMPERATUREMeasurement * fTemperature_k + fWeightPreviousTEMPERATUREMeasurement * fTemperature_k_1_Sensor6;
                        }
                        else
                        {
                            fTemperature_SensorSix = fTemperature_k;
                        }

                        // The pre-offset value is kept as this sensor's history.
                        fTemperature_k_1_Sensor6 = fTemperature_SensorSix;

                        // The offset is used only while its magnitude is under
                        // fFilterKickInValueT.
                        if (Math.Abs(fTemperatureOffset_Sensor6) < fFilterKickInValueT)
                        {
                            fTemperature_SensorSix = fTemperature_SensorSix - fTemperatureOffset_Sensor6;
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.Laser)
                    {
                        // Signed laser read.
                        fLaser_SensorSix = BitConverter.ToInt16(new byte[2] { message[2], message[1] }, 0);
                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("ExtractSensorDataFromStream: Updated fLaser_SensorSix");
                        }
                    }
                    if (regNumber == (byte)Inclinometer_Protocol.DemandAllSensorDataProtocolIndex.EDeviceRegister.SenderLQI)
                    {
                        // Link quality from the low payload byte only, 0 to 255.
                        LQI_SensorSix = message[2];
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is swallowed: nothing is rethrown or recorded beyond the optional
                // console line. A bad frame shows only as fields that did not change, and the next
                // call proceeds as usual.
                ex.ToString();
                if (bDEBUG_DASD)
                {
                    Console.WriteLine("Exception in ExtractSensorDataFromStream() ");
                }
            }
            #endregion
        }
    }
}
