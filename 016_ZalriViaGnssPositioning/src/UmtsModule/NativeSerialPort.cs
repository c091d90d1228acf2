/*
 * Drives a serial port directly through Win32 calls and exposes it as ISerialPort with line and
 * byte reads. Open creates the handle, applies the baud rate and write timeout, then starts a
 * highest-priority thread that waits for port events and appends ASCII-decoded bytes to the string
 * receivedData. ReadLine and ReadByte check that string under BufferLock, waiting up to 20 ms
 * between checks, until data arrives, the read timeout expires or a close signal comes. Close
 * signals the AutoResetEvent wait, marks closing, disposes the handle, and joins or aborts the
 * read thread.
 */
#region Using Directives
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#endregion
namespace ZalriVia.GnssPositioning.UmtsModule
{
    internal sealed class NativeSerialPort: ISerialPort, IDisposable
    {
        /// <summary>
        /// Copies only PortName and BaudRate from the given SerialPort; no other setting of that
        /// object is used, and nothing is opened here.
        /// </summary>
        public NativeSerialPort(SerialPort serialPort)
        {
            this.portName = serialPort.PortName;
            this.baudRate = serialPort.BaudRate;
        }
        public string PortName { get { return this.portName; } }
        /// <summary>
        /// Handshake cannot be configured on this port; any assignment throws
        /// NotSupportedException.
        /// </summary>
        public Handshake Handshake { set { throw new NotSupportedException(); } }
        /// <summary>
        /// Only \r, \n or \r\n are accepted, so the newline is never empty. Null throws
        /// ArgumentNullException and any other string throws ArgumentException. ReadLine splits on
        /// this value and WriteLine appends it.
        /// </summary>
        public string NewLine
        {
            set
            {
                switch (value)
                {
                    case "\r":
                    case "\n":
                    case "\r\n":
                        this.newLine = value;
                        return;
                    case null:
                        throw new ArgumentNullException("value");
                    default:
                        throw new ArgumentException("Invalid newline string.", "value");
                }
            }
        }
        /// <summary>
        /// Read at the start of each ReadLine or ReadByte call to set up its timer, so a new value
        /// applies from the next read.
        /// </summary>
        public int ReadTimeout { set { this.readTimeout = value; } }
        /// <summary>
        /// Only used when Open configures the driver timeouts, so changing it on an open port takes
        /// effect at the next Open.
        /// </summary>
        public int WriteTimeout { set { this.writeTimeout = value; } }
        /// <summary>
        /// Counts buffered characters, which match received bytes because each byte is decoded as
        /// one ASCII character.
        /// </summary>
        public int BytesToRead { get { lock (BufferLock) { return this.receivedData.Length; } } }
        public bool IsOpen { get { return this.isOpen; } }
        
        /// <summary>
        /// Close runs first, so the read thread has been joined or aborted before the events it
        /// waits on are closed.
        /// </summary>
        public void Dispose()
        {
            this.Close();
            this.waitThreadStart.Close();
            this.wait.Close();
        }
        public void Open()
        {
            // A negative baud rate is rejected before any handle is created, and TryOpen does not
            // catch this exception.
            if (this.baudRate < 0)
                throw new ArgumentOutOfRangeException("Positive number required.\r\nParameter name: BaudRate");
            // The device name is the port name plus a colon, so COM1 becomes COM1:. A share mode
            // of 0 requests exclusive access.
            this.handle.UnsafeSetHandle(NativeMethods.CreateFile(this.portName + ':', NativeMethods.GENERIC_READ | NativeMethods.GENERIC_WRITE, 0, IntPtr.Zero, NativeMethods.OPEN_EXISTING, NativeMethods.FILE_FLAG_OVERLAPPED, IntPtr.Zero));
            try
            {
                // CreateFile reports failure as InvalidHandle (-1), not as zero.
                if (this.handle.UnsafeGetHandle() == InvalidHandle)
                    Interop.ThrowExceptionForLastWin32Error();
                NativeMethods.ComStat comStat = new NativeMethods.ComStat();
                NativeMethods.SerialPortErrors errors;
                // Clears any error state pending on the device before it is configured; the
                // returned errors and status are not used.
                if (!NativeMethods.ClearCommError(this.handle.UnsafeGetHandle(), out errors, ref comStat))
                    Interop.ThrowExceptionForLastWin32Error();
                // Only the structure length and baud rate are filled in; every other DCB field
                // keeps its zero default.
                NativeMethods.Dcb dcb = new NativeMethods.Dcb { DCBlength = (uint)Marshal.SizeOf(typeof(NativeMethods.Dcb)), BaudRate = (uint)this.baudRate };
                if (!NativeMethods.SetCommState(this.handle.UnsafeGetHandle(), ref dcb))
                    Interop.ThrowExceptionForLastWin32Error();
                // InfiniteTimeout (-1) maps to a constant of 0; any other value is taken as
                // milliseconds, so WriteTimeout 500 gives a 500 ms write total.
                int writeTotalTimeoutConstant = 0;
                if (this.writeTimeout != SerialPort.InfiniteTimeout)
                    writeTotalTimeoutConstant = this.writeTimeout;
                // All read timeouts are zero; the read time limit comes from the timers in
                // ReadLine and ReadByte rather than from the driver.
                NativeMethods.CommTimeouts commTimeouts = new NativeMethods.CommTimeouts
                {
                    ReadIntervalTimeout = 0,
                    ReadTotalTimeoutMultiplier = 0,
                    ReadTotalTimeoutConstant = 0,
                    WriteTotalTimeoutMultiplier = 0,
                    WriteTotalTimeoutConstant = writeTotalTimeoutConstant
                };
                if (!NativeMethods.SetCommTimeouts(this.handle.UnsafeGetHandle(), ref commTimeouts))
                    Interop.ThrowExceptionForLastWin32Error();
            }
            catch (Exception e)
            {
                Dictionary<string, string> argument = new Dictionary<string, string>
                {
                    { "Location", this.GetType().Name + ".Open()" },
                    { "Exception", e.GetType().Name },
                    { "Message", e.Message }
                };
                GnssRover.Log(GnssRoverError.NativeSerialPort, argument);
                // The handle is -1 when CreateFile itself failed, and only a real handle is closed
                // here. Resetting it to zero afterwards makes Close return early, and it keeps
                // SafeFileHandle, which treats only zero as invalid, from calling CloseHandle on
                // -1.
                if (this.handle.UnsafeGetHandle() != InvalidHandle)
                    NativeMethods.CloseHandle(this.handle.UnsafeGetHandle());
                this.handle.UnsafeSetHandle(IntPtr.Zero);
                // Any failure inside the try, whatever its type, is logged and then reaches the
                // caller as an IOException that carries the original as its inner exception.
                throw new IOException(this.GetType().Name + ".Open()", e);
            }
            this.isOpen = true;
            NativeSerialPort instance = this;
            // The thread reference is stored in readThread so Close can join or abort it.
            Thread thread = new Thread(new ThreadStart(this.ReadPortThread))
            {
                Name = this.GetType().Name + ".ReadPortThread",
                Priority = ThreadPriority.Highest
            };
            instance.readThread = thread;
            this.readThread.Start();
            // ReadPortThread sets waitThreadStart as its first step, so this wait of up to 1000 ms
            // confirms the thread is running before Open returns.
            if (!this.waitThreadStart.WaitOne(1000, false))
            {
                Dictionary<string, string> argument = new Dictionary<string, string>
                {
                    { "Location", this.GetType().Name + ".Open()" },
                    { "Error", this.GetType().Name + ".ReadPortThread() did not start." }
                };
                GnssRover.Log(GnssRoverError.NativeSerialPort, argument);
                throw new IOException(this.GetType().Name + ".Open()");
            }
            
        }
        /// <summary>
        /// Returns false without reopening when the port is already open. After a successful Open
        /// it waits 100 ms on wait and returns true only if no close signal arrived in that time.
        /// Only InvalidOperationException, IOException and UnauthorizedAccessException are logged
        /// and turned into false; any other exception propagates.
        /// </summary>
        public bool TryOpen()
        {
            if(this.IsOpen)
            {
                GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string> { { "Location", this.GetType().Name + ".TryOpen()" }, { "Message", "Port is already open..." } });
                return false;
            }
            try
            {
                this.Open();
                return !this.wait.WaitOne(100, false);
            }
            catch (InvalidOperationException e)
            {
                GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string> { { "Location", this.GetType().Name + ".TryOpen()" }, { "Exception", e.GetType().Name }, { "Message", e.Message } });
            }
            catch (IOException e)
            {
                GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string> { { "Location", this.GetType().Name + ".TryOpen()" }, { "Exception", e.GetType().Name }, { "Message", e.Message } });
            }
            catch (UnauthorizedAccessException e)
            {
                GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string> { { "Location", this.GetType().Name + ".TryOpen()" }, { "Exception", e.GetType().Name }, { "Message", e.Message } });
            }
            return false;
        }
        public void DiscardInBuffer()
        {
            // Aborts pending reads and clears the driver's receive queue, then empties the managed
            // buffer. If the purge fails, the managed buffer is left as it was.
            NativeMethods.SerialPortPurge flags = NativeMethods.SerialPortPurge.PURGE_RXABORT | NativeMethods.SerialPortPurge.PURGE_RXCLEAR;
            if (!NativeMethods.PurgeComm(this.handle.UnsafeGetHandle(), flags))
            {
                int lastWin32Error = Marshal.GetLastWin32Error();
                // A last error of 6 is reported as InvalidOperationException with BaseStreamError;
                // any other code becomes a Win32Exception.
                if (lastWin32Error == 6L)
                    throw new InvalidOperationException(BaseStreamError);
                throw new Win32Exception(lastWin32Error);
            }
            lock (BufferLock)
                this.receivedData = string.Empty;
        }
        /// <summary>
        /// Purges only the driver's transmit queue, because this class keeps no managed send
        /// buffer.
        /// </summary>
        public void DiscardOutBuffer()
        {
            NativeMethods.SerialPortPurge flags = NativeMethods.SerialPortPurge.PURGE_TXABORT | NativeMethods.SerialPortPurge.PURGE_TXCLEAR;
            if (NativeMethods.PurgeComm(this.handle.UnsafeGetHandle(), flags))
                return;
            int lastWin32Error = Marshal.GetLastWin32Error();
            if (lastWin32Error == 6L)
                throw new InvalidOperationException(BaseStreamError);
            throw new Win32Exception(lastWin32Error);
        }
        public void WriteLine(string text)
        {
            // Text and newline are encoded as ASCII, so characters outside ASCII are sent as '?'.
            // For example, AT with newline \r is sent as the 3 bytes A, T and CR.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(text + this.newLine);
            uint lpNumberOfBytesWritten = 0;
            if (NativeMethods.WriteFile(this.handle.UnsafeGetHandle(), data, (uint)data.Length, out lpNumberOfBytesWritten, IntPtr.Zero))
                return;
            // The Win32Exception is built from the last Win32 error.
            throw new Win32Exception();
        }
        /// <summary>
        /// Returns the text before the first newline and removes both the text and the newline from
        /// the buffer; any bytes after it stay buffered for the next call.
        /// </summary>
        public string ReadLine()
        {
            if (this.newLine.Length == 0)
            {
                lock (BufferLock)
                {
                    string nw = this.receivedData;
                    this.receivedData = string.Empty;
                    return nw;
                }
            }
            else
            {
                // The timer starts once per call, so readTimeout bounds the whole wait and not
                // each 20 ms check.
                HighResolutionTimer timer = new HighResolutionTimer(TimeSpan.FromMilliseconds(this.readTimeout));
                int newLineIndex = -1;
                // Each pass searches the buffer under the lock and then waits up to 20 ms on wait.
                // A close signal ends the call with an empty string, and an expired timer ends it
                // with TimeoutException.
                do
                {
                    lock (BufferLock)
                        newLineIndex = this.receivedData.IndexOf(this.newLine, StringComparison.Ordinal);
                    //no new line after receiving data - i.e. not received complete packet
                    if (newLineIndex < 0)
                    {
                        if (this.wait.WaitOne(20, false))
                            return string.Empty;
                        if (timer.Alarm)
                            throw new TimeoutException(TimeoutMessage);
                    }
                } while (newLineIndex < 0);
                lock (BufferLock)
                {
                    // Example with newline \n and buffer ABC\nDE: the index is 3, ABC is returned
                    // and DE stays buffered.
                    string receivedString = this.receivedData.Substring(0, newLineIndex);
                    //receivedData still has valid data
                    //remove it from received string and return NMEA packet to caller
                    this.receivedData = this.receivedData.Substring(newLineIndex + this.newLine.Length);
                    return receivedString;
                }
            }
        }
        /// <summary>
        /// Removes and returns the first buffered character as an int from 0 to 127, since bytes
        /// are ASCII-decoded. A close signal returns 0, and the timer is checked after each 20 ms
        /// wait, throwing TimeoutException once it expires.
        /// </summary>
        public int ReadByte()
        {
            HighResolutionTimer timer = new HighResolutionTimer(TimeSpan.FromMilliseconds(this.readTimeout));
            do
            {
                lock (BufferLock)
                {
                    if (this.receivedData.Length > 0)
                    {
                        int ch = this.receivedData[0];
                        this.receivedData = this.receivedData.Remove(0, 1);
                        return ch;
                    }
                }
                if (this.wait.WaitOne(20, false))
                    return 0;
            } while (!timer.Alarm);
            throw new TimeoutException(TimeoutMessage);
        }

        /// <summary>
        /// A zero handle means the port was never opened or is already closed, so repeated calls do
        /// nothing.
        /// </summary>
        public void Close()
        {
            if (this.handle.UnsafeGetHandle() == IntPtr.Zero)
                return;
            // Signalling wait lets the read thread leave its loop at its next check. Because wait
            // is an AutoResetEvent, one Set releases only one waiter, and that waiter may be a
            // ReadLine, ReadByte or TryOpen call instead.
            this.wait.Set();
            // The closing flag lets the read thread's COMException handler skip logging error code
            // 0x80070006 while the port is closing.
            lock (CloseLock)
                this.closing = true;
            // Disposing the handle calls CloseHandle while the read thread may still be inside
            // WaitCommEvent or ReadFile on that handle.
            this.handle.Dispose();
            // The read thread gets 2000 ms to exit; after that it is aborted and then joined with
            // no time limit.
            if (this.readThread != null && !this.readThread.Join(2000))
            {
                this.readThread.Abort();
                this.readThread.Join();
            }
            // Reset drops any signal that no waiter consumed, so a later Open does not see an old
            // close request.
            this.wait.Reset();
            this.handle.UnsafeSetHandle(IntPtr.Zero);
            this.isOpen = false;
        }
        /// <summary>
        /// Runs on the thread started by Open and moves received bytes into receivedData until a
        /// close signal or an exception ends it. This method does not change isOpen.
        /// </summary>
        private void ReadPortThread()
        {
            try
            {
                // Signalled before the loop, so Open's 1000 ms wait ends as soon as this thread
                // runs.
                this.waitThreadStart.Set();
                while (true)
                {
                    //wait for up to 20ms for a close request
                    if (wait.WaitOne(20, false))
                        //port is closing - exit thread
                        break;
                    {//keeping scope to limit local variables - no other reason

                        //wait for a serial port event - blocking
                        NativeMethods.SerialPortEvents portEvent = NativeMethods.SerialPortEvents.EV_RXCHAR | NativeMethods.SerialPortEvents.EV_TXEMPTY | NativeMethods.SerialPortEvents.EV_ERR;
                        // The event mask is set again on every pass, before each WaitCommEvent
                        // call.
                        if (!NativeMethods.SetCommMask(this.handle.UnsafeGetHandle(), portEvent))
                            Interop.ThrowExceptionForLastWin32Error();
                        if (!NativeMethods.WaitCommEvent(this.handle.UnsafeGetHandle(), out portEvent, IntPtr.Zero))
                            Interop.ThrowExceptionForLastWin32Error();
                        NativeMethods.SerialPortErrors portErrors;
                        NativeMethods.ComStat comStat;
                        // An error event is cleared and logged with the error flags and queue
                        // counts, and nothing is read on that pass.
                        if ((portEvent & NativeMethods.SerialPortEvents.EV_ERR) == NativeMethods.SerialPortEvents.EV_ERR)
                        {
                            comStat = new NativeMethods.ComStat();
                            if (!NativeMethods.ClearCommError(this.handle.UnsafeGetHandle(), out portErrors, ref comStat))
                                Interop.ThrowExceptionForLastWin32Error();
                            GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string>
                            {
                                { "Location", this.GetType().Name + ".ReadPortThread()" },
                                { "Errors", portErrors.ToString() },
                                { "Flags", comStat.Flags.ToString(CultureInfo.InvariantCulture) },
                                { "In", comStat.InQue.ToString(CultureInfo.InvariantCulture) },
                                { "Out", comStat.OutQue.ToString(CultureInfo.InvariantCulture) }
                            });
                        }
                        else
                        {
                            // Any event other than received data or transmit-empty ends the thread
                            // through the IOException handler below.
                            if (((portEvent & NativeMethods.SerialPortEvents.EV_RXCHAR) != NativeMethods.SerialPortEvents.EV_RXCHAR) && ((portEvent & NativeMethods.SerialPortEvents.EV_TXEMPTY) != NativeMethods.SerialPortEvents.EV_TXEMPTY))
                                throw new IOException("Unknown WaitCommEvent: " + (uint)portEvent);
                            uint lpNumberOfBytesRead = 0;
                            // Reads in 100-byte chunks and repeats only while a chunk comes back
                            // full. For example, 250 waiting bytes are read as 100, 100 and 50,
                            // while exactly 100 bytes lead to one more read.
                            byte[] data = new byte[100];
                            do
                            {
                                if (!NativeMethods.ReadFile(this.handle.UnsafeGetHandle(), data, (uint)data.Length, out lpNumberOfBytesRead, IntPtr.Zero))
                                    Interop.ThrowExceptionForLastWin32Error();
                                if (lpNumberOfBytesRead > 0U)
                                {
                                    lock (BufferLock)
                                    {
                                        // Bytes are appended to the end of the buffer, so readers,
                                        // which remove text from the front, get it in arrival
                                        // order.
                                        this.receivedData += System.Text.Encoding.ASCII.GetString(data, 0, (int)lpNumberOfBytesRead);
                                    }
                                }
                                //loop while we are filling our buffer - this indicated that we probably have more data to read
                            } while (lpNumberOfBytesRead == ((uint)data.Length));
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                //presuming the Close method had failed, try to close port handle and exit
                if (NativeMethods.CloseHandle(this.handle.UnsafeGetHandle()))
                    return;
                // When closing the handle fails, the last error is turned into an exception only
                // so it can be inspected: code 0x80070006 is ignored and any other COMException is
                // logged.
                try
                {
                    Interop.ThrowExceptionForLastWin32Error();
                }
                catch (COMException e)
                {
                    if (e.ErrorCode == unchecked((int)0x80070006))
                        return;
                    GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string>
                    {
                        { "Location", this.GetType().Name + ".ReadPortThread()" },
                        { "Exception", e.GetType().Name },
                        { "Error code", "0x" + e.ErrorCode.ToString("X8", CultureInfo.InvariantCulture) }
                    });
                }
            }
            catch (COMException e)
            {
                // Skips logging only when the port is closing and the code is 0x80070006; any
                // other code, or any code while not closing, is logged.
                if(!this.closing || (this.closing && e.ErrorCode != unchecked((int)0x80070006)))
                    GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string>
                        {
                            { "Location", this.GetType().Name + ".ReadPortThread()" },
                            { "Exception", e.GetType().Name },
                            { "Error code", "0x" + e.ErrorCode.ToString("X8", CultureInfo.InvariantCulture) }
                        });
            }
            catch (IOException e)
            {
                // This handler also catches the unknown-event IOException raised in the loop; the
                // message is logged and the thread ends.
                GnssRover.Log(GnssRoverError.NativeSerialPort, new Dictionary<string, string>
                {
                    { "Location", this.GetType().Name + ".ReadPortThread()" },
                    { "Exception", e.GetType().Name },
                    { "Message", e.Message }
                });
            }
        }

        /// <summary>
        /// These locks are static, so all instances share one buffer lock and one close lock even
        /// though each instance has its own buffer.
        /// </summary>
        private static readonly object BufferLock = new object();
        private static readonly object CloseLock = new object();
        /// <summary>
        /// The value CreateFile returns on failure, which differs from the zero that SafeFileHandle
        /// treats as invalid.
        /// </summary>
        private static readonly IntPtr InvalidHandle = new IntPtr(-1);
        private const string TimeoutMessage = "The operation has timed-out.";
        private const string BaseStreamError = "The BaseStream is only available when the port is open.";
        
        private volatile bool isOpen;
        private volatile bool closing;
        private volatile Thread readThread;
        /// <summary>
        /// Holds received text not yet read. Each change replaces the whole string, and every
        /// access to it happens under BufferLock.
        /// </summary>
        private volatile string receivedData = string.Empty;
        /// <summary>
        /// IntPtr.Zero in this handle means the port is not open, and Close and the Open error path
        /// both rely on that.
        /// </summary>
        private volatile SafeFileHandle handle = new SafeFileHandle();
        private string portName = string.Empty;
        /// <summary>
        /// The constructor overwrites this default with the BaudRate of the given SerialPort.
        /// </summary>
        private int baudRate = 9600;
        private string newLine = "\n";
        private int readTimeout = SerialPort.InfiniteTimeout;
        private int writeTimeout = SerialPort.InfiniteTimeout;
        /// <summary>
        /// Close request signal, waited on by the read thread, ReadLine, ReadByte and TryOpen.
        /// </summary>
        private System.Threading.AutoResetEvent wait = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Start handshake between Open and ReadPortThread.
        /// </summary>
        private System.Threading.AutoResetEvent waitThreadStart = new System.Threading.AutoResetEvent(false);
    }
}
