/*
 * Talks to a device over a serial port at 38400 baud. Connect opens the port and waits for the
 * device to echo a 0xFF byte. ReadRegister then sends a register request followed by a CRC-8 byte
 * and reads a 4-byte checked reply through SendAndReceive. A shared 5-second acknowledgement
 * timeout bounds both waits, and signalling stopWorkEvent makes either wait return early.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using ZalriVia.MachineSensors.Models;

sealed class SerialConnection : IDisposable
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool disposed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string portName = string.Empty;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SerialPort serialPort;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Threading.AutoResetEvent stopWorkEvent = new System.Threading.AutoResetEvent(false);

    public SerialConnection(string portName)
    {
        this.portName = portName;            
    }

    private static TimeSpan ackTimeout = TimeSpan.FromSeconds(5);

    internal void Connect()
    {
        // A newly created port must open here; an existing port is reopened only if it has been
        // closed.
        if (serialPort == null)
        {
            serialPort = new SerialPort(portName, 38400);
            if (serialPort.IsOpen || PortOpener.OpenPort(serialPort) != SerialPortOpenStatus.Success)
                throw new IOException();
        }

        if (!serialPort.IsOpen && PortOpener.OpenPort(serialPort) != SerialPortOpenStatus.Success)
            throw new IOException();

        #region configure baszenlalor

        {
            // Clearing both buffers first keeps stale bytes from being mistaken for the echo.
            serialPort.DiscardInBuffer();
            serialPort.DiscardOutBuffer();
            ElapsedTimer timerTimeout = new ElapsedTimer(ackTimeout);

            do
            {
                // Each round sends one 0xFF and then waits 50 ms before checking for a reply, so
                // about 100 probes fit within the 5 s timeout.
                serialPort.Write(new byte[] { 0xFF }, 0, 1);
                if (stopWorkEvent.WaitOne(50, false)) return;

                // Only one byte is read per round; any byte other than 0xFF is consumed and the
                // probe repeats.
                if (serialPort.BytesToRead > 0 && serialPort.ReadByte() == 0xFF)
                {
                    // command echo'd back...
                    if (stopWorkEvent.WaitOne(50, false)) return;

                    serialPort.DiscardOutBuffer();
                    return;
                }
            }
            while (!timerTimeout.IsExpired());

            throw new TimeoutException(Resources2.GetMessage() + StringResolver.GetString(1606793791) + ackTimeout.ToString());
        }

        #endregion
    }

    internal byte ReadRegister(ushort register)
    {
        // Register 0x1234 gives 07 12 34 00 00; SendAndReceive appends a CRC-8 byte, so six bytes
        // go out.
        byte[] sendData = new byte[] { 7, (byte)(register >> 8), (byte)(register >> 0), 0x00, 0x00 }; // size: 5

        // Byte 1 of the verified 4-byte reply is returned.
        return SendAndReceive(sendData)[1];
    }

    private byte[] SendAndReceive(byte[] data)
    {
        ElapsedTimer timerTimeout = new ElapsedTimer(ackTimeout);
        serialPort.Write(data, 0, data.Length);
        serialPort.Write(new byte[] { Crc8.ComputeCrc8(data) }, 0, 1);

        // The reply is three payload bytes plus a CRC-8 over them; polling every 50 ms until all
        // four are buffered lets a single Read take the whole reply.
        byte expectedFrameLength = 4;
        while (serialPort.BytesToRead < expectedFrameLength)
        {
            if (stopWorkEvent.WaitOne(50, false)) return new byte[0];
            if (timerTimeout.IsExpired()) throw new TimeoutException(Resources2.GetMessage() + StringResolver.GetString(1606793791) + ackTimeout.ToString());
        }
        byte[] framebuffer = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
        serialPort.Read(framebuffer, 0, framebuffer.Length);

        if (!Crc8.Verify(new byte[] { framebuffer[0], framebuffer[1], framebuffer[2] }, framebuffer[3])) throw new IOException(StringResolver.GetString(1606793783));
        return framebuffer;
    }

    private void Dispose(bool disposing)
    {
        if (disposed) return;

        if (serialPort != null) serialPort.Close();
        stopWorkEvent.Close();

        // The finalizer path also drops both references; on either path the port and event are
        // closed only once, guarded by disposed.
        if (!disposing)
        {
            serialPort = null;
            stopWorkEvent = null;
        }

        disposed = true;
    }

    #region IDisposable Members

    ~SerialConnection()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
}
