using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The sensor bus stand-in: a socat pseudo-terminal pair and the device script
    /// (stubs/AngleSensorDevice) on one end. <see cref="HostPort"/> is the end the program opens.
    /// The script stops by itself after <paramref name="seconds"/>; Dispose ends both processes.
    /// </summary>
    internal sealed class SensorBusStandIn : IDisposable
    {
        private readonly Process socat;
        private readonly Process device;

        public SensorBusStandIn(string name, int seconds = 120, int sensors = 5)
        {
            HostPort = Path.Combine(Path.GetTempPath(), $"ttySensorHost_{name}_{Process.GetCurrentProcess().Id}");
            var devicePort = Path.Combine(Path.GetTempPath(), $"ttySensorDevice_{name}_{Process.GetCurrentProcess().Id}");
            socat = Process.Start(new ProcessStartInfo("socat", $"-T 30 pty,raw,echo=0,link={HostPort} pty,raw,echo=0,link={devicePort}") { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            while (!(File.Exists(HostPort) && File.Exists(devicePort)) && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }

            try
            {
                device = Process.Start(new ProcessStartInfo("python3", $"\"{Script}\" {devicePort} --seconds {seconds} --sensors {sensors}") { UseShellExecute = false });
            }
            catch
            {
                socat.Kill();
                throw;
            }

            Thread.Sleep(300);
        }

        public string HostPort { get; }

        private static string Script
        {
            get
            {
                var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (directory != null && !File.Exists(Path.Combine(directory.FullName, "stubs", "AngleSensorDevice", "angle_sensor_device.py")))
                {
                    directory = directory.Parent;
                }

                return Path.Combine(directory.FullName, "stubs", "AngleSensorDevice", "angle_sensor_device.py");
            }
        }

        /// <summary>Polls until the condition holds or the timeout passes; tells which.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMilliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMilliseconds)
            {
                if (condition())
                {
                    return true;
                }

                Thread.Sleep(100);
            }

            return condition();
        }

        public void Dispose()
        {
            foreach (var process in new[] { device, socat }.Where(p => p != null))
            {
                try
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit(2000);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }

    internal sealed class TestSensorInformation : ISensorInformation
    {
        public SensorSystemPosition Position { get; set; }
        public SensorIdentifier SensorIdentifier { get; set; }
        public SensorMessageType Id { get; set; }
        public Version FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        public SensorType? SensorType { get; set; }
    }

    /// <summary>
    /// A WS-17 taking a firmware image of <paramref name="words"/> words (more than 256), one
    /// window of 256 slots at a time, whose answer to the first sending of the last window is
    /// lost on the bus; it answers the same window sent again.
    /// </summary>
    internal sealed class LossyFirmwareBus : ISensorSystem
    {
        private readonly SensorUnit unit;
        private readonly int words;
        private int packets;
        private int notifications;

        public LossyFirmwareBus(SensorUnit unit, int words)
        {
            this.unit = unit;
            this.words = words;
        }

        public int Bitrate => 0;
        public string LoggingFileName => null;
        public TimeSpan LoggingTime => TimeSpan.Zero;
        public System.IO.Ports.SerialPort SerialPort => null;
        public bool EnableAutoUndetectMode => false;

        public event EventHandler<EventArgs> SensorDataErrorReceived { add { } remove { } }
        public event EventHandler<SensorMessageReceivedEventArgs> SensorMessageReceived;

        public Task CommandAsync(SensorUnit sensorUnit, SensorMessageType pgn, params byte[] parameters)
        {
            if (pgn == SensorMessageType.FirmwareNotification && Interlocked.Increment(ref notifications) == 1)
            {
                Answer(UpdateStatus.InProgress, 0, 0);
            }
            else if (pgn == SensorMessageType.FirmwarePacket)
            {
                var sent = Interlocked.Increment(ref packets);
                var lastWindow = words - 256;
                if (sent == 256)
                {
                    // The sensor writes the first window to its flash before it asks for the next.
                    Answer(UpdateStatus.InProgress, 256, 3000);
                }
                else if (sent == 256 + 2 * lastWindow)
                {
                    Answer(UpdateStatus.Success, 512, 0);
                }
            }

            return Task.CompletedTask;
        }

        private void Answer(UpdateStatus status, uint index, int delay)
        {
            var identifier = (ushort)unit.SensorIdentifier;
            var data = new byte[] { unit.SensorSystemPosition.Value, 0x10, 0xFF, 0x01, (byte)identifier, (byte)(identifier >> 8), (byte)status, (byte)index, (byte)(index >> 8), (byte)(index >> 16) };
            Task.Delay(delay).ContinueWith(_ => SensorMessageReceived?.Invoke(this, new SensorMessageReceivedEventArgs(new FirmwarePacketRequestMessage(data))));
        }

        public Task CalibrateAsync(SensorUnit sensorUnit, CalibrationAxis axis, byte index, float angle) => Task.CompletedTask;
        public Task CalibrateGyroAsync() => Task.CompletedTask;
        public Task CalibrateGyroAsync(SensorUnit sensorUnit) => Task.CompletedTask;
        public Task ClearCalibrationAsync(SensorUnit sensorUnit, CalibrationAxis axis) => Task.CompletedTask;
        public Task DisableLoggerAsync() => Task.CompletedTask;
        public Task EnableLoggerAsync() => Task.CompletedTask;
        public Task EnableLoggerAsync(string fileName) => Task.CompletedTask;
        public Task SendEventCommandParameterMessageAsync(SensorUnit sensorUnit, EventId eventId, int data) => Task.CompletedTask;
        public Task SendMessageAsync(SensorUnit sensorUnit, ICommand command) => Task.CompletedTask;
        public Task SensorDebugInfoRequestAsync(SensorUnit sensorUnit) => Task.CompletedTask;
        public Task SensorInfoRequestAsync(SensorUnit sensorUnit) => Task.CompletedTask;
        public Task SetControlLoopFrequencyAsync(SensorUnit sensorUnit, int frequency) => Task.CompletedTask;
        public Task SetDataFormatAsync(SensorUnit sensorUnit, DataFormat format) => Task.CompletedTask;
        public Task SetGyroBandwidthAsync(SensorUnit sensorUnit, int bandwidth) => Task.CompletedTask;
        public Task SetMadgwickBetaAsync(SensorUnit sensorUnit, int beta) => Task.CompletedTask;
        public Task SetOrientationAsync(SensorUnit sensorUnit, SensorOrientation orientation) => Task.CompletedTask;
        public Task SetSamplingFrequencyAsync(SensorUnit sensorUnit, int frequency) => Task.CompletedTask;
        public Task SetSerialNumberAsync(SensorUnit sensorUnit, int serialNumber) => Task.CompletedTask;
        public Task SendSystemTestAsync(SensorUnit sensorUnit, byte[] parameters) => Task.CompletedTask;
        public Task SensorInfoRequestAsync() => Task.CompletedTask;

        public void Dispose()
        {
        }
    }

    // The sensor parts log through the shared NLog set-up, which the logging tests of this
    // collection check.
    [Collection(ZalriViaFolderCollection.Name)]
    public class MachineSensorsTests
    {
        // A calibration command from the sensor at node 1, branch 0 (WS-17 backup, identifier
        // 31525): point 2 at 90° about Y. Header 01 | 0D FF 00 | 25 7B, parameters 00 02 FC 3F 01,
        // CRC-16 6A 07, COBS-stuffed (the zeros become counts) and closed by 00. The bytes come from
        // the device stand-in's own CRC and COBS code, not from the code under test.
        private static readonly byte[] CalibrationCommandFrame =
        {
            0x04, 0x01, 0x0D, 0xFF, 0x03, 0x25, 0x7B, 0x07, 0x02, 0xFC, 0x3F, 0x01, 0x6A, 0x07, 0x00
        };

        private static (List<ISensorMessage> messages, int errors) Replay(params byte[][] frames)
        {
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, frames.SelectMany(f => f).ToArray());
            var messages = new ConcurrentQueue<ISensorMessage>();
            int errors = 0;
            using (var system = SensorSystem.ReplayFile(file))
            {
                system.SensorMessageReceived += (s, e) => messages.Enqueue(e.Message);
                system.SensorDataErrorReceived += (s, e) => Interlocked.Increment(ref errors);
                SensorBusStandIn.WaitFor(() => messages.Count + errors >= frames.Length, 5000);
            }

            File.Delete(file);
            return (messages.ToList(), errors);
        }

        [Fact]
        public void EncodesACommandAndDecodesTheSensorsFrameIntoItsMessage()
        {
            var unit = new SensorUnit { SensorSystemPosition = new SensorSystemPosition(1, 0), SensorIdentifier = SensorIdentifier.ZalriViaWS17 };
            var encoded = SensorSystem.EncodeFrame(unit, SensorMessageType.CalibrationCommand, new byte[] { 0x00, 0x02, 0xFC, 0x3F, 0x01 });
            Assert.Equal(CalibrationCommandFrame, encoded);

            var (messages, errors) = Replay(CalibrationCommandFrame);

            Assert.Equal(0, errors);
            var command = Assert.IsType<CalibrationCommandMessage>(Assert.Single(messages));
            Assert.Equal(new SensorSystemPosition(1, 0), command.Position);
            Assert.Equal(SensorIdentifier.ZalriViaWS17, command.SensorIdentifier);
            Assert.Equal(2, command.PointIndex);
            Assert.Equal(90d, command.JigAngle, 6);
            Assert.Equal(CalibrationAxis.Y, command.AxisOfRotation);
        }

        public static IEnumerable<object[]> BrokenFrames()
        {
            var badCrc = (byte[])CalibrationCommandFrame.Clone();
            badCrc[12] ^= 0x01;
            yield return new object[] { "bad CRC", badCrc, false };
            // A calculated-angles frame with only the pitch: the CRC is right but the roll is
            // missing.
            yield return new object[] { "cut short", SensorSystem.EncodeFrame(new SensorUnit { SensorSystemPosition = SensorSystemPosition.Base, SensorIdentifier = SensorIdentifier.ZalriVia }, SensorMessageType.CalculatedAngles, new byte[] { 0x10, 0x00 }), false };
            yield return new object[] { "only a header", new byte[] { 0x02, 0x01, 0x01, 0x00 }, false };
            yield return new object[] { "unknown type", SensorSystem.EncodeFrame(new SensorUnit { SensorSystemPosition = SensorSystemPosition.Base, SensorIdentifier = SensorIdentifier.ZalriVia }, (SensorMessageType)0xFF42, new byte[] { 0x01 }), true };
        }

        [Theory]
        [MemberData(nameof(BrokenFrames))]
        public void AFrameThatFailsTheCheckIsReportedAndAnUnknownTypeStillArrives(string name, byte[] frame, bool arrives)
        {
            var (messages, errors) = Replay(frame);

            if (arrives)
            {
                var unknown = Assert.IsType<UnknownMessage>(Assert.Single(messages));
                Assert.Equal(SensorMessageType.Unknown, unknown.Id);
                Assert.Equal(0xFF42, unknown.MessageType);
                Assert.Equal(0, errors);
            }
            else
            {
                Assert.True(errors == 1, name);
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void GyroScaleFollowsTheFirmwareVersion()
        {
            var data = new byte[] { 0x00, 0x02, 0xFF, 0x00, 0x25, 0x03, 0xE8, 0x03, 0x00, 0x00, 0x00, 0x00 };
            Assert.Equal(3.8, new GyroMeasurementsMessage(data, new Version(1, 0)).X, 6);
            Assert.Equal(7.6, new GyroMeasurementsMessage(data, new Version(2, 1)).X, 6);
        }

        [Fact]
        public async Task ReadsTheCalibrationTableASensorHolds()
        {
            using (var bus = new SensorBusStandIn("calibration", 60, 2))
            using (var system = new SensorSystem(bus.HostPort))
            {
                var info = new TestSensorInformation { Position = new SensorSystemPosition(1, 0), SensorIdentifier = SensorIdentifier.ZalriViaWS17, FirmwareVersion = new Version(2, 1), SerialNumber = "1002", SensorType = SensorType.ws17 };
                using (var sensor = new WS17Sensor(system, info))
                {
                    var read = sensor.Calibration.ReadAsync();
                    var finished = await Task.WhenAny(read, Task.Delay(30000));

                    Assert.Same(read, finished);
                    var points = read.Result;
                    Assert.Equal(Enumerable.Range(0, 16), points.Select(p => p.Index));
                    Assert.Equal(1d, points[2].X, 3);
                    Assert.Equal(90d, points[2].Angle, 2);
                    Assert.Equal(CalibrationAxis.Y, points[2].CalibrationAxis);
                    Assert.Equal(CalibrationAxis.X, points[12].CalibrationAxis);
                    Assert.Equal(1d, points[12].Z, 3);
                }
            }
        }

        [Fact]
        public async Task SendsAFirmwareImageInBlocksAndReportsProgress()
        {
            using (var bus = new SensorBusStandIn("firmware", 60, 2))
            using (var system = new SensorSystem(bus.HostPort))
            {
                var info = new TestSensorInformation { Position = new SensorSystemPosition(1, 0), SensorIdentifier = SensorIdentifier.ZalriViaWS17, FirmwareVersion = new Version(2, 1), SerialNumber = "1002", SensorType = SensorType.ws17 };
                using (var sensor = new WS17Sensor(system, info))
                {
                    var image = Path.GetTempFileName();
                    File.WriteAllBytes(image, Enumerable.Range(0, 8000).Select(i => (byte)(i * 7 + 3)).ToArray());
                    var progress = new ConcurrentQueue<int>();
                    sensor.NewFirmwareProgressReported += (s, e) => progress.Enqueue(e.CurrentProgressPercentage);

                    var update = sensor.UpdateFirmwareAsync(image);
                    var finished = await Task.WhenAny(update, Task.Delay(45000));

                    Assert.Same(update, finished);
                    Assert.True(update.Result);
                    Assert.Contains(progress, p => p > 0 && p < 100);
                    File.Delete(image);
                }
            }
        }

        [Fact]
        public async Task ResendsTheLastFirmwareWindowWhenTheSensorsAnswerIsLost()
        {
            // 1100 bytes are 275 words: a full window of 256 and a last one of 19.
            var unit = WS17Sensor.GetSensorUnit(new SensorSystemPosition(1, 0));
            var image = Path.GetTempFileName();
            File.WriteAllBytes(image, Enumerable.Range(0, 1100).Select(i => (byte)(i * 5 + 1)).ToArray());
            using (var bus = new LossyFirmwareBus(unit, 275))
            using (var transmission = new FirmwareTransmission(bus, unit, image))
            {
                // The watchdog resends a window 20 s after it went out unanswered.
                var update = transmission.UpdateFirmwareAsync(null);
                var finished = await Task.WhenAny(update, Task.Delay(40000));

                Assert.Same(update, finished);
                Assert.Equal(UpdateStatus.Success, update.Result);
            }

            File.Delete(image);
        }

        [Fact]
        public void AJalredorSensorTiltedBackReportsANegativeTilt()
        {
            // X is -1.50° (raw -150 = 6A FF), Y 2.50° (raw 250 = FA 00).
            var data = new byte[] { 0x01, 0xB8, 0xFF, 0x00, 0x6A, 0xFF, 0xFA, 0x00, 0x00, 0x00, 0x0A, 0x00 };
            var tilt = new TiltMeasurement(data);

            Assert.Equal(-1.5, tilt.X, 6);
            Assert.Equal(2.5, tilt.Y, 6);
        }

        [Theory]
        [InlineData(TransmissionMode.Synchronous, 0x00)]
        [InlineData(TransmissionMode.Asynchronous, 0x02)]
        public void SendsTheJalredorTransmissionModeAsTheSensorReadsIt(TransmissionMode mode, int bit)
        {
            // Byte 1, bit 1: 0 = synchronous, 1 = individual frames.
            var bytes = new CommunicationSettings(10, false, mode, false, false, 4).Encode();

            Assert.Equal(bit, bytes[1] & 0x02);
        }
    }
}
