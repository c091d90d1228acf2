/*
 * Replays one or more SBF recordings. A background thread opens each named file in turn and hands
 * the stream to a GnssReceiver.SbfParser, along with callbacks for decoded blocks and for the end
 * of the replay. The block callback can wait to pace the replay, then re-raises SbfBlockReceived
 * on the thread pool. Stop and the pacing wait share one ManualResetEvent.
 */
using ZalriVia.GnssPositioning.Sbf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ZalriVia.GnssPositioning
{
    public sealed class SbfPlayer : IDisposable
    {
        /// <summary>
        /// Assigned by the replay thread, once per file, so it stays null until Start has got that
        /// far. This is why Dispose checks it for null.
        /// </summary>
        private GnssReceiver.SbfParser parser;

        private HighResolutionTimer connectTime;

        private bool disposed;

        private volatile bool pause;

        private volatile Thread readThread;

        private volatile ManualResetEvent wait = new ManualResetEvent(false);

        /// <summary>
        /// Only stores the names and opens nothing, so a missing file shows up on the replay thread
        /// after Start rather than here.
        /// </summary>
        public SbfPlayer(params string[] fileNames)
        {
            FileNames = fileNames;
        }

        /// <summary>
        /// With no constructor arguments this is an empty array, and the replay thread opens
        /// nothing.
        /// </summary>
        public ICollection<string> FileNames { get; } = Array.Empty<string>();

        public bool RealTime { get; set; } = true;

        public TimeSpan Runtime => connectTime.ToTimeSpan;

        public event EventHandler<EventArgs> ReplayEnded;

        public event EventHandler<SbfBlockReceivedEventArgs> SbfBlockReceived;

        ~SbfPlayer()
        {
            Dispose(false);
        }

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
        }

        public void Stop()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            if (readThread != null)
            {
                wait.Set();
                // Gives the replay thread two seconds to notice the event before it is aborted.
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
            pause = !pause;
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;
            // Stopping first keeps the replay thread from using the parser or the event while they
            // are being disposed.
            Stop();
            parser?.Dispose();
            wait.Close();
            if (!disposing)
            {
                parser = null;
                wait = null;
            }
            disposed = true;
        }

        private void OnReplayEnded(object state)
        {
            ReplayEnded?.Invoke(this, new EventArgs());
        }

        private void OnSbfBlockReceived(object state)
        {
            SbfBlockReceived?.Invoke(this, state as SbfBlockReceivedEventArgs);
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
                // Clears a signal left by an earlier Stop so that the pacing waits apply again.
                wait.Reset();

                foreach (var fileName in FileNames)
                {
                    FileStream stream = null;
                    try
                    {
                        // FileShare.None stops anyone else opening the file while this stream is
                        // open.
                        stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                    }
                    catch
                    {
                        if (stream != null) stream.Dispose();
                        throw;
                    }

                    // ReplayEndedCallback is passed to the parser, which decides when the end of
                    // the replay is reported.
                    parser = new GnssReceiver.SbfParser(stream, SbfBlockReceivedCallback, ReplayEndedCallback, false);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        private void SbfBlockReceivedCallback(ISbfBlock block)
        {
            // Real-time pacing: each PVTGeodetic block, one per epoch, holds the replay back for
            // up to one second. Stop sets the same event, which ends the wait at once.
            if (RealTime && block is SbfPvtGeodetic)
            {
                wait.WaitOne(1000, false);
            }

            // With no subscribers, no event arguments are allocated and nothing is queued.
            if (SbfBlockReceived == null) return;

            // Handlers run on pool threads, so a slow subscriber does not delay the replay, but
            // blocks may reach handlers out of order.
            ThreadPool.QueueUserWorkItem(OnSbfBlockReceived, new SbfBlockReceivedEventArgs(block));
        }
    }
}
