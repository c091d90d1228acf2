/*
 * Replays recorded RTCM 3 data from a stream. A background thread reads the stream in 1024-byte
 * chunks and feeds them to a DifferentialCorrectionsParser, whose message and error callbacks
 * re-raise the public events on the thread pool. GPS observation messages can make the callback
 * wait, which paces the replay. One ManualResetEvent serves both that wait and Stop, so setting it
 * cuts a pending wait short and also ends the read loop. Expected use is Start, then optionally
 * Pause to toggle, then Stop or Dispose.
 */
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Rtcm3;
using System;
using System.IO;
using System.Threading;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;
namespace ZalriVia.GnssPositioning
{
    public sealed class Rtcm3Player : IDisposable, IRtcm3MessageParser
    {
        /// <summary>
        /// Created afresh each time the replay thread starts, so Runtime measures from the latest
        /// Start.
        /// </summary>
        private HighResolutionTimer connectTime;

        private DifferentialCorrectionsParser differentialCorrectionsParser;

        private bool disposed;

        /// <summary>
        /// Volatile because Pause writes it on the caller's thread while the replay thread reads it
        /// on every pass.
        /// </summary>
        private volatile bool pause;

        private BinaryReader reader;

        private volatile Thread readThread;

        private volatile ManualResetEvent wait = new ManualResetEvent(false);
        
        public Rtcm3Player(string fileName)
        {
            FileName = fileName;

            FileStream stream = null;
            try
            {
                stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch
            {
                if (stream != null) stream.Dispose();
                throw;
            }

            reader = new BinaryReader(stream);
            differentialCorrectionsParser = new DifferentialCorrectionsParser(null, DifferentialCorrectionsErrorReceivedCallback, Rtcm3MessageReceivedCallback, null) { EnableMessageParsing = true };
        }

        /// <summary>
        /// Takes an already open stream and leaves FileName empty. The stream must support Position
        /// and Length, because the read loop uses both.
        /// </summary>
        internal Rtcm3Player(Stream stream)
        {
            reader = new BinaryReader(stream);
            differentialCorrectionsParser = new DifferentialCorrectionsParser(null, DifferentialCorrectionsErrorReceivedCallback, Rtcm3MessageReceivedCallback, null) { EnableMessageParsing = true };
        }

        ~Rtcm3Player()
        {
            Dispose(false);
        }

        public event EventHandler<EventArgs> DifferentialCorrectionsErrorReceived;

        public event EventHandler<EventArgs> ReplayEnded;

        public event EventHandler<Rtcm3MessageReceivedEventArgs> Rtcm3MessageReceived;

        public event EventHandler<EventArgs> Rtcm3Restart;

        public string FileName { get; } = string.Empty;

        public bool RealTime { get; set; } = true;

        public TimeSpan Runtime => connectTime.ToTimeSpan;

        /// <summary>
        /// When set, reaching the end of the stream rewinds to the start instead of raising
        /// ReplayEnded, so the replay never ends on its own.
        /// </summary>
        internal bool Loop { get; set; } = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Start()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            readThread = new Thread(ReplayFileThread);
            readThread.Start();
            // Raised synchronously on the caller's thread, after the replay thread has been
            // started.
            Rtcm3Restart?.Invoke(this, new EventArgs());
        }

        public void Stop()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            if (readThread != null)
            {
                // Setting the event ends the loop at its next check and releases any pacing wait.
                // The thread gets two seconds to finish before it is aborted.
                wait.Set();
                if (!readThread.Join(2000))
                {
                    readThread.Abort();
                    readThread.Join();
                }
                readThread = null;
            }
        }

        public void Pause()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Toggles, so a second call resumes. While paused, the loop reads nothing but still
            // checks for Stop.
            pause = !pause;
        }

        private void DifferentialCorrectionsErrorReceivedCallback()
        {
            if (DifferentialCorrectionsErrorReceived == null) return;

            ThreadPool.QueueUserWorkItem(OnDifferentialCorrectionsErrorReceived);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;
            // The thread is stopped before the parser and reader are closed, so it cannot touch
            // them after they are disposed.
            Stop();
            differentialCorrectionsParser.Dispose();
            reader.Close();
            wait.Close();
            if (!disposing)
            {
                differentialCorrectionsParser = null;
                reader = null;
                wait = null;
            }
            disposed = true;
        }

        private void OnDifferentialCorrectionsErrorReceived(object state)
        {
            DifferentialCorrectionsErrorReceived?.Invoke(this, null);
        }

        private void OnReplayEnded(object state)
        {
            ReplayEnded?.Invoke(this, new EventArgs());
        }

        private void OnRtcm3MessageReceived(object state)
        {
            Rtcm3MessageReceived?.Invoke(this, state as Rtcm3MessageReceivedEventArgs);
        }

        private void ReplayEndedCallback()
        {
            if (ReplayEnded == null) return;

            ThreadPool.QueueUserWorkItem(OnReplayEnded);
        }

        private void ReplayFileThread()
        {
            try
            {
                connectTime = new HighResolutionTimer();
                wait.Reset();
                // Every Start replays from the beginning of the stream.
                reader.BaseStream.Position = 0L;
                while (true)
                {
                    if (!pause)
                    {
                        // Near the end, ReadBytes returns fewer than 1024 bytes and then an empty
                        // array rather than throwing.
                        differentialCorrectionsParser.Add(reader.ReadBytes(1024));
                    }
                    if (wait.WaitOne(0, false))
                    {
                        // Reset so that a later Start is not stopped straight away by this
                        // leftover signal.
                        wait.Reset();
                        break;
                    }
                    if (reader.BaseStream.Position == reader.BaseStream.Length)
                    {
                        if (!Loop)
                        {
                            ReplayEndedCallback();
                            break;
                        }
                        reader.BaseStream.Position = 0L;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        private void Rtcm3MessageReceivedCallback(IRtcm3Message message, ushort messageNumber)
        {
            // Each GPS RTK observables message or GPS MSM waits up to one second on the shared
            // event. Messages from other constellations pass at once, and with RealTime off
            // nothing waits.
            if (RealTime && ((message is Rtcm3GnssRtkObservables rtk && rtk.Constellation == GnssConstellation.Gps) || (message is Rtcm3MultipleSignalMessage msm && msm.Constellation == GnssConstellation.Gps)))
            {
                wait.WaitOne(1000, false);
            }
            if (Rtcm3MessageReceived == null) return;

            // Handlers run on pool threads, so a slow subscriber does not hold the replay back.
            // Queued items may run in parallel, so handlers can see messages out of order.
            ThreadPool.QueueUserWorkItem(OnRtcm3MessageReceived, new Rtcm3MessageReceivedEventArgs(message, messageNumber));
        }
    }
}
