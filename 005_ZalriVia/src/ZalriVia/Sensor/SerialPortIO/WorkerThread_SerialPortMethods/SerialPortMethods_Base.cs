using System;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        /// <summary>
        /// Standard command messaging for all commands (except RF channel change, which must occur after instruction to change on), so as to write commands and read responses (under 100 milliseconds
        /// for complete roundtrip). For RF channel changes (only), don't use standard readwrite, instead use asynchronous reads
        /// </summary>
        /// <param name="CommandNumberIncoming">Command as specified in the Command tables from ds2495-9 spec sheet</param>
        /// <param name="SensorNumberIncoming">Subordinate sensor number as specified in the Command tables from ds2495-9 spec</param>
        /// <param name="DataByte1Incoming">Command data input, or 0x00 if not applicable</param>
        /// <param name="DataByte2Incoming">Command data input, or 0x00 if not applicable</param>
        /// <param name="DataByte3Incoming">Command data input, or 0x00 if not applicable</param>
        /// <param name="DataByte4Incoming">Command data input, or 0x00 if not applicable</param>
        /// <param name="iOffsetIncoming">Must apply 0 value in most cases</param>
        private static Boolean SendCommand(enumCommandNumber CommandNumberIncoming, enumSensorNumber SensorNumberIncoming, Byte DataByte1Incoming, Byte DataByte2Incoming, Byte DataByte3Incoming, Byte DataByte4Incoming,
                                           Int32 iOffsetIncoming, ref Byte[] ReadCommandReturnIncoming)
        {
            // Debug trace for command 5 to the coordinator with data 0x0E and three zero bytes,
            // which is the stop-stream request.
            if (bDEBUG_SC &&
                CommandNumberIncoming == enumCommandNumber.Five &&
                SensorNumberIncoming == 0 &&
                DataByte1Incoming == 0x0E &&
                DataByte2Incoming == 0x00 &&
                DataByte3Incoming == 0x00 &&
                DataByte4Incoming == 0x00)
            {
                Console.WriteLine("\nSendCommand(): STOP stream requested.");
            }

            Boolean bRetVal = false;

            try
            {
                // 0xEE is the preset reply, so the caller sees the failure marker unless all four
                // reply bytes arrive.
                ReadCommandReturnIncoming = new Byte[] { 0xEE, 0xEE, 0xEE, 0xEE };

                //0) Determine and concatenate command byte and all 4 databytes of command, then calculate checksum '
                switch (CommandNumberIncoming)
                {
                    // An enum value not listed here leaves the previous command byte in place,
                    // because the field is shared across calls.
                    case enumCommandNumber.Zero:
                        CommandNumberByte = 0x00;
                        break;
                    case enumCommandNumber.One:
                        CommandNumberByte = 0x01;
                        break;
                    case enumCommandNumber.Two:
                        CommandNumberByte = 0x02;
                        break;
                    case enumCommandNumber.Three:
                        CommandNumberByte = 0x03;
                        break;
                    case enumCommandNumber.Four:
                        CommandNumberByte = 0x04;
                        break;
                    case enumCommandNumber.Five:
                        CommandNumberByte = 0x05;
                        break;
                    case enumCommandNumber.Six:
                        CommandNumberByte = 0x06;
                        break;
                    case enumCommandNumber.Seven:
                        CommandNumberByte = 0x07;
                        break;
                    case enumCommandNumber.Eight:
                        CommandNumberByte = 0x08;
                        break;
                    case enumCommandNumber.Nine:
                        CommandNumberByte = 0x09;
                        break;
                    case enumCommandNumber.Ten:
                        CommandNumberByte = 0x0A;
                        break;
                    case enumCommandNumber.Eleven:
                        CommandNumberByte = 0x0B;
                        break;
                    case enumCommandNumber.Twelve:
                        CommandNumberByte = 0x0C;
                        break;
                    case enumCommandNumber.Thirteen:
                        CommandNumberByte = 0x0D;
                        break;
                    case enumCommandNumber.Fourteen:
                        CommandNumberByte = 0x0E;
                        break;
                    case enumCommandNumber.Fifteen:
                        CommandNumberByte = 0x0F;
                        break;
                }

                switch (SensorNumberIncoming)
                {
                    // Sensor 0 addresses the coordinator itself.
                    case enumSensorNumber.ZeroMeaningCoordinator:
                        SensorNumberByte = 0x00;
                        break;
                    case enumSensorNumber.One:
                        SensorNumberByte = 0x01;
                        break;
                    case enumSensorNumber.Two:
                        SensorNumberByte = 0x02;
                        break;
                    case enumSensorNumber.Three:
                        SensorNumberByte = 0x03;
                        break;
                    case enumSensorNumber.Four:
                        SensorNumberByte = 0x04;
                        break;
                    case enumSensorNumber.Five:
                        SensorNumberByte = 0x05;
                        break;
                    case enumSensorNumber.Six:
                        SensorNumberByte = 0x06;
                        break;
                }


                // Header byte is the sensor number in the high nibble and the command number in
                // the low nibble, e.g. sensor 2 with command 5 gives 0x25. Only sensor values up
                // to 0x0F fit, or Convert.ToByte overflows and the 0xEE path is taken.
                DataByte0 = Convert.ToByte(Convert.ToByte(SensorNumberByte << 4) | Convert.ToByte(CommandNumberByte & 0x0F));

                Cmsg = new byte[5] { DataByte0, DataByte1Incoming, DataByte2Incoming, DataByte3Incoming, DataByte4Incoming };
                // The CRC-8 covers the header and all four data bytes and goes out as the sixth
                // byte of the frame.
                Ccrc8 = HashCRC8(Cmsg, 5);


                // Stale bytes are dropped first so the four reads below pick up only the reply to
                // this command.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();


                // Debug trace for command 8 with data 0x00, 0x21, which asks for an RF channel
                // change; the third data byte holds the requested channel.
                if (bDEBUG_SC &&
                    CommandNumberIncoming == enumCommandNumber.Eight &&
                    DataByte1Incoming == 0x00 &&
                    DataByte2Incoming == 0x21)
                {
                    Console.WriteLine("\nSendCommand(): Write: Change RF channel requested. Requested RF value (hex):");
                    Console.WriteLine("     [0]= {0:X}", DataByte3Incoming);
                }


                //1) Send command
                //    A) As no documentation for dealing with inter-byte delay configuration, have no idea if write will return if output buffer fills, or for how long
                _serialPort.Write(new byte[] { Cmsg[0], Cmsg[1], Cmsg[2], Cmsg[3], Cmsg[4], Ccrc8 }, iOffsetIncoming, 6);
                //    B) Read the first byte in input buffer, which should be the first byte from microcontroller (BTW echo)
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);
                // Each count is overwritten with how many reply bytes have been read so far, so
                // after a timeout it shows how far the reply got; Read's own return value is not
                // kept.
                iNumberOfBytesRead = 1;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte2, 0, 1);
                iNumberOfBytesRead = 2;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte3, 0, 1);
                iNumberOfBytesRead = 3;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte4, 0, 1);
                iNumberOfBytesRead = 4;

                // Reply bytes are copied only after all four reads succeed, so a partial reply
                // never reaches the caller.
                ReadCommandReturnIncoming[0] = DummyReadArrayByte1[0];
                ReadCommandReturnIncoming[1] = DummyReadArrayByte2[0];
                ReadCommandReturnIncoming[2] = DummyReadArrayByte3[0];
                ReadCommandReturnIncoming[3] = DummyReadArrayByte4[0];

                bRetVal = true;
            }
            catch (TimeoutException Ex)
            {
                Ex.ToString();

                // A timeout from any of the four reads lands here, so 0xDD in all four bytes marks
                // "no complete reply in time", apart from the 0xEE failure marker below.
                ReadCommandReturnIncoming = new Byte[] { 0xDD, 0xDD, 0xDD, 0xDD };
                bRetVal = false;
            }
            catch (Exception Ex)
            {
                Ex.ToString();

                // Any other failure, such as a closed port or an overflow while building the
                // header, reports 0xEE in all four bytes.
                ReadCommandReturnIncoming = new Byte[] { 0xEE, 0xEE, 0xEE, 0xEE };
                bRetVal = false;
            }

            // True only when the frame was written and all four reply bytes were read.
            return bRetVal;
        }
    }
}
