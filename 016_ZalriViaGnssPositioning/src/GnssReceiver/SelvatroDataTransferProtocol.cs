/*
 * Sends a file over a serial port as a series of equal-size frames, each of which the receiver
 * must acknowledge. SendFile first polls for up to ten seconds until the receiver sends 0x15. It
 * then reads the file in blockSize chunks, wraps each chunk in a frame with a running CRC and
 * waits for 0x06 before moving on. Up to ten 0x15 replies per frame trigger resends. Any other
 * reply, the initial timeout or one of the listed serial or file exceptions ends the transfer with
 * false, and an optional callback is told the fraction sent whenever the whole percentage changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
    internal static class SelvatroDataTransferProtocol
    {
        internal static bool SendFile(string fileName, ushort blockSize, SerialPort serialPort, SelvatroDataTransferProtocolSendFileProgressUpdateCallbackDelegate progressUpdateCallback)
        {
            TimeSpan commandTimeout = TimeSpan.FromSeconds(10.0);
            HighResolutionTimer commonTimer;
            bool result;

            try
            {
                // The ten-second timer only limits the wait for the first 0x15; once the file is
                // open, frame replies are bounded only by the port's ReadTimeout, whose
                // TimeoutException is caught below.
                commonTimer = new HighResolutionTimer(commandTimeout);

                while (true)
                {
                    Thread.Sleep(10);

                    if (commonTimer.Alarm)
                    {
                        result = false;
                        break;
                    }

                    if (serialPort.BytesToRead > 0)
                    {
                        // Bytes other than 0x15 are consumed and ignored while waiting.
                        if ((byte)serialPort.ReadByte() == 0x15)
                        {
                            // FileShare.None keeps other readers and writers out of the file for
                            // the whole transfer.
                            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                                {
                                    byte[] frameData = null;
                                    ushort frameNumber = 0x00;
                                    byte progressPrevious = 0x00;
                                    // The CRC is chained: each frame's CRC is computed with the
                                    // previous frame's value passed in, starting from zero.
                                    ushort crc16 = 0x00;

                                    while (binaryReader.BaseStream.Position != binaryReader.BaseStream.Length)
                                    {
                                        frameData = binaryReader.ReadBytes(blockSize);
                                        List<byte> frameList = new List<byte>();

                                        // Full blocks go out as 0x02 plus the frame number; a
                                        // shorter last block goes out as 0x04 plus its length,
                                        // zero-padded to blockSize. Both values are two bytes in
                                        // BitConverter's machine order. Example: blockSize 128 and
                                        // a 300-byte file give frames 0 and 1 as 0x02, then a 0x04
                                        // frame with length 44 and 84 padding bytes. If the length
                                        // is a multiple of blockSize, only 0x02 frames are sent,
                                        // and an empty file sends nothing and returns true.
                                        if (frameData.Length == blockSize)
                                        {
                                            frameList.Add(0x02);
                                            frameList.AddRange(BitConverter.GetBytes(frameNumber));
                                            frameList.AddRange(frameData);
                                        }
                                        else
                                        {
                                            frameList.Add(0x04);
                                            frameList.AddRange(BitConverter.GetBytes((short)(frameData.Length)));
                                            frameList.AddRange(frameData);
                                            frameList.AddRange(new byte[blockSize - frameData.Length]);
                                        }

                                        crc16 = Crc16Ccitt.Calculate(crc16, frameList.ToArray());
                                        frameList.AddRange(BitConverter.GetBytes(crc16));
                                        frameList.Add(0x03);

                                        // A frame is written at most eleven times: ten 0x15
                                        // replies raise count to 10, and the next reply that is
                                        // not 0x06 returns false.
                                        int count = 0;

                                        while (true)
                                        {
                                            serialPort.Write(frameList.ToArray(), 0, frameList.Count);

                                            byte command = (byte)serialPort.ReadByte();

                                            if (command == 0x06)
                                            {
                                                break;
                                            }
                                            else if (count == 10)
                                            {
                                                return false;
                                            }
                                            else if (command == 0x15)
                                            {
                                                count++;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }

                                        if (progressUpdateCallback != null)
                                        {
                                            // Progress is the fraction of the file read so far;
                                            // 512 of 2048 bytes gives 0.25. It is reported only
                                            // when its whole percent (25) differs from the last
                                            // one, so values under 1% at the start are not
                                            // reported.
                                            float progress = (float)binaryReader.BaseStream.Position / binaryReader.BaseStream.Length;

                                            if (progressPrevious != (byte)(100.0f * progress))
                                            {
                                                progressUpdateCallback(progress);
                                            }

                                            progressPrevious = (byte)(100.0f * progress);
                                        }

                                        // frameNumber wraps to 0 after 65535 frames.
                                        frameNumber++;
                                    }
                                }

                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception) when (exception is InvalidOperationException || exception is IOException || exception is TimeoutException || exception is UnauthorizedAccessException)
            {
                result = false;
            }

            return result;
        }
    }
}
