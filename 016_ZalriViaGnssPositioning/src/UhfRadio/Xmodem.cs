/*
 * Sends a file over a serial port with the XMODEM checksum protocol. SendFile first waits for the
 * receiver's NAK, then reads the file in 128-byte blocks. Each block is wrapped as SOH, block
 * number, its complement, the data and a one-byte sum from AddChecksum.Calculate, and handed to
 * PacketSend, which resends on NAK. EndOfTransmission closes the transfer with EOT. Every wait is
 * polled in 20 ms steps; a missing reply throws TimeoutException, while a refusal returns false.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ZalriVia.GnssPositioning.UhfRadio
{
    internal static class Xmodem
    {
        private const byte SOH = 0x01;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private const byte CAN = 0x18;
        private const byte SUB = 0x1A;

        internal static bool SendFile(string fileName, SerialPort serialPort, System.Action<float> progressUpdateCallback)
        {
            if (!WaitForDevice(serialPort))
            {
                return false;
            }

            if (progressUpdateCallback != null)
            {
                progressUpdateCallback(0);
            }

            using (StreamReader streamReader = new StreamReader(fileName))
            {
                using (BinaryReader binaryReader = new BinaryReader(streamReader.BaseStream))
                {
                    // reset the progress
                    byte progress = 0;
                    // Block numbers start at 1 and wrap from 255 to 0 through byte overflow.
                    byte i = 1;

                    // repeat until the end of the file
                    while (binaryReader.BaseStream.Position < binaryReader.BaseStream.Length)
                    {
                        // read the file in 128 byte packets
                        byte[] inBuffer = binaryReader.ReadBytes(128);

                        // pad the last packet to 128 bytes
                        if (inBuffer.Length < 128)
                        {
                            // The final block is filled up with SUB bytes; for example, a
                            // 1000-byte file ends with 104 data bytes and 24 SUB bytes.
                            int dataLength = inBuffer.Length;
                            System.Array.Resize(ref inBuffer, 128);
                            for (int k = dataLength; k < 128; k++)
                            {
                                inBuffer[k] = SUB;
                            }
                        }

                        // calculate the checksum
                        byte sum = AddChecksum.Calculate(inBuffer);

                        // create out buffer
                        List<byte> outBuffer = new List<byte>();
                        outBuffer.Add(SOH); // start the packet with an SOH
                        outBuffer.Add(i); // add the packet number
                        // The bitwise complement of the block number; for example, block 1 gives
                        // 254.
                        outBuffer.Add((byte)~i); // add the packet number checksum
                        outBuffer.AddRange(inBuffer); // add the data
                        outBuffer.Add(sum); // add the data checksum

                        // send the data packet
                        if (!PacketSend(serialPort, outBuffer.ToArray()))
                        {
                            return false;
                        }

                        // calculate the send progress
                        float fileProgress = (float)streamReader.BaseStream.Position / streamReader.BaseStream.Length;

                        // if the progress has changed over 1% update the progress bar
                        // update the progress
                        if (progress != (byte)(100 * fileProgress))
                        {
                            if (progressUpdateCallback != null)
                            {
                                progressUpdateCallback(fileProgress);
                            }

                            progress = (byte)(100 * fileProgress);
                        }

                        i++;
                    }
                }
            }

            // end of file transmission
            return EndOfTransmission(serialPort);
        }

        /// <summary>
        /// Sends EOT and waits up to 500 × 20 ms, about 10 s. The first byte received decides the
        /// result, true only for ACK, and no reply at all throws.
        /// </summary>
        private static bool EndOfTransmission(SerialPort serialPort)
        {
            // transmit the end of transmission code
            serialPort.Write(new byte[] { EOT }, 0, 1);

            // wait for the reply
            for (ushort i = 0; i < 500; i++)
            {
                Thread.Sleep(20);

                if (serialPort.BytesToRead > 0)
                {
                    return serialPort.ReadByte() == ACK ? true : false;
                }
            }

            throw new System.TimeoutException("No XMODEM response.");
        }

        /// <summary>
        /// Makes up to ten sends, each waiting up to 250 × 20 ms, about 5 s, for a reply. Only the
        /// first received byte is examined.
        /// </summary>
        private static bool PacketSend(SerialPort serialPort, byte[] packet)
        {
            // repeat until the packet sends up to ten times;
            for (byte i = 0; i < 10; i++)
            {
                // send the packet
                serialPort.Write(packet, 0, packet.Length);

                bool timeout = true;

                // wait up to 5 seconds for a confirmation
                for (byte j = 0; j < 250; j++)
                {
                    Thread.Sleep(20);

                    if (serialPort.BytesToRead > 0)
                    {
                        byte[] receiveBuffer = new byte[serialPort.BytesToRead];
                        serialPort.Read(receiveBuffer, 0, receiveBuffer.Length);

                        switch (receiveBuffer[0])
                        {
                            case ACK:
                            {
                                return true;
                            }

                            case NAK:
                            {
                                // try again
                                j = 255;
                                break;
                            }

                            case CAN:
                            {
                                // CAN, or any other unexpected byte, ends the transfer with false.
                                return false;
                            }

                            default:
                            {
                                return false;
                            }
                        }
                    }

                    if (j == 255)
                    {
                        timeout = false;
                        break;
                    }
                }

                if (timeout)
                {
                    // A send with no reply at all throws at once rather than counting as a retry.
                    throw new System.TimeoutException("No XMODEM response.");
                }
            }

            // Reached only after ten NAKs.
            return false;
        }

        /// <summary>
        /// Polls for up to about 10 s. The device is ready when the last byte of any chunk read is
        /// NAK, and other bytes are discarded.
        /// </summary>
        private static bool WaitForDevice(SerialPort serialPort)
        {
            for (ushort i = 0; i < 500; i++)
            {
                Thread.Sleep(20);

                if (serialPort.BytesToRead > 0)
                {
                    byte[] buffer = new byte[serialPort.BytesToRead];
                    serialPort.Read(buffer, 0, buffer.Length);

                    if (buffer[buffer.Length - 1] == NAK)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
