using System;

namespace TorlaLin.Sensor
{
public static partial class SerialPortMethods
{
    static bool SendCommand(enumCommandNumber CommandNumberIncoming, enumSensorNumber SensorNumberIncoming,
                            byte DataByte1Incoming, byte DataByte2Incoming, byte DataByte3Incoming, byte DataByte4Incoming,
                            int iOffsetIncoming, ref byte[] ReadCommandReturnIncoming)
    {

        // This only logs when debugging is on. It matches coordinator command 5 with data 0x0e, 0,
        // 0, 0, which is the request to stop streaming.
        if (bDEBUG_SC == true && CommandNumberIncoming == enumCommandNumber.Five && SensorNumberIncoming == enumSensorNumber.ZeroMeaningCoordinator
                         && DataByte1Incoming == 0x0e && DataByte2Incoming == 0x00 && DataByte3Incoming == 0x00 && DataByte4Incoming == 0x00)
        {
                Console.WriteLine("\nSendCommand(): STOP stream requested.");
        }


        try
        {
            //This function builds a five-byte message from the sensor/command byte and the four data bytes,
            //performs the CRC8 calculation on those five bytes, and assembles them into a 6-byte packet.
            //
            //The try block sends the command to the USB stick for transmission to the remote sensor and then
            //reads the four reply bytes, one at a time.
            //

            ReadCommandReturnIncoming = new byte[] { 0xEE, 0xEE, 0xEE, 0xEE };          //In case we exit the try() block with an exception.

            switch (CommandNumberIncoming)
            {
                case enumCommandNumber.Zero:
                    CommandNumberByte = 0; break;
                case enumCommandNumber.One:
                    CommandNumberByte = 1; break;
                case enumCommandNumber.Two:
                    CommandNumberByte = 2; break;
                case enumCommandNumber.Three:
                    CommandNumberByte = 3; break;
                case enumCommandNumber.Four:
                    CommandNumberByte = 4; break;
                case enumCommandNumber.Five:
                    CommandNumberByte = 5; break;
                case enumCommandNumber.Six:
                    CommandNumberByte = 6; break;
                case enumCommandNumber.Seven:
                    CommandNumberByte = 7; break;
                case enumCommandNumber.Eight:
                    CommandNumberByte = 8; break;
                case enumCommandNumber.Nine:
                    CommandNumberByte = 9; break;
                case enumCommandNumber.Ten:
                    CommandNumberByte = 10; break;
                case enumCommandNumber.Eleven:
                    CommandNumberByte = 11; break;
                case enumCommandNumber.Twelve:
                    CommandNumberByte = 12; break;
                case enumCommandNumber.Thirteen:
                    CommandNumberByte = 13; break;
                case enumCommandNumber.Fourteen:
                    CommandNumberByte = 14; break;
                case enumCommandNumber.Fifteen:
                    CommandNumberByte = 15; break;
            }

            switch (SensorNumberIncoming)
            {
                case enumSensorNumber.ZeroMeaningCoordinator:
                    SensorNumberByte = 0x0; break;
                case enumSensorNumber.One:
                    SensorNumberByte = 0x1; break;
                case enumSensorNumber.Two:
                    SensorNumberByte = 0x2; break;
                case enumSensorNumber.Three:
                    SensorNumberByte = 0x3; break;
                case enumSensorNumber.Four:
                    SensorNumberByte = 0x4; break;
                case enumSensorNumber.Five:
                    SensorNumberByte = 0x5; break;
                case enumSensorNumber.Six:
                    SensorNumberByte = 0x6; break;
            }

            // The sensor number goes in the high nibble and the command number in the low nibble.
            // For example, sensor 3 with command 8 gives 0x38. Sensor numbers run 0 to 6, so the
            // shift tops out at 0x60 and Convert.ToByte cannot overflow. The & 0x0F keeps the
            // command from spilling into the sensor bits.
            DataByte0 = Convert.ToByte((Convert.ToByte(SensorNumberByte << 4) | (Convert.ToByte(CommandNumberByte & 0x0F))));

            Cmsg = new byte[] { DataByte0, DataByte1Incoming, DataByte2Incoming, DataByte3Incoming, DataByte4Incoming };
            // The checksum covers only the five message bytes and is sent as the sixth byte of the
            // packet.
            Ccrc8 = HashCRC8(Cmsg, 5);

            // Clearing both buffers before writing means the four bytes read next belong to this
            // command's reply, not to leftover traffic.
            _serialPort.DiscardInBuffer();              //Flush the serial port input buffer.
            _serialPort.DiscardOutBuffer();             //Flush the serial port output buffer.

            // This only logs when debugging is on. For command 8 with data 0x00 0x21, the third
            // data byte holds the requested RF channel.
            if (bDEBUG_SC == true && CommandNumberIncoming == enumCommandNumber.Eight && DataByte1Incoming == 0x00 && DataByte2Incoming == 0x21)
            {
                Console.WriteLine("\nSendCommand(): Write: Change RF channel requested. Requested RF value (hex):");
                Console.WriteLine("     [0]= {0:X}", DataByte3Incoming);
            }

                //This is the command being sent to the coordinator, which will ultimately be transmitted to the sensor.
                _serialPort.Write(new byte[] { Cmsg[0], Cmsg[1], Cmsg[2], Cmsg[3], Cmsg[4], Ccrc8 }, iOffsetIncoming, 6);

                //Since each read() is blocking, each of the gotten bytes will have returned successfully prior to getting the next byte.
                //Thus, we can keep track of when each read is successful. If all four are successful, we exit with success.
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);
                // After each read, this counter is set to the number of bytes received so far. If
                // a later read throws, it shows how many reply bytes arrived before the failure.
                iNumberOfBytesRead = 1;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte2, 0, 1);
                iNumberOfBytesRead = 2;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte3, 0, 1);
                iNumberOfBytesRead = 3;
                iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte4, 0, 1);
                iNumberOfBytesRead = 4;

                // The reply is copied only after all four reads have returned. A caller never sees
                // a mix of reply bytes and marker bytes.
                ReadCommandReturnIncoming[0] = DummyReadArrayByte1[0];
                ReadCommandReturnIncoming[1] = DummyReadArrayByte2[0];
                ReadCommandReturnIncoming[2] = DummyReadArrayByte3[0];
                ReadCommandReturnIncoming[3] = DummyReadArrayByte4[0];

                    return true;


            }
            catch (TimeoutException)
            {
                // A read timeout gets its own 0xDD marker, so callers can tell "no reply in time"
                // apart from the 0xEE used for every other failure.
                ReadCommandReturnIncoming = new byte[] { 0xDD, 0xDD, 0xDD, 0xDD };          //Four-byte pattern of totally different bytes to know we got here.
                return false;                                                  //Failed, but no exception messages.
            }
            catch (Exception)
            {
                // Any other failure, such as a closed port, restores the same 0xEE marker that was
                // set before the try began.
                ReadCommandReturnIncoming = new byte[] { 0xEE, 0xEE, 0xEE, 0xEE };
                return false;
            }
    }   //Close bool SendCommand().
}
}
