using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Xunit;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorService;
using ZalriVia.SensorService.Calibration;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Models.FirmwareModels;

namespace ZalriVia.Tests
{
    // The sensor parts log through the shared NLog set-up, which the logging tests of this
    // collection check.
    [Collection(ZalriViaFolderCollection.Name)]
    public class SensorServiceTests
    {
        private static IConfiguration Configuration(int pollingTimeout = 1000)
        {
            return new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["CoreConfigSettings:PollingTimeout"] = pollingTimeout.ToString() })
                .Build();
        }

        private static SensorServiceImplementation StartService(SensorBusStandIn bus, out int changes)
        {
            var service = new SensorServiceImplementation(Configuration());
            var count = 0;
            service.SensorEntitiesChangeDetected += (s, e) => Interlocked.Increment(ref count);
            Assert.True(service.StartCommunicationWithSensorsAsync(bus.HostPort).Wait(10000));
            Assert.True(SensorBusStandIn.WaitFor(() => service.IsSensorDetectionComplete && service.DetectedSensorEntities.Count == 5, 30000),
                $"{service.DetectedSensorEntities.Count} sensors, detection complete {service.IsSensorDetectionComplete}");
            changes = count;
            return service;
        }

        [Fact]
        public void ReadsTheAnglesOfTheSensorsAndRaisesTheirEvents()
        {
            using (var bus = new SensorBusStandIn("service", 90))
            using (var service = StartService(bus, out var changes))
            {
                Assert.True(changes > 0, "no change event");
                Assert.True(SensorBusStandIn.WaitFor(() => service.DetectedSensorEntities.All(e => e.TiltMeasurementsMessage != null), 10000), "no tilt");

                var boom = service.DetectedSensorEntities.Single(e => e.Sensor.Position == new SensorSystemPosition(1, 0));
                Assert.Equal(Math.Sin(20 * Math.PI / 180), boom.TiltMeasurementsMessage.X, 3);
                Assert.Equal("1002", boom.Sensor.SerialNumber);

                // The sensor's own event, as the main program listens to it.
                var received = new ManualResetEventSlim();
                boom.Sensor.TiltMessageReceived += (s, e) => received.Set();
                Assert.True(received.Wait(5000), "no tilt event");
            }
        }

        [Fact]
        public void CalibratesAPointOfEverySensor()
        {
            using (var bus = new SensorBusStandIn("servicecalibration", 90))
            using (var service = StartService(bus, out _))
            {
                // Point 2 is taken at 90° about Y; each sensor answers with its reading there and
                // the service records it in the entity's table.
                Assert.True(service.CalibrateSensorsAsync(CalibrationAxis.Y, 2, 90f).Wait(10000));

                Assert.True(SensorBusStandIn.WaitFor(() => service.DetectedSensorEntities.All(e => e.CalibrationTable?[2] != null), 10000),
                    string.Join(",", service.DetectedSensorEntities.Select(e => e.Sensor.Position + ":" + e.CalibrationInProgress)));
                var point = service.DetectedSensorEntities.Single(e => e.Sensor.Position == SensorSystemPosition.Base).CalibrationTable[2];
                Assert.Equal(1d, point.X, 3);
                Assert.Equal(CalibrationAxis.Y, point.CalibrationAxis);
                Assert.Equal(90d, point.Angle);
                Assert.Equal(5, service.CalibrationAcknowledgementEntities.Count);
            }
        }

        [Fact]
        public void AfterTheCalibrationIsAcknowledgedTheSensorsStayKnownAndCalibrateAgain()
        {
            using (var bus = new SensorBusStandIn("serviceacknowledge", 90))
            using (var service = StartService(bus, out _))
            {
                Assert.True(service.CalibrateSensorsAsync(CalibrationAxis.Y, 2, 90f).Wait(10000));
                Assert.True(SensorBusStandIn.WaitFor(() => service.DetectedSensorEntities.All(e => e.CalibrationTable?[2] != null), 10000));

                Assert.True(service.AcknowledgeCalibrationDoneAsync().Result);

                Assert.Equal(5, service.DetectedSensorEntities.Count);
                Assert.All(service.DetectedSensorEntities, e => Assert.Null(e.CalibrationTable));
                Assert.True(service.CalibrateSensorsAsync(CalibrationAxis.Y, 3, 135f).Wait(10000));
                Assert.True(SensorBusStandIn.WaitFor(() => service.DetectedSensorEntities.Count == 5 && service.DetectedSensorEntities.All(e => e.CalibrationTable?[3] != null), 10000));
            }
        }

        [Fact]
        public void UpdatesTheFirmwareOfASensorAndReportsProgress()
        {
            using (var bus = new SensorBusStandIn("servicefirmware", 90, 1))
            using (var service = new SensorServiceImplementation(Configuration()))
            {
                Assert.True(service.StartCommunicationWithSensorsAsync(bus.HostPort).Wait(10000));
                Assert.True(SensorBusStandIn.WaitFor(() => service.IsSensorDetectionComplete && service.DetectedSensorEntities.Count == 1, 30000));
                var progress = new List<int>();
                service.NewFirmwareProgressReported += (s, e) => { lock (progress) progress.Add(e.CurrentProgressPercentage); };
                var image = Path.GetTempFileName();
                File.WriteAllBytes(image, Enumerable.Range(0, 8000).Select(i => (byte)(i * 13)).ToArray());

                var update = service.UpdateFirmwareAsync(image, service.DetectedSensorEntities[0].Sensor);

                Assert.True(update.Wait(45000));
                Assert.Equal(FirmwareUpdateState.Success, update.Result);
                lock (progress) Assert.Contains(progress, p => p > 0);
                Assert.Equal(FirmwareUpdateState.InvalidFilePath, service.UpdateFirmwareAsync(image + ".missing", service.DetectedSensorEntities[0].Sensor).Result);
                File.Delete(image);
            }
        }

        [Theory]
        [InlineData(FirmwareCommandToSend.SetOrientation)]
        public void ATestModeCommandTurnsPeriodicSensorInfoRequestsBackOnWhenItEnds(FirmwareCommandToSend command)
        {
            using (var bus = new SensorBusStandIn("servicetestmode", 90))
            using (var service = StartService(bus, out _))
            {
                service.EnableTestMode();
                var boom = service.DetectedSensorEntities.Single(e => e.Sensor.Position == new SensorSystemPosition(1, 0)).Sensor;

                Assert.True(service.SendCommandInTestModeAsync(command, boom).Wait(30000));

                Assert.True(service.SensorTree.IsPeriodicInfoRequestEnabled, "periodic info requests left off");
                Assert.False(service.TestModeInProgress, "test mode left in progress");
            }
        }

        private static CalibrationPoint[] IdealTable() => new CalibrationReference().IdealCalibrationPoints.ToArray();

        public static IEnumerable<object[]> CalibrationTables()
        {
            yield return new object[] { "ideal", IdealTable(), (bool?)true, CalibrationTableStatusValidationCode.Succeeded, -1 };
            var table = IdealTable();
            var p = table[5];
            // Point 5 is taken at 225°, but its values are those of 180°: outside its angle.
            table[5] = new CalibrationPoint(0, -1, 0, p.CalibrationAxis, p.Angle, p.Index);
            yield return new object[] { "outside its angle", table, (bool?)false, CalibrationTableStatusValidationCode.FlaggedDeviation, 5 };
            var noisy = IdealTable().Select(c => new CalibrationPoint(c.X * 1.01, c.Y * 1.01, c.Z * 1.01, c.CalibrationAxis, c.Angle, c.Index)).ToArray();
            yield return new object[] { "within the deviation", noisy, (bool?)true, CalibrationTableStatusValidationCode.Succeeded, -1 };
            yield return new object[] { "fifteen points", IdealTable().Take(15).ToArray(), null, CalibrationTableStatusValidationCode.FailedToRetrieveData, -1 };
            var wrongAxis = IdealTable();
            wrongAxis[10] = new CalibrationPoint(wrongAxis[10].X, wrongAxis[10].Y, wrongAxis[10].Z, CalibrationAxis.Y, wrongAxis[10].Angle, 10);
            yield return new object[] { "wrong axis", wrongAxis, (bool?)false, CalibrationTableStatusValidationCode.FlaggedDeviation, 10 };
        }

        [Theory]
        [MemberData(nameof(CalibrationTables))]
        public async Task ValidatesACalibrationTableAgainstTheIdealOne(string name, CalibrationPoint[] table, bool? success, CalibrationTableStatusValidationCode code, int flagged)
        {
            using (var service = new SensorServiceImplementation(Configuration()))
            {
                var result = await service.ValidateSensorCalibrationTableAsync(new SensorEntity { CalibrationTable = table });

                Assert.True(success == result.Success, name);
                Assert.Equal(code, result.StatusCode);
                if (flagged >= 0)
                {
                    Assert.Equal(flagged, Assert.Single(result.FlaggedCalibrationPoints).Index);
                }
                else
                {
                    Assert.Empty(result.FlaggedCalibrationPoints);
                }
            }
        }
    }
}
