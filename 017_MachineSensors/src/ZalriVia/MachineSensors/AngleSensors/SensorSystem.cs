using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Common.Logging;
using ZalriVia.MachineSensors.Models;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The sensor chain on one serial port. Every message, either way, is one frame: the position
    /// byte, the message type in three bytes (little-endian), the sensor identifier in two bytes,
    /// the parameters, and a CRC-16 of all that in two bytes; the frame is COBS-stuffed and ends
    /// with a 0 byte. Received frames are checked, decoded by <see cref="SensorMessageFactory"/>
    /// and raised as <see cref="SensorMessageReceived"/>; a frame that fails the check raises
    /// <see cref="SensorDataErrorReceived"/> instead.
    /// </summary>
    public class SensorSystem : ISensorSystem
    {
        public const int DefaultBitrate = 38400;

        /// <summary>Position, type and identifier.</summary>
        internal const int HeaderLength = 6;

        private static readonly ILog Log = LogFactory.CreateLogger(typeof(SensorSystem).FullName);

        private readonly SensorMessageFactory messageFactory = new SensorMessageFactory();
        private readonly object writeLock = new object();
        private readonly List<byte> receiveBuffer = new List<byte>();
        /// <summary>
        /// Firmware version per position, learned from SensorInfo messages; the gyro scale depends
        /// on it.
        /// </summary>
        private readonly ConcurrentDictionary<SensorSystemPosition, Version> firmwareVersions = new ConcurrentDictionary<SensorSystemPosition, Version>();
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly SerialPort serialPort;
        /// <summary>
        /// The port opened as a device file, when the serial driver refuses it; null otherwise.
        /// </summary>
        private readonly Stream deviceStream;
        private Thread readerThread;
        private LogWriter logWriter;
        private Stopwatch loggingWatch;
        private string loggingFileName;
        private bool enableAutoUndetectMode = true;
        private bool disposed;

        /// <summary>
        /// Opens the port the tree names and starts reading from it. A port name that is a device
        /// path which the serial driver refuses (a pseudo-terminal under Mono) is opened as a file.
        /// Throws IOException when the port cannot be opened.
        /// </summary>
        public SensorSystem(ISensorTree sensorTree) : this(sensorTree?.PortName)
        {
        }

        public SensorSystem(string portName)
        {
            serialPort = new SerialPort(portName, DefaultBitrate, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
            if (PortOpener.OpenPort(serialPort) != SerialPortOpenStatus.Success)
            {
                if (string.IsNullOrEmpty(portName) || !File.Exists(portName))
                {
                    throw new IOException($"Cannot open sensor port {portName}");
                }

                deviceStream = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }

            readerThread = new Thread(ReadPort) { IsBackground = true, Name = "SensorSystem " + portName };
            readerThread.Start();
        }

        /// <summary>
        /// A system without a port, fed by <see cref="Receive"/>.
        /// </summary>
        private SensorSystem()
        {
        }

        /// <summary>
        /// Plays back a file of received bytes, as the logger writes them, as if it came from the
        /// port. The playback runs in the background and ends with the file.
        /// </summary>
        public static ISensorSystem ReplayFile(string fileName)
        {
            var system = new SensorSystem();
            var data = File.ReadAllBytes(fileName);
            Task.Run(async () =>
            {
                // Small pieces with a pause, so that listeners added after this call still see the
                // messages.
                await Task.Delay(100).ConfigureAwait(false);
                for (int offset = 0; offset < data.Length && !system.stop.IsCancellationRequested; offset += 64)
                {
                    int count = Math.Min(64, data.Length - offset);
                    var piece = new byte[count];
                    Array.Copy(data, offset, piece, 0, count);
                    system.Receive(piece);
                    await Task.Delay(1).ConfigureAwait(false);
                }
            });
            return system;
        }

        public int Bitrate => serialPort?.BaudRate ?? DefaultBitrate;

        public string LoggingFileName => loggingFileName;

        public TimeSpan LoggingTime => loggingWatch?.Elapsed ?? TimeSpan.Zero;

        public SerialPort SerialPort => serialPort;

        public bool EnableAutoUndetectMode => enableAutoUndetectMode;

        public event EventHandler<EventArgs> SensorDataErrorReceived;

        public event EventHandler<SensorMessageReceivedEventArgs> SensorMessageReceived;

        public void SetAutoUndetectMode(bool enable)
        {
            enableAutoUndetectMode = enable;
        }

        #region Frames

        /// <summary>
        /// The bytes that go on the wire for one message.
        /// </summary>
        internal static byte[] EncodeFrame(SensorUnit sensorUnit, SensorMessageType messageType, byte[] parameters)
        {
            parameters = parameters ?? new byte[0];
            var frame = new byte[HeaderLength + parameters.Length + 2];
            int type = (int)messageType;
            ushort identifier = (ushort)sensorUnit.SensorIdentifier;
            frame[0] = sensorUnit.SensorSystemPosition.Value;
            frame[1] = (byte)type;
            frame[2] = (byte)(type >> 8);
            frame[3] = (byte)(type >> 16);
            frame[4] = (byte)identifier;
            frame[5] = (byte)(identifier >> 8);
            Array.Copy(parameters, 0, frame, HeaderLength, parameters.Length);
            // Crc16 leaves the last two bytes out, so the frame is summed with room for the CRC.
            ushort crc = Crc16.Compute(frame);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return Cobs.Encode(frame);
        }

        /// <summary>
        /// The message in one frame as it came off the wire, its closing 0 included; null when the
        /// frame is cut short or its CRC does not match.
        /// </summary>
        internal ISensorMessage DecodeFrame(byte[] encoded)
        {
            var frame = Cobs.Decode(encoded);
            if (frame.Length < HeaderLength + 2)
            {
                return null;
            }

            ushort crc = BitConverter.ToUInt16(frame, frame.Length - 2);
            if (!Crc16.Verify(frame, crc))
            {
                return null;
            }

            var data = new byte[frame.Length - 2];
            Array.Copy(frame, data, data.Length);
            var messageType = (SensorMessageType)(data[1] | (data[2] << 8) | (data[3] << 16));
            var position = new SensorSystemPosition(data[0]);
            firmwareVersions.TryGetValue(position, out var version);
            var message = messageFactory.Create(messageType, version, data);
            if (data.Length < message.ExpectedFrameLength)
            {
                return null;
            }

            if (message is SensorInfoMessage info)
            {
                firmwareVersions[position] = info.FirmwareVersion;
            }

            return message;
        }

        /// <summary>
        /// Takes bytes as they arrive, cuts them into frames at each 0 and raises one event per
        /// frame.
        /// </summary>
        internal void Receive(byte[] bytes)
        {
            logWriter?.Write2(bytes);
            foreach (var b in bytes)
            {
                receiveBuffer.Add(b);
                if (b != 0)
                {
                    continue;
                }

                var encoded = receiveBuffer.ToArray();
                receiveBuffer.Clear();
                // A lone 0 between frames carries nothing.
                if (encoded.Length == 1)
                {
                    continue;
                }

                ISensorMessage message = null;
                try
                {
                    message = DecodeFrame(encoded);
                }
                catch (Exception ex)
                {
                    Log.Debug("Undecodable sensor frame: " + ex.Message);
                }

                if (message == null)
                {
                    SensorDataErrorReceived?.Invoke(this, EventArgs.Empty);
                    continue;
                }

                try
                {
                    SensorMessageReceived?.Invoke(this, new SensorMessageReceivedEventArgs(message));
                }
                catch (Exception ex)
                {
                    Log.Error("Sensor message handler failed: " + ex.Message, ex);
                }
            }
        }

        private void ReadPort()
        {
            var buffer = new byte[256];
            while (!stop.IsCancellationRequested)
            {
                try
                {
                    int count = deviceStream != null ? deviceStream.Read(buffer, 0, buffer.Length) : serialPort.Read(buffer, 0, buffer.Length);
                    if (count > 0)
                    {
                        var bytes = new byte[count];
                        Array.Copy(buffer, bytes, count);
                        Receive(bytes);
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception ex) when (ex is IOException || ex is InvalidOperationException || ex is ObjectDisposedException)
                {
                    if (!stop.IsCancellationRequested)
                    {
                        Log.Debug("Sensor port read failed: " + ex.Message);
                        Thread.Sleep(100);
                    }
                }
            }
        }

        #endregion Frames

        #region Commands

        public Task CommandAsync(SensorUnit sensorUnit, SensorMessageType pgn, params byte[] parameters)
        {
            var frame = EncodeFrame(sensorUnit, pgn, parameters);
            if (disposed || (deviceStream == null && (serialPort == null || !serialPort.IsOpen)))
            {
                return Task.CompletedTask;
            }

            lock (writeLock)
            {
                if (deviceStream != null)
                {
                    deviceStream.Write(frame, 0, frame.Length);
                    deviceStream.Flush();
                }
                else
                {
                    serialPort.Write(frame, 0, frame.Length);
                }
            }

            return Task.CompletedTask;
        }

        public Task SendMessageAsync(SensorUnit sensorUnit, ICommand command)
        {
            return CommandAsync(sensorUnit, command.Id, new CommandEncoder(command).GetBytes());
        }

        public Task SendEventCommandParameterMessageAsync(SensorUnit sensorUnit, EventId eventId, int data)
        {
            var parameters = new byte[5];
            parameters[0] = (byte)eventId;
            Array.Copy(BitConverter.GetBytes(data), 0, parameters, 1, 4);
            return CommandAsync(sensorUnit, SensorMessageType.EventCommandParameter, parameters);
        }

        public Task SensorInfoRequestAsync(SensorUnit sensorUnit)
        {
            return CommandAsync(sensorUnit, SensorMessageType.SensorInfoRequest);
        }

        /// <summary>
        /// Asks every sensor on the chain for its information.
        /// </summary>
        public Task SensorInfoRequestAsync()
        {
            return SensorInfoRequestAsync(BroadcastUnit);
        }

        public Task SensorDebugInfoRequestAsync(SensorUnit sensorUnit)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.SensorDebugInfoRequest, 0);
        }

        /// <summary>
        /// Asks the sensor to take its present reading as calibration point <paramref name="index"/>
        /// at the jig angle <paramref name="angle"/> in degrees; the parameters are laid out as a
        /// <see cref="CalibrationCommandMessage"/> reads them.
        /// </summary>
        public Task CalibrateAsync(SensorUnit sensorUnit, CalibrationAxis axis, byte index, float angle)
        {
            ushort jigAngle = (ushort)Math.Round(angle * 182d);
            return CommandAsync(sensorUnit, SensorMessageType.CalibrationCommand, 0, index, (byte)jigAngle, (byte)(jigAngle >> 8), (byte)axis);
        }

        public Task CalibrateGyroAsync()
        {
            return CalibrateGyroAsync(BroadcastUnit);
        }

        public Task CalibrateGyroAsync(SensorUnit sensorUnit)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.CalibrateGyro, 0);
        }

        public Task ClearCalibrationAsync(SensorUnit sensorUnit, CalibrationAxis axis)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.ClearCalibration, (int)axis);
        }

        public Task SetControlLoopFrequencyAsync(SensorUnit sensorUnit, int frequency)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.ControlLoopFrequency, frequency);
        }

        public Task SetDataFormatAsync(SensorUnit sensorUnit, DataFormat format)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.UpdateDataFormat, (int)format);
        }

        public Task SetGyroBandwidthAsync(SensorUnit sensorUnit, int bandwidth)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.GyroBandwidth, bandwidth);
        }

        public Task SetMadgwickBetaAsync(SensorUnit sensorUnit, int beta)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.MadgwickBeta, beta);
        }

        public Task SetOrientationAsync(SensorUnit sensorUnit, SensorOrientation orientation)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.UpdateOrientationType, (int)orientation);
        }

        public Task SetSamplingFrequencyAsync(SensorUnit sensorUnit, int frequency)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.SamplingFrequency, frequency);
        }

        public Task SetSerialNumberAsync(SensorUnit sensorUnit, int serialNumber)
        {
            return SendEventCommandParameterMessageAsync(sensorUnit, EventId.SerialNumber, serialNumber);
        }

        public Task SendSystemTestAsync(SensorUnit sensorUnit, byte[] parameters)
        {
            return CommandAsync(sensorUnit, SensorMessageType.SystemTest, parameters);
        }

        private static SensorUnit BroadcastUnit => new SensorUnit { SensorSystemPosition = SensorSystemPosition.Broadcast, SensorIdentifier = SensorIdentifier.Unknown };

        #endregion Commands

        #region Logging

        /// <summary>
        /// Starts writing every received byte to a file named after the present time.
        /// </summary>
        public Task EnableLoggerAsync()
        {
            return EnableLoggerAsync($"Sensors_{DateTime.Now:yyyyMMdd_HHmmss}.log");
        }

        public Task EnableLoggerAsync(string fileName)
        {
            logWriter?.Dispose();
            logWriter = new LogWriter(fileName);
            loggingFileName = fileName;
            loggingWatch = Stopwatch.StartNew();
            return Task.CompletedTask;
        }

        public Task DisableLoggerAsync()
        {
            var writer = logWriter;
            logWriter = null;
            writer?.Dispose();
            loggingWatch?.Stop();
            return Task.CompletedTask;
        }

        #endregion Logging

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
            stop.Cancel();
            if (disposing)
            {
                try
                {
                    serialPort?.Close();
                    deviceStream?.Dispose();
                }
                catch (IOException)
                {
                }

                readerThread?.Join(1000);
                logWriter?.Dispose();
                SensorMessageReceived = null;
                SensorDataErrorReceived = null;
            }
        }
    }
}
