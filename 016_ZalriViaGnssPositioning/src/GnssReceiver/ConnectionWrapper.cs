/*
 * Wraps either a serial port or a connected TCP socket behind one set of serial-port-style calls,
 * so callers can read, write, discard and reopen a connection without knowing which transport it
 * uses. The transport is fixed by the constructor that was called, and every member branches on
 * that mode. Serial-port calls go straight to SerialPort, while the socket branches rebuild the
 * serial-port behaviour themselves. They decode ASCII text, add and split on a stored line
 * terminator, and drain pending bytes. The socket's remote address and port are captured at
 * construction so that Open can later replace the socket with a fresh connection.
 */
using System;
using System.IO.Ports;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
    /// <summary>
    /// Data object class used to provide SerialPort and Socket callbacks with Connection functionality.
    /// </summary>
    internal sealed class ConnectionWrapper
    {
        #region Fields
        /// <summary>
        /// Socket mode only: the remote address of the socket passed in, which Open reuses to
        /// reconnect.
        /// </summary>
        private readonly string connectedIpAddress = string.Empty;
        private readonly ConnectionWrapperMode mode;
        /// <summary>
        /// Line terminator for socket mode only; serial mode keeps its terminator in
        /// SerialPort.NewLine instead, so the setter below routes the value by mode.
        /// </summary>
        private string newLine = "\r\n";
        private readonly int port;
        private System.Net.Sockets.Socket socket;
        #endregion

        internal ConnectionWrapper(System.IO.Ports.SerialPort serialPort)
        {
            this.mode = ConnectionWrapperMode.SerialPort;
            this.SerialPort = serialPort;
        }

        /// <summary>
        /// The socket must already be connected, because its RemoteEndPoint is read here as an
        /// IPEndPoint to record the address and port.
        /// </summary>
        internal ConnectionWrapper(System.Net.Sockets.Socket socket)
        {
            this.mode = ConnectionWrapperMode.Socket;
            this.socket = socket;
            this.connectedIpAddress = ((System.Net.IPEndPoint)this.socket.RemoteEndPoint).Address.ToString();
            this.port = ((System.Net.IPEndPoint)this.socket.RemoteEndPoint).Port;
        }

        #region Properties

        internal int BytesToRead
        {
            get
            {
                switch (this.mode)
                {
                    case ConnectionWrapperMode.SerialPort:
                        return this.SerialPort.BytesToRead;

                    case ConnectionWrapperMode.Socket:
                        // Socket.Available counts bytes already received and waiting, which
                        // matches the serial BytesToRead meaning.
                        return this.socket.Available;

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        internal bool IsOpen
        {
            get
            {
                switch (this.mode)
                {
                    case ConnectionWrapperMode.SerialPort:
                        return this.SerialPort.IsOpen;

                    case ConnectionWrapperMode.Socket:
                        return this.socket.Connected;

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        internal SerialPort SerialPort { get; }

        internal string NewLine
        {
            set
            {
                switch (this.mode)
                {
                    case ConnectionWrapperMode.SerialPort:
                        this.SerialPort.NewLine = value;
                        break;

                    case ConnectionWrapperMode.Socket:
                        this.newLine = value;
                        break;

                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region Methods

        internal void Close()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    // Serial mode closes the port directly; the wrapper keeps the SerialPort, so
                    // Open can open it again.
                    this.SerialPort.Close();
                    break;

                case ConnectionWrapperMode.Socket:
                    // The socket is shut down only while it reports Connected; socket and
                    // disposed-object errors during shutdown are ignored, so Close can be called
                    // on a dropped connection.
                    if (this.socket != null && this.socket.Connected)
                    {
                        try
                        {
                            this.socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            this.socket.Close();
                        }
                        catch (System.Net.Sockets.SocketException)
                        {
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                    }

                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        internal void DiscardInBuffer()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    this.SerialPort.DiscardInBuffer();
                    break;

                case ConnectionWrapperMode.Socket:
                    // Socket mode drains the input by receiving everything already waiting and
                    // throwing it away; bytes that arrive after Available is read are not removed.
                    if (this.socket.Available > 0)
                    {
                        byte[] data = new byte[this.socket.Available];
                        this.socket.Receive(data);
                    }

                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        internal void DiscardOutBuffer()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    this.SerialPort.DiscardOutBuffer();
                    break;

                case ConnectionWrapperMode.Socket:
                    // Socket mode has no outgoing buffer to clear here, so this branch does
                    // nothing.
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        internal void Open()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    if (!this.SerialPort.IsOpen)
                    {
                        this.SerialPort.Open();
                    }

                    break;

                case ConnectionWrapperMode.Socket:
                    // Socket mode opens by creating a new connection to the recorded address and
                    // port, replacing the socket field instead of reopening the old object.
                    this.socket = ZalriVia.GnssPositioning.Ntrip.NtripClient.Connect(this.connectedIpAddress, this.port, Septentrio.LocalNetworkTimeout);
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        internal int Read(out byte[] buffer, int offset, int count)
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    // The out buffer is allocated fresh at count bytes on every call, and the
                    // return value gives how many of them were actually filled.
                    buffer = new byte[count];
                    return this.SerialPort.Read(buffer, offset, count);

                case ConnectionWrapperMode.Socket:
                    buffer = new byte[count];
                    return this.socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);

                default:
                    throw new NotSupportedException();
            }
        }

        internal string ReadExisting()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    return this.SerialPort.ReadExisting();

                case ConnectionWrapperMode.Socket:
                    // Reads exactly the bytes waiting at this moment and decodes them as ASCII,
                    // one character per byte.
                    byte[] data = new byte[this.socket.Available];
                    this.socket.Receive(data, 0, data.Length, System.Net.Sockets.SocketFlags.None);
                    return System.Text.Encoding.ASCII.GetString(data, 0, data.Length);

                default:
                    throw new NotSupportedException();
            }
        }

        internal string ReadLine()
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    return this.SerialPort.ReadLine();

                case ConnectionWrapperMode.Socket:
                    int index = 0;
                    byte[] data;

                    // Peeks at all waiting bytes without consuming them and searches for the
                    // terminator, repeating until it appears, so a partial line stays queued.
                    do
                    {
                        data = new byte[this.socket.Available];
                        this.socket.Receive(data, 0, data.Length, System.Net.Sockets.SocketFlags.Peek);
                        index = System.Text.Encoding.ASCII.GetString(data, 0, data.Length).IndexOf(this.newLine, StringComparison.Ordinal);
                    }
                    while (index < 0);

                    // Because ASCII maps one byte to one character, the character index is also a
                    // byte count. For example, with "ABC\r\nDE" waiting, index is 3 and five bytes
                    // are consumed, which leaves "DE" queued. The method returns "ABC".
                    data = new byte[index + this.newLine.Length];
                    this.socket.Receive(data, 0, data.Length, System.Net.Sockets.SocketFlags.None);
                    return System.Text.Encoding.ASCII.GetString(data, 0, data.Length).Substring(0, index);

                default:
                    throw new NotSupportedException();
            }
        }

        internal void Write(byte[] buffer, int offset, int count)
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    this.SerialPort.Write(buffer, offset, count);
                    break;

                case ConnectionWrapperMode.Socket:
                    this.socket.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
                    break;
            }
        }

        internal void Write(string text)
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    this.SerialPort.Write(text);
                    break;

                case ConnectionWrapperMode.Socket:
                    // Socket text is sent as ASCII, so characters outside ASCII do not go out
                    // unchanged.
                    this.socket.Send(System.Text.Encoding.ASCII.GetBytes(text));
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        internal void WriteLine(string text)
        {
            switch (this.mode)
            {
                case ConnectionWrapperMode.SerialPort:
                    this.SerialPort.WriteLine(text);
                    break;

                case ConnectionWrapperMode.Socket:
                    // The stored socket terminator is appended before encoding, matching what
                    // ReadLine looks for on the socket side.
                    this.socket.Send(System.Text.Encoding.ASCII.GetBytes(text + this.newLine));
                    break;

                default:
                    throw new NotSupportedException();
            }
        }
        #endregion
    }
}
