/*
 * Turns the byte stream of a serial connection into TPS messages on a reader thread that the
 * constructor starts. ReadPortThread drains the port every 50 ms and passes each chunk to Parse.
 * Parse keeps leftover bytes in buffer, resynchronises on a known two-character message id, checks
 * length and checksum, and hands each decoded message of a known type to the messageReceived
 * callback on that thread. Parse also keeps a rolling bitrate estimate, shared with Bitrate under
 * AverageLock, and can copy frames to a .tps log, shared with the logging members under
 * LoggerLock. Dispose signals the thread through the wait event, then closes the port and the
 * event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using ZalriVia.GnssPositioning.Tps;
using ZalriVia.GnssPositioning.Gril;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
    internal sealed class TpsParser : IDisposable, IGnssDataParser
    {
        /// <summary>
        /// Minimum bytes Parse waits for before it reads a header: two id characters, three hex
        /// length digits and at least two more.
        /// </summary>
        private const byte TpsFrameSize = 7;
        private static readonly object AverageLock = new object();
        private readonly Action<ITpsMessage> messageReceived;
        private readonly ConnectionWrapper serialPort;
        /// <summary>
        /// Holds bytes carried over between reads until a whole frame has arrived; only the reader
        /// thread touches it.
        /// </summary>
        private readonly List<byte> buffer = new List<byte>();
        private readonly AutoResetEvent wait = new AutoResetEvent(false);
        /// <summary>
        /// Up to 10 per-window bit counts, averaged by Bitrate.
        /// </summary>
        private readonly Queue<int> averageWindow = new Queue<int>();
        private bool disposed;
        private volatile LogWriter logWriter;
        private volatile Thread readThread;
        /// <summary>
        /// Bytes consumed in the current window; only the reader thread touches it.
        /// </summary>
        private int averageCounter;
        private HighResolutionTimer averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
        private HighResolutionTimer start = new HighResolutionTimer();
        private static readonly object LoggerLock = new object();
        /// <summary>
        /// Maps the two ASCII characters at the start of a frame to its message type; any other
        /// pair leaves the type Unknown.
        /// </summary>
        private static readonly Dictionary<string, TpsMessage> SupportedTpsMessages = new Dictionary<string, TpsMessage>
            {
                { "ha", TpsMessage.AttitudeParameters },
                { "DP", TpsMessage.DilutionOfPrecision },
                { "MP", TpsMessage.MapProjection },
                { "NP", TpsMessage.NavigationPosition },
                { "PG", TpsMessage.GeodeticPosition },
                { "PS", TpsMessage.PositionStatistics }
            };
        /// <summary>
        /// Frame types whose checksum travels as two ASCII hex characters instead of one raw byte.
        /// </summary>
        private static readonly Collection<TpsMessage> SupportedTpsTextMessages = new Collection<TpsMessage>
            {
                TpsMessage.NavigationPosition,
                TpsMessage.MapProjection
            };
        private static TimeSpan averageWindowTimeSpan = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The thread starts at once, so messageReceived may be called before the constructor's
        /// caller continues, and always on the reader thread.
        /// </summary>
        public TpsParser(ConnectionWrapper connection, Action<ITpsMessage> messageReceived)
        {
            serialPort = connection;
            this.messageReceived = messageReceived;
            readThread = new Thread(ReadPortThread)
            {
                Name = GetType().Name + ".ReadPortThread",
                Priority = ThreadPriority.AboveNormal
            };
            readThread.Start();
        }

        ~TpsParser()
        {
            Dispose(false);
        }

        /// <summary>
        /// Integer mean of the stored windows, in bits per window of averageWindowTimeSpan; for
        /// example windows 800, 960 and 1000 give 2760 / 3 = 920.
        /// </summary>
        public int Bitrate
        {
            get
            {
                lock (AverageLock)
                {
                    if (averageWindow.Count == 0)
                    {
                        return 0;
                    }

                    var average = 0;
                    foreach (var i in averageWindow)
                    {
                        average += i;
                    }

                    return average / averageWindow.Count;
                }
            }
        }

        /// <summary>
        /// Time since EnableLogging last reset start, or zero while no log is open.
        /// </summary>
        public TimeSpan LoggingTime
        {
            get
            {
                lock (LoggerLock)
                {
                    if (logWriter != null)
                    {
                        return start.ToTimeSpan;
                    }

                    return TimeSpan.Zero;
                }
            }
        }

        /// <summary>
        /// Reads the volatile field once without LoggerLock; empty string when logging is off.
        /// </summary>
        public string FileName
        {
            get
            {
                if (logWriter == null)
                {
                    return string.Empty;
                }

                return logWriter.FileName;
            }
        }

        /// <summary>
        /// Disposes and clears the writer under LoggerLock; calling it while logging is off does
        /// nothing.
        /// </summary>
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
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Any open log is closed first, and the extension is forced to .tps. DisableLogging takes
        /// LoggerLock again, which works because Monitor locks are re-entrant on the same thread.
        /// </summary>
        public void EnableLogging(string fileName)
        {
            lock (LoggerLock)
            {
                DisableLogging();
                fileName = System.IO.Path.ChangeExtension(fileName, "tps");
                logWriter = new LogWriter(fileName, false);
            }

            // Restarts the clock that LoggingTime reports.
            start = new HighResolutionTimer();
        }
        
        /// <summary>
        /// Joins all fields but the last with commas and adds the last after '@', so {"a","b","c"}
        /// gives "a,b@c"; it expects at least two fields.
        /// </summary>
        internal static string GetMessage(string[] fields)
        {
            var ret = string.Empty;
            for (int i = 0; i < fields.Length - 1; i++)
            {
                ret += fields[i] + ",";
            }

            return ret.Substring(0, ret.Length - 1) + "@" + fields[fields.Length - 1];
        }

        /// <summary>
        /// Letters not listed map to ComputationMode.Unknown.
        /// </summary>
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
                default:
                    return ComputationMode.Unknown;
            }
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. Stop throws once disposed is set, so
        /// the flag is set only after Stop has run.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            DisableLogging();
            Stop();

            if (!disposing)
            {
                logWriter = null;
            }

            disposed = true;
        }

        /// <summary>
        /// Each pass of the loop tries to take one frame off the front of buffer. It returns when
        /// more bytes are needed, and drops a single leading byte when a header or checksum fails
        /// so the next pass can resynchronise.
        /// </summary>
        private void Parse(byte[] data)
        {
            buffer.AddRange(data);
            buffer.TrimExcess();

            while (buffer.Count >= TpsFrameSize)
            {
                var message = TpsMessage.Unknown;
                // Searches for the first known id and discards any bytes before it; if none is
                // found the buffer is left as is and the message stays Unknown.
                for (var index = 0; index < buffer.Count - 1; index++)
                {
                    var messageId = Encoding.ASCII.GetString(new byte[]
                        {buffer[index], buffer[index + 1]});

                    if (SupportedTpsMessages.ContainsKey(messageId))
                    {
                        message = SupportedTpsMessages[messageId];
                        if (index > 0)
                        {
                            buffer.RemoveRange(0, index);
                        }
                        break;
                    }
                }

                // Discarding bytes before the id can leave too few for a header.
                if (buffer.Count < TpsFrameSize)
                {
                    return;
                }

                int size = 0;
                try
                {
                    // Bytes 2 to 4 are a three-digit hex length, so "03A" gives size 58.
                    size = ushort.Parse(
                        Encoding.ASCII.GetString(new byte[] { buffer[2], buffer[3], buffer[4] }, 0, 3),
                        NumberStyles.HexNumber,
                        CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    buffer.RemoveAt(0);
                    continue;
                }

                var frame = new byte[0];

                byte checksum = 0;

                // Both layouts need size + 5 bytes before the checksum can be read.
                if (buffer.Count < size + 5)
                {
                    return;
                }

                var textFrame = SupportedTpsTextMessages.Contains(message);
                try
                {

                    if (textFrame)
                    {
                        // Text frame: the first size + 3 bytes, followed by two hex checksum
                        // characters; with size 58 the frame is 61 bytes and the checksum is at 61
                        // and 62.
                        frame = buffer.GetRange(0, size + 3).ToArray();
                        checksum = byte.Parse(
                            Encoding.ASCII.GetString(new byte[] { buffer[size + 3], buffer[size + 4] }, 0, 2),
                            NumberStyles.HexNumber,
                            CultureInfo.InvariantCulture);

                    }
                    else
                    {
                        // Binary frame: the first size + 4 bytes, followed by one raw checksum
                        // byte; with size 58 the frame is 62 bytes and the checksum is at 62.
                        frame = buffer.GetRange(0, size + 4).ToArray();
                        checksum = buffer[size + 4];
                    }
                }
                catch (FormatException)
                {
                    buffer.RemoveAt(0);
                    continue;
                }

                if (!SelvatroChecksum.Check(frame, checksum))
                {
                    buffer.RemoveAt(0);
                    continue;
                }

                // Sets how many bytes to remove: frame length plus 4 for text frames (65 for size
                // 58), frame length for binary ones (62).
                if (textFrame)
                {
                    size = frame.Length + 4;
                }
                else
                {
                    size = frame.Length;
                }

                // A text frame can need more bytes than the earlier check asked for; if so the
                // frame is rebuilt once more data arrives.
                if (buffer.Count < size)
                {
                    return;
                }

                buffer.RemoveRange(0, size);

                ITpsMessage tps = null;
                try
                {
                    switch (message)
                    {
                        case TpsMessage.AttitudeParameters:
                            tps = new TpsAttitudeParameters(frame);
                            break;
                        case TpsMessage.DilutionOfPrecision:
                            tps = new TpsDilutionOfPrecision(frame);
                            break;
                        case TpsMessage.GeodeticPosition:
                            tps = new TpsGeodeticPosition(frame);
                            break;
                        case TpsMessage.MapProjection:
                            tps = new TpsMapProjection(frame);
                            break;
                        case TpsMessage.NavigationPosition:
                            tps = new TpsNavigationPosition(frame);
                            break;
                        case TpsMessage.PositionStatistics:
                            tps = new TpsPositionStatistics(frame);
                            break;
                    }
                }
                catch (TpsException)
                {
                    // The frame is already removed, so a payload that its type rejects is skipped
                    // without being counted, logged or delivered.
                    continue;
                }

                // The window is only checked when a frame completes. On alarm the byte count
                // becomes bits and the queue keeps the last 10 windows. Leading empty windows are
                // not stored, so Bitrate stays 0 until data has flowed.
                if (averageWindowSize.Alarm)
                {
                    lock (AverageLock)
                    {
                        if (averageWindow.Count >= 10)
                        {
                            averageWindow.Dequeue();
                        }

                        if (averageCounter > 0 || averageWindow.Count > 0)
                        {
                            averageWindow.Enqueue(averageCounter * 8);
                        }
                    }

                    averageCounter = 0;
                    averageWindowSize = new HighResolutionTimer(averageWindowTimeSpan);
                }

                // Counted after any reset, so this frame belongs to the new window.
                averageCounter = averageCounter + size;

                lock (LoggerLock)
                {
                    if (logWriter != null)
                    {
                        logWriter.Write(frame);
                        // Binary frames are logged with their checksum byte and a line feed (byte
                        // 10); text frames are written without their checksum characters.
                        if (!textFrame)
                        {
                            logWriter.Write(
                                new[]
                                    {
                                        checksum
                                    });

                            logWriter.Write(
                                new byte[] { 10 });
                        }
                    }
                }

                // Frames with no known id are still checked, counted and logged, but never
                // delivered.
                if (message != TpsMessage.Unknown)
                    messageReceived(tps);
            }
        }

        /// <summary>
        /// Runs until Stop sets the wait event or aborts the thread.
        /// </summary>
        private void ReadPortThread()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (!serialPort.IsOpen)
                        {
                            // Opening the port drops any input already waiting, so parsing starts
                            // on fresh data.
                            serialPort.Open();
                            serialPort.DiscardInBuffer();
                        }

                        var bytesToRead = serialPort.BytesToRead;
                        // Reads until the port reports nothing left, so one wake-up can parse
                        // several chunks.
                        while (bytesToRead > 0)
                        {
                            var buffer = new byte[serialPort.BytesToRead];
                            serialPort.Read(out buffer, 0, buffer.Length);
                            Parse(buffer);
                            bytesToRead = serialPort.BytesToRead;
                        }

                        // Besides pacing polls at 50 ms, the wait ends the thread as soon as Stop
                        // signals.
                        if (wait.WaitOne(50, false))
                        {
                            return;
                        }

                        continue;
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (NullReferenceException)
                    {
                    }

                    // After a connection error the loop pauses 500 ms before reopening, still
                    // exiting if signalled.
                    if (wait.WaitOne(500, false))
                    {
                        break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Asks the thread to finish and gives it 2 s before aborting it; the abort is absorbed by
        /// ReadPortThread's ThreadAbortException handler.
        /// </summary>
        private void Stop()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            if (readThread != null)
            {
                wait.Set();
                if (!readThread.Join(2000))
                {
                    readThread.Abort();
                    readThread.Join();
                }

                readThread = null;
                // An InvalidOperationException on close is ignored so the rest of shutdown still
                // runs.
                if (serialPort != null)
                {
                    try
                    {
                        serialPort.Close();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            // Closed last because the reader thread waits on this event until it has ended.
            wait.Close();
        }
    }
}
