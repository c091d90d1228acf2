using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Reads the inertial measurement unit (MEMS) of the 2ST motherboard on its serial port. Each
    /// sample arrives as one line of six comma-separated numbers: the gyroscope's x, y and z, then
    /// the accelerometer's x, y and z. Lines of another form are skipped. If the port fails, the
    /// hardware monitor callback is told that the connection is lost.
    /// </summary>
    internal sealed class Mems : IDisposable
    {
        private readonly Action<MemsData> dataReceived;
        private readonly Action<GnssRoverConnectionStatus> hardwareMonitorNotification;
        private volatile bool run;
        private SerialPort serialPort;
        private Thread readThread;

        internal Mems(Action<MemsData> dataReceived, Action<GnssRoverConnectionStatus> hardwareMonitorNotification)
        {
            this.dataReceived = dataReceived;
            this.hardwareMonitorNotification = hardwareMonitorNotification;
        }

        /// <summary>Gets the name of the port, once initialized.</summary>
        internal string PortName => serialPort?.PortName ?? string.Empty;

        /// <summary>Gets or sets the sampling interval in seconds that each sample carries.</summary>
        internal float Interval { get; set; }

        /// <summary>Opens the port and starts reading samples.</summary>
        internal void Initialize(SerialPort port)
        {
            serialPort = port;
            serialPort.NewLine = "\r\n";
            serialPort.ReadTimeout = 500;
            serialPort.Open();
            run = true;
            readThread = new Thread(ReadPortThread) { Name = GetType().Name + ".ReadPortThread", IsBackground = true };
            readThread.Start();
        }

        public void Dispose()
        {
            run = false;
            readThread?.Join();
            serialPort?.Dispose();
        }

        private void ReadPortThread()
        {
            while (run)
            {
                string line;
                try
                {
                    line = serialPort.ReadLine();
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception e) when (e is IOException || e is InvalidOperationException)
                {
                    hardwareMonitorNotification?.Invoke(GnssRoverConnectionStatus.Disconnected);
                    return;
                }

                var fields = line.Split(',');
                var values = new float[6];
                if (fields.Length != values.Length)
                {
                    continue;
                }

                var valid = true;
                for (var i = 0; i < values.Length && valid; i++)
                {
                    valid = float.TryParse(fields[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
                }

                if (valid)
                {
                    dataReceived?.Invoke(new MemsData(values[0], values[1], values[2], values[3], values[4], values[5], Interval));
                }
            }
        }
    }
}
