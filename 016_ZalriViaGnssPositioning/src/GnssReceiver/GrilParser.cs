/*
 * Turns raw serial bytes into decoded receiver messages on a background thread that the
 * constructor starts at once. That thread opens the port when needed, reads whatever bytes are
 * waiting and hands each chunk to Parse. Parse can write the chunk to an optional log file, adds
 * it to a rolling buffer and cuts out checksummed frames. Each good frame is turned into a message
 * object that goes to the callback, and its length is added to a per-second count read through
 * Bitrate. Dispose stops the thread and closes the port, and it also ends logging.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;

using ZalriVia.GnssPositioning.Gril;
using ZalriVia.GnssPositioning.Nmea;

#pragma warning disable 1591    // Missing XML comment for publicly visible type or member

namespace ZalriVia.GnssPositioning.GnssReceiver
{
    /// <summary>
    /// Message kinds, keyed by the two ASCII ID characters that open a frame.
    /// </summary>
    enum GrilMessage
    {
        NavigationPosition,
        MapProjection,

        Unknown
    }

    internal sealed class GrilParser : IDisposable, IGnssDataParser
    {
        /// <summary>
        /// The smallest buffer worth scanning: two ID bytes, three length digits and two checksum
        /// digits.
        /// </summary>
        private const byte GrilFrameSize = 7;

        /// <summary>
        /// Both locks are static, so every instance of the parser shares them.
        /// </summary>
        private static readonly object AverageLock = new object();
        private static readonly object LoggerLock = new object();
        private static TimeSpan averageWindowTimeSpan = TimeSpan.FromSeconds(1);

        private volatile Action<IGrilMessage> blockReceived = null;
        /// <summary>
        /// Used only by Parse on the read thread, which is why it is never locked.
        /// </summary>
        private List<byte> buffer = new List<byte>();
        private bool disposed = false;
        private volatile LogWriter logWriter = null;
        private volatile Thread readThread = null;
        private volatile bool readThreadRun = true;
        private volatile SerialPort serialPort = null;
        /// <summary>
        /// Holds one bit count per finished one-second window, and no more than the last 10 of
        /// them.
        /// </summary>
        private volatile Queue<int> averageWindow = new Queue<int>();
        /// <summary>
        /// Bytes counted in the current window; this is the sum of the length fields, not of the
        /// whole frames.
        /// </summary>
        private int averageCounter = 0;
        private HighResolutionTimer averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
        private HighResolutionTimer start = new HighResolutionTimer();
        private Dictionary<string, GrilMessage> supportedGrilMessages = new Dictionary<string, GrilMessage>
        {
            { "NP", GrilMessage.NavigationPosition },
            { "MP", GrilMessage.MapProjection }
        };
        /// <summary>
        /// Kinds whose frames are followed by a CR LF pair that Parse removes.
        /// </summary>
        private System.Collections.ObjectModel.Collection<GrilMessage> supportedGrilTextMessages =
            new System.Collections.ObjectModel.Collection<GrilMessage>
            {
                GrilMessage.NavigationPosition,
                GrilMessage.MapProjection
            };

        /// <summary>
        /// Reading begins as soon as the object exists; the callback runs on the read thread, not
        /// on the caller's thread.
        /// </summary>
        public GrilParser(SerialPort serialPort, Action<IGrilMessage> blockReceived)
        {
            this.serialPort = serialPort;
            this.blockReceived = blockReceived;
            this.readThread = new Thread(ReadPortThread);
            this.readThread.Name = GetType().Name + ".ReadPortThread";
            this.readThread.Priority = ThreadPriority.AboveNormal;
            this.readThread.Start();
        }

        ~GrilParser()
        {
            Dispose(false);
        }

        public int Bitrate
        {
            get
            {
                lock (AverageLock)
                {
                    if (this.averageWindow.Count == 0)
                        return 0;

                    int average = 0;
                    foreach (int value in this.averageWindow)
                    {
                        average += value;
                    }
                    // Integer division drops the remainder; for example, windows of 800, 960 and
                    // 650 bits give 2410 / 3 = 803.
                    average /= this.averageWindow.Count;
                    return average;
                }
            }
        }

        public TimeSpan LoggingTime
        {
            get
            {
                lock (LoggerLock)
                {
                    // Elapsed time since the timer was reset by the last EnableLogging call.
                    if (logWriter != null)
                        return start.ToTimeSpan;
                    else
                        return new TimeSpan();
                }
            }
        }

        public string FileName
        {
            get
            {
                if (logWriter == null)
                    return string.Empty;

                return this.logWriter.FileName;
            }
        }

        public void DisableLogging()
        {
            lock (LoggerLock)
            {
                if (logWriter != null)
                {
                    logWriter.Dispose();
                    logWriter = null;
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void EnableLogging(string fileName)
        {
            lock (LoggerLock)
            {
                // Monitor locks can be taken again by the same thread, so this nested call does
                // not deadlock; any log that is already open is closed first.
                DisableLogging();
                fileName = System.IO.Path.ChangeExtension(fileName, "Gril");
                logWriter = new LogWriter(fileName, false);
            }
            // Reset after a new log opens, so LoggingTime counts from this point.
            start = new HighResolutionTimer();
        }

        /// <summary>
        /// Joins all fields but the last with commas and puts the last one after '@', so
        /// {"a","b","c"} gives "a,b@c"; it expects at least two fields.
        /// </summary>
        internal static string Sentence(string[] fields)
        {
            string message = string.Empty;
            for (int i = 0; i < fields.Length - 1; i++)
                message += fields[i] + ",";

            return message.Substring(0, message.Length - 1) + '@' + fields[fields.Length - 1];
        }

        internal static ComputationMode Computation(char mode)
        {
            switch (mode)
            {
                case 'A':
                    return ComputationMode.Autonomous;

                case 'D':
                    return ComputationMode.CodeDifferential;

                case 'C':
                    return ComputationMode.RealTimeKinematicCode;

                case 'F':
                    return ComputationMode.RealTimeKinematicFloat;

                case 'R':
                    return ComputationMode.RealTimeKinematicFix;

                case 'T':
                    return ComputationMode.VariableRealTimeKinematicFloat;

                case 'G':
                    return ComputationMode.VariableRealTimeKinematicFix;

                case 'S':
                    return ComputationMode.OmniStarHP;

                case 'P':
                    return ComputationMode.EnteredPosition;

                // These three letters, and any letter not listed, map to Unknown.
                case 'B':
                case 'E':
                case 'Q':
                default:
                    return ComputationMode.Unknown;
            }
        }

        private void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            // Logging is closed before the thread is stopped; Stop throws only once disposed is
            // set, and that happens after this.
            DisableLogging();
            Stop();

            if (!disposing)
            {
                logWriter = null;
            }

            this.disposed = true;
        }

        private void Parse(byte[] data)
        {
            // The raw chunk is logged before framing, so the file holds the bytes exactly as they
            // came, garbage included.
            lock (LoggerLock)
            {
                if (logWriter != null)
                    logWriter.Write(data);
            }

            this.buffer.AddRange(data);
            this.buffer.TrimExcess();     // Force capacity shrinking.

            while (this.buffer.Count >= GrilFrameSize)
            {
                #region Block framing.

                int startGrilPosition = -1;     // first message id character
                int index = 0;

                // Looks for the first pair of adjacent bytes that spells a known ID; anything
                // before it is discarded below.
                for (; index < this.buffer.Count - 1; index++)
                {
                    byte[] twoBytes = new byte[] { this.buffer[index], this.buffer[index + 1] };
                    if (this.supportedGrilMessages.ContainsKey(System.Text.Encoding.ASCII.GetString(twoBytes, 0, 2)))
                    {
                        startGrilPosition = index;
                        break;
                    }
                }

                // With no ID in the buffer, nothing is removed, and the bytes wait for more data.
                if (startGrilPosition < 0)
                {
                    return;
                }

                // Removes all bytes before start.
                this.buffer.RemoveRange(0, startGrilPosition);

                // Wait for the rest of the frame header.
                if (this.buffer.Count < GrilFrameSize)
                {
                    return;
                }

                //3-char Length of message to follow (ascii hex), not including chksum.
                ushort countCharInMessage = 0;
                try
                {
                    // The three hex digits at offsets 2 to 4 give N, at most 0xFFF = 4095; if they
                    // are not hex, N stays 0.
                    countCharInMessage = ushort.Parse(System.Text.Encoding.ASCII.GetString(new byte[] { this.buffer[2], this.buffer[3], this.buffer[4] }, 0, 3), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                // Is buffer length sufficient to check CRC? If not then wait.
                if (countCharInMessage + 5 > this.buffer.Count)
                {
                    // A frame takes N + 5 bytes; for example, "NP00A…" gives N = 10, so 15 bytes
                    // are needed.
                    return;
                }

                // from id to last message byte
                byte[] byteToCalculateCheckSum = this.buffer.GetRange(0, countCharInMessage + 3).ToArray();
                
                // The checksum covers bytes 0 to N+2, and its two hex digits sit at N+3 and N+4;
                // with N = 10 that is bytes 0 to 12, then 13 and 14.
                byte checksum = 0;
                try
                {
                    checksum = byte.Parse(System.Text.Encoding.ASCII.GetString(new byte[] { this.buffer[countCharInMessage + 3], this.buffer[countCharInMessage + 4] }, 0, 2), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    // Bad message, checksum is not hex.
                    this.buffer.RemoveAt(0);
                    // Dropping a single byte makes the next pass search for an ID from the
                    // following byte, so the stream falls back into step with the frames.
                    continue;
                }

                if (!SelvatroChecksum.Check(byteToCalculateCheckSum, checksum))
                {
                    // Bad message, incorrect checksum.
                    this.buffer.RemoveAt(0);
                    continue;
                }

                // Correct message, get the data
                // Removes message bytes.
                byte[] messageBytes = this.buffer.GetRange(0, countCharInMessage + 5).ToArray();
                // The whole frame, ID through checksum, is removed only once it has passed the
                // checksum.
                this.buffer.RemoveRange(0, countCharInMessage + 5);

                
                // This lookup cannot fail, because the scan above matched these same two bytes.
                GrilMessage grilMessageType = this.supportedGrilMessages[System.Text.Encoding.ASCII.GetString(new byte[] { messageBytes[0], messageBytes[1] }, 0, 2)];    
                // If the CR LF has not arrived yet, it stays in the buffer, and the next scan
                // drops it as bytes before an ID.
                if (this.supportedGrilTextMessages.Contains(grilMessageType) && this.buffer.Count >= 2)
                {
                    // Removes new line characters 0x0D 0x0A from buffer.
                    this.buffer.RemoveRange(0, 2);
                }

                #endregion

                #region Instantiate decoder and parse rest of the message

                IGrilMessage message = null;

                try
                {
                    switch (grilMessageType)
                    {
                        case GrilMessage.NavigationPosition:
                            message = new GrilNavigationPosition(messageBytes);
                            break;

                        case GrilMessage.MapProjection:
                            message = new GrilMapProjection(messageBytes);
                            break;
                    }
                }
                catch (NmeaException)
                {
                    // A frame that its decoder rejects is already out of the buffer, so it is
                    // skipped and does not count toward the bitrate.
                    continue;
                }

                #endregion

                #region Bitrate calculation

                // Reset counting window.
                if (this.averageWindowSize.Alarm)
                {
                    lock (AverageLock)
                    {
                        // Dropping the oldest entry first keeps the queue at 10 entries.
                        if (this.averageWindow.Count >= 10)     // Last 10 seconds.
                            this.averageWindow.Dequeue();

                        // Until some data has been counted, empty windows are not queued, so
                        // leading idle seconds do not pull the average down.
                        if (this.averageCounter > 0 || this.averageWindow.Count > 0)
                        {
                            // Convert bytes to bits (1 byte = 8 bits).
                            this.averageWindow.Enqueue(this.averageCounter * 8);
                        }
                    }
                    this.averageCounter = 0;
                    // A fresh one-second timer starts the next window.
                    this.averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
                }
                // This is added after the alarm check, so a message that arrives just as a window
                // closes counts toward the new window.
                this.averageCounter += countCharInMessage;

                #endregion

                #region Event invocation

                if (grilMessageType != GrilMessage.Unknown)
                {
                    // The callback runs on the read thread, inside Parse, so a slow handler holds
                    // up reading from the port.
                    this.blockReceived.Invoke(message);
                }

                #endregion
            }
        }

        // This thread is created in constructor.
        private void ReadPortThread()
        {
            try
            {
                while (this.readThreadRun)
                {
                    try
                    {
                        // The port is opened lazily here, and again after any error below, so a
                        // missing or busy port is retried rather than fatal.
                        if (!this.serialPort.IsOpen)
                        {
                            this.serialPort.Open();
                            // Bytes received before this open are thrown away, so parsing starts
                            // from fresh data.
                            this.serialPort.DiscardInBuffer();
                        }

                        while (this.serialPort.BytesToRead > 0)
                        {
                            // The array is sized to what is waiting now; bytes that arrive during
                            // the read are picked up by the next loop pass.
                            byte[] buffer = new byte[this.serialPort.BytesToRead];
                            this.serialPort.Read(buffer, 0, buffer.Length);
                            Parse(buffer);
                        }

                        // A 50 ms pause between polls keeps the thread from spinning while the
                        // port is idle.
                        Thread.Sleep(50);
                        continue;
                    }
                    catch (System.IO.IOException) { }
                    catch (UnauthorizedAccessException) { }
                    catch (InvalidOperationException) { }
                    catch (System.NullReferenceException) { }

                    // This point is reached only after one of the caught errors; it waits 500 ms
                    // before trying the port again.
                    Thread.Sleep(500);
                }
            }
            catch (ThreadAbortException) { }
        }

        private void Stop()
        {
            if (this.disposed)
                throw new ObjectDisposedException(GetType().FullName);

            // Stop thread.
            if (this.readThread != null)
            {
                // The loop checks this flag once per pass, so the thread normally ends within one
                // sleep period.
                this.readThreadRun = false;
                // Wait for "natural" death first.
                if (!this.readThread.Join(2000))
                {
                    // Thread is locked, hard abort.
                    this.readThread.Abort();
                    // Wait again for "surgical" death.
                    this.readThread.Join();
                }
                // The port is closed only after the reader has stopped, so Close does not race
                // with Read.
                this.readThread = null;
                if (this.serialPort != null)
                {
                    try
                    {
                        this.serialPort.Close();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }
    }
}
