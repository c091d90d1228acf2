using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using ZalriVia.SensorModule.Factory;

namespace ZalriVia.Tests
{
    // The sensor parts log through the shared NLog set-up, which the logging tests of this
    // collection check.
    [Collection(ZalriViaFolderCollection.Name)]
    public class SensorModuleTests
    {
        [Fact]
        public async Task DiscoversTheSensorsOnAPortAndBuildsTheTree()
        {
            using (var bus = new SensorBusStandIn("tree", 60))
            using (var tree = new SensorTree { PortName = bus.HostPort })
            {
                Assert.True(await tree.StartCommunicationWithSensorsAsync());

                Assert.True(SensorBusStandIn.WaitFor(() => tree.Sensors.Count == 5, 20000), $"{tree.Sensors.Count} sensors");
                var sensors = tree.Sensors.ToList();
                // Four sensors share one type; each keeps its own entry and position.
                Assert.Equal(new[] { "0:0", "1:0", "2:0", "3:0", "3:1" }, sensors.Select(s => s.Position.ToString()).OrderBy(p => p));
                Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, sensors.Select(s => s.SerialNumber).OrderBy(n => n));
                Assert.All(sensors, s => Assert.IsType<WS17Sensor>(s));
                Assert.Equal(SensorSystemPosition.Base, tree.BaseSensorUnit.SensorSystemPosition);
            }
        }

        [Fact]
        public async Task StartingCommunicationAgainPassesEachNewSensorOnOnce()
        {
            using (var bus = new SensorBusStandIn("treerestart", 60))
            using (var tree = new SensorTree { PortName = bus.HostPort })
            {
                var added = 0;
                tree.CollectionChanged += (s, e) =>
                {
                    if (e.Action == NotifyCollectionChangedAction.Add)
                    {
                        Interlocked.Add(ref added, e.NewItems.Count);
                    }
                };

                Assert.True(await tree.StartCommunicationWithSensorsAsync());
                Assert.True(await tree.StartCommunicationWithSensorsAsync());

                Assert.True(SensorBusStandIn.WaitFor(() => tree.Sensors.Count == 5 && added >= 5, 20000), $"{tree.Sensors.Count} sensors, {added} added");
                Thread.Sleep(1000);
                Assert.Equal(5, added);
            }
        }

        [Theory]
        [InlineData(SensorIdentifier.ZalriViaCS21, SensorType.cs21, typeof(CS21Sensor))]
        [InlineData(SensorIdentifier.ZalriViaWS17, SensorType.ws17, typeof(WS17Sensor))]
        [InlineData(SensorIdentifier.Jalredor, SensorType.Jalredor, typeof(JalredorSensor))]
        [InlineData(SensorIdentifier.Unknown, SensorType.ws17, null)]
        [InlineData(SensorIdentifier.ZalriViaWS17, SensorType.Jalredor, null)]
        public void TheFactoryBuildsTheSensorClassOfItsIdentifierAndType(SensorIdentifier identifier, SensorType type, Type expected)
        {
            var file = Path.GetTempFileName();
            using (var system = SensorSystem.ReplayFile(file))
            {
                var information = new TestSensorInformation { Position = new SensorSystemPosition(2, 0), SensorIdentifier = identifier, FirmwareVersion = new Version(2, 0), SerialNumber = "7", SensorType = type };

                var sensor = FactoryProducer.GetFactory(system, identifier)?.GetSensor(information);

                Assert.Equal(expected, sensor?.GetType());
                (sensor as IDisposable)?.Dispose();
            }

            File.Delete(file);
        }
    }
}
