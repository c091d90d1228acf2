namespace ZalriVia.GnssPositioning.UhfRadio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;

    /// <summary>
    /// Sends a file as XModem with 128-byte blocks and an 8-bit additive checksum.
    /// </summary>
    internal static class XModem
    {
        #region Fields

        private const byte SOH = 0x01;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private const byte CAN = 0x18;

        #endregion Fields

        #region Methods

        #region Internal

        /// <summary>
        /// Returns false if the receiver never asks for data, if a packet is refused or cancelled,
        /// or if the final EOT is not answered with ACK; throws TimeoutException when a packet or
        /// the EOT gets no reply at all.
        /// </summary>
        internal static bool SendFile(string fileName, SerialPort serialPort, Action<float> progressUpdateCallback)
        {
            // The receiver starts the transfer by sending NAK; nothing is written until that
            // arrives.
            if (!WaitForDevice(serialPort))
            {
                return false;
            }

            // Notify that Upload process has just started.
            if (progressUpdateCallback != null)
            {
                progressUpdateCallback.Invoke(0f);
            }

            // Open file to send.
            using (var inStream = new StreamReader(fileName))
            {
                using (var reader = new BinaryReader(inStream.BaseStream))
                {
                    byte percent = 0;
                    // The block number starts at 1 and wraps from 255 to 0 through byte overflow,
                    // as the receiver expects.
                    byte packetIndex = 1;
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        // The last block may hold fewer than 128 bytes; it is padded to 128 bytes
                        // with 0x1A (SUB).
                        byte[] block = reader.ReadBytes(128);
                        if (block.Length < 128)
                        {
                            int read = block.Length;
                            Array.Resize(ref block, 128);
                            for (int i = read; i < block.Length; ++i)
                            {
                                block[i] = 0x1A;
                            }
                        }
                        byte checksum = AddChecksum.Calculate(block);

                        // Create packet.
                        var packet = new List<byte>();
                        packet.Add(SOH); // Notify of start of message.
                        packet.Add(packetIndex); // Packet index.
                        // The receiver checks the block number against this complement, for
                        // example block 1 is followed by 0xFE.
                        packet.Add((byte)~packetIndex); // Inverted packet index.
                        packet.AddRange(block); // Payload.
                        packet.Add(checksum); // Checksum to validate integrity of packet.

                        if (!PacketSend(serialPort, packet.ToArray()))
                        {
                            // Send aborted.
                            return false;
                        }

                        // Progress reporting.
                        var progress = inStream.BaseStream.Position / (float)inStream.BaseStream.Length;

                        // The callback fires only when the whole percentage changes, e.g. at most
                        // about 100 calls for a large file; 1.0 is reported once the last block
                        // has been read.
                        if (percent != (byte)(100 * progress))
                        {
                            if (progressUpdateCallback != null)
                            {
                                progressUpdateCallback.Invoke(progress);
                            }
                            percent = (byte)(100 * progress);
                        }
                        ++packetIndex;
                    }
                }
            }

            // Notify that transmission is done.
            return EndOfTransmission(serialPort);
        }

        #endregion Internal

        #region Private

        /// <summary>
        /// Waits up to 500 × 20 ms, about 10 s, for a single reply byte; any byte other than ACK
        /// gives false.
        /// </summary>
        private static bool EndOfTransmission(SerialPort serialPort)
        {
            // Notify Gps module that data transfer is done.
            serialPort.Write(new byte[] { EOT }, 0, 1);

            // Wait for reply.
            const ushort TRY_MAX_COUNT = 500;
            for (ushort tryCount = 0; tryCount < TRY_MAX_COUNT; ++tryCount)
            {
                const int SLEEP_MS = 20;
                Thread.Sleep(SLEEP_MS);

                if (serialPort.BytesToRead > 0)
                {
                    // Check incoming byte.
                    byte reply = (byte)serialPort.ReadByte();
                    return (reply == ACK);
                }
            }

            throw new TimeoutException("No XModem response.");
        }

        /// <summary>
        /// Each NAK resends the same packet, up to 10 times, then false is returned. Only the first
        /// received byte is checked, so ACK, NAK or CAN must lead the buffer.
        /// </summary>
        private static bool PacketSend(SerialPort serialPort, byte[] packet)
        {
            // Try up to 10 times.
            const byte ATTEMPTS_MAX = 10;
            for (byte attempts = 0; attempts < ATTEMPTS_MAX; ++attempts)
            {
                // Write whole package to serial port.
                serialPort.Write(packet, 0, packet.Length);

                bool timedout = false;
                const byte TRY_MAX_COUNT = 250;
                // Waits up to 250 × 20 ms, about 5 s, per attempt.
                for (byte tryCount = 0; tryCount < TRY_MAX_COUNT; ++tryCount)
                {
                    const int SLEEP_MS = 20;
                    Thread.Sleep(SLEEP_MS);

                    // Expect device to send a reply read from the command queue.
                    if (serialPort.BytesToRead > 0)
                    {
                        // Read bytes from device.
                        byte[] receiveBuf = new byte[serialPort.BytesToRead];
                        serialPort.Read(receiveBuf, 0, receiveBuf.Length);

                        switch (receiveBuf[0])
                        {
                            case ACK: // Saving done.
                                return true;

                            case NAK: // Device not ready.
                                // Setting the counter to the limit leaves the wait loop early so
                                // the packet is resent.
                                tryCount = TRY_MAX_COUNT;
                                break;

                            case CAN: // Send aborted.
                            default:
                                return false;
                        }
                    }

                    // Only the last wait step without a reply sets timedout; after a NAK the
                    // counter is past this value, so the loop ends and the packet is resent.
                    if (tryCount == TRY_MAX_COUNT - 1)
                    {
                        timedout = true;
                        break;
                    }
                }

                if (timedout)
                {
                    throw new TimeoutException("No XModem response.");
                }
            }

            return false;
        }

        /// <summary>
        /// Waits up to 500 × 20 ms, about 10 s; only the last byte read counts, so earlier noise in
        /// the buffer is ignored.
        /// </summary>
        private static bool WaitForDevice(SerialPort serialPort)
        {
            // Now wait for the UHF radio to send request to receive data and respond to it.
            const ushort DEVICE_REQUEST_RETRIES = 500;
            for (ushort tryCount = 0; tryCount < DEVICE_REQUEST_RETRIES; ++tryCount)
            {
                const int SLEEP_MS = 20;
                Thread.Sleep(SLEEP_MS);

                if (serialPort.BytesToRead > 0)
                {
                    // Read the entire buffer.
                    byte[] receiveBuf = new byte[serialPort.BytesToRead];
                    serialPort.Read(receiveBuf, 0, receiveBuf.Length);

                    // Device requests the file.
                    if (receiveBuf[receiveBuf.Length - 1] == NAK)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion Private

        #endregion Methods
    }
}
