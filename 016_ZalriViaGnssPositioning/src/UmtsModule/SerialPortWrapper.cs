using System;
using System.IO.Ports;

namespace ZalriVia.GnssPositioning.UmtsModule
{
    /// <summary>
    /// Manages a <see cref="SerialPort"/> wrapper as an <see cref="ISerialPort"/> implementation.
    /// </summary>
    internal sealed class SerialPortWrapper : ISerialPort, IDisposable
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialPortWrapper"/> class.
        /// using the specified parameters.
        /// </summary>
        /// <param name="serialPort">The serial port to wrap.</param>
        public SerialPortWrapper(SerialPort serialPort)
        {
            // The port is not opened here. Dispose later disposes this same port object if it is
            // open at that time, so the wrapper should be treated as the port's owner.
            this.serialPort = serialPort;
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations 
        /// before the <see cref="SerialPortWrapper"/> is reclaimed by garbage collection.
        /// </summary>
        ~SerialPortWrapper()
        {
            // This runs only when Dispose was never called, because Dispose suppresses
            // finalization.
            Dispose(false);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Sets the <see cref="Handshake"/> property of the port.
        /// </summary>
        /// <value>One of the <see cref="Handshake"/> values. The default is None.</value>
        public Handshake Handshake
        {
            // There is a setter only. The value goes straight to the wrapped port and follows
            // SerialPort's own validation.
            set { serialPort.Handshake = value; }
        }

        /// <summary>
        /// Sets the <see cref="SerialPort.NewLine"/> value of the port.
        /// </summary>
        /// <value>A value that represents the <see cref="SerialPort"/> default new-line value. The default is the line-feed (\n) character.</value>
        public string NewLine
        {
            // NewLine is used both to terminate WriteLine and to delimit ReadLine. SerialPort
            // rejects a null or empty value.
            set { serialPort.NewLine = value; }
        }

        /// <summary>
        /// Gets the <see cref="SerialPort.PortName"/> of the port.
        /// </summary>
        /// <returns>The port to use (for example, COM1).</returns>
        public string PortName
        {
            get { return serialPort.PortName; }
        }

        /// <summary>
        /// Sets the <see cref="ReadTimeout"/> property of the port.
        /// </summary>
        /// <value>The number of milliseconds before a time-out occurs when a read operation does not finish. The default is <see cref="SerialPort.InfiniteTimeout"/>.</value>
        public int ReadTimeout
        {
            // SerialPort rejects negatives other than SerialPort.InfiniteTimeout. ReadLine and
            // ReadByte throw TimeoutException when this period elapses.
            set { serialPort.ReadTimeout = value; }
        }

        /// <summary>
        /// Sets the <see cref="WriteTimeout"/> property of the port.
        /// </summary>
        /// <value>The number of milliseconds before a time-out occurs when a write operation does not finish. The default behavior is for write timeouts to be disabled.</value>
        public int WriteTimeout
        {
            // A write that exceeds this period is swallowed by WriteLine below rather than
            // reported.
            set { serialPort.WriteTimeout = value; }
        }

        /// <summary>
        /// Gets the number of bytes of data in the receive buffer.
        /// </summary>
        /// <returns>The number of bytes of data in the receive buffer.</returns>
        public int BytesToRead
        {
            get { return serialPort.BytesToRead; }
        }

        /// <summary>
        /// Gets the open or closed status of the port.
        /// </summary>
        /// <value>true if the serial port is open; otherwise, false. The default is false.</value>
        /// <returns>true if the port is open; otherwise, false. The default is false.</returns>
        public bool IsOpen
        {
            get { return serialPort.IsOpen; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Releases the resources used by the <see cref="SerialPortWrapper"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The port has already been released by Dispose(true), so the finalizer must not run a
            // second pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Opens a new serial port connection.
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">
        /// Access is denied to the port.
        /// -or- The current process, or another process on the system, already has the specified COM port open either by a <see cref="SerialPort"/> instance or in unmanaged code.
        /// </exception>
        /// <exception cref="System.IO.IOException">
        /// The port is in an invalid state.
        /// -or- An attempt to set the state of the underlying port failed. For example, the parameters passed from this <see cref="SerialPort"/> object were invalid.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The specified port name does not begin with "COM".
        /// -or- The file type of the port is not supported.
        /// </exception>
        /// <exception cref="InvalidOperationException">The specified port on the current instance of the <see cref="SerialPort"/> is already open.</exception>
        /// <seealso cref="SerialPort.Open()"/>
        public void Open()
        {
            serialPort.Open();
        }

        /// <summary>
        /// Attempts to open a new serial port connection, isolating itself to exceptions.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The specified port name does not begin with COM.
        /// -or-
        /// The file type of the port is not supported.
        /// </exception>
        /// <exception cref="InvalidOperationException">The specified port on the current instance of the <see cref="SerialPort"/> is already open.</exception>
        /// <returns>
        /// <c>true</c> if the operation succeeded; otherwise <c>false</c>.
        /// </returns>
        /// <seealso cref="SerialPortExtensions.TryOpen"/>
        public bool TryOpen()
        {
            // This delegates to the SerialPortExtensions.TryOpen extension on the wrapped port.
            return serialPort.TryOpen();
        }
        /// <summary>
        /// Discards data from the serial driver's receive buffer.
        /// </summary>
        public void DiscardInBuffer()
        {
            serialPort.DiscardInBuffer();
        }

        /// <summary>
        /// Discards data from the serial driver's transmit buffer.
        /// </summary>
        public void DiscardOutBuffer()
        {
            serialPort.DiscardOutBuffer();
        }

        /// <summary>
        /// Writes the specified string and the <see cref="SerialPort.NewLine"/> value to the output buffer.
        /// </summary>
        /// <param name="text">The string to write to the output buffer.</param>
        /// <exception cref="ArgumentNullException"><paramref name="text"/> is null.</exception>
        /// <exception cref="InvalidOperationException">
        /// The specified port is not open.
        /// -or- The <see cref="SerialPort.BaseStream"/> is not open.
        /// </exception>
        /// <seealso cref="SerialPort.WriteLine"/>
        public void WriteLine(string text)
        {
            try
            {
                // On a write time-out this returns normally, so callers cannot tell whether all of
                // text left the port. Every other exception propagates.
                serialPort.WriteLine(text);
            }
            catch (TimeoutException)
            {
                // Write time-outs are ignored.
            }
        }

        /// <summary>
        /// Reads up to the <see cref="SerialPort.NewLine"/> value in the input buffer.
        /// </summary>
        /// <returns>The contents of the input buffer up to the first occurrence of a <see cref="SerialPort.NewLine"/> value.</returns>
        /// <exception cref="InvalidOperationException">
        /// The specified port is not open.
        /// -or- The <see cref="SerialPort.BaseStream"/> is not open.
        /// </exception>
        /// <exception cref="TimeoutException">
        /// The operation did not complete before the time-out period ended.
        /// -or- No bytes were available to read.
        /// </exception>
        /// <seealso cref="SerialPort.ReadLine"/>
        public string ReadLine()
        {
            // Unlike WriteLine, a read time-out is not caught and reaches the caller as
            // TimeoutException.
            return serialPort.ReadLine();
        }

        /// <summary>
        /// Synchronously reads one byte from the <see cref="SerialPort"/> input buffer.
        /// </summary>
        /// <returns>The byte, cast to an <see cref="Int32"/>, or -1 if the end of the stream has been read.</returns>
        /// <exception cref="InvalidOperationException">
        /// The specified port is not open.
        /// -or- The <see cref="SerialPort.BaseStream"/> is not open.
        /// </exception>
        /// <exception cref="TimeoutException">No byte was read.</exception>
        /// <seealso cref="SerialPort.ReadByte"/>
        public int ReadByte()
        {
            return serialPort.ReadByte();
        }

        /// <summary>
        /// Closes the port connection, sets the <see cref="SerialPort.IsOpen"/> property to false, and disposes of the internal <see cref="System.IO.Stream"/> object.
        /// </summary>
        /// <seealso cref="SerialPort.Close"/>
        public void Close()
        {
            // SerialPort.Close also disposes the port, so a later Dispose finds it closed and
            // leaves it alone.
            serialPort.Close();
        }

        #endregion

        #region Private Methods

        private void Dispose(bool disposing)
        {
            // Repeat calls, from Dispose or the finalizer, return here without touching the port
            // again.
            if (disposed)
            { // Avoid multiple calls.
                
                return;
            }
            // The port may be null if it was never supplied or was dropped by an earlier finalizer
            // pass.
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                {
                    // Only an open port is disposed here. A port that is already closed is left as
                    // it is.
                    serialPort.Dispose();
                }
                // Drop the port reference when called from the finalizer.
                if (!disposing)
                {
                    serialPort = null;
                }
            }
            // The flag is set even when there was no port, so every later call is a no-op.
            disposed = true;
        }

        #endregion

        #region Private Fields

        // Dispose flag.
        private bool disposed = false;

        private SerialPort serialPort = null;

        #endregion
    }
}
