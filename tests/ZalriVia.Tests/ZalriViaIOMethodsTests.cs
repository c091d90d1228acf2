using System;
using System.IO;
using System.Text;
using ClassDefinitions;
using Xunit;
using ZalriViaIOMethods;
using ZalriViaIOMethods.FileReaders;

namespace ZalriVia.Tests
{
    public class ZalriViaIOMethodsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ZalriViaIOMethodsTests_" + Guid.NewGuid().ToString("N"));

        public ZalriViaIOMethodsTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { Directory.Delete(folder, true); }

        private const string Backup =
            "<Backup>" +
            "<MACHINE><MachineName>Ex1</MachineName><Type>Excavator</Type>" +
            "<BUCKETDIMENSIONS><Width>1,2</Width><Tilt>NOT SET</Tilt></BUCKETDIMENSIONS>" +
            "<BUCKET_HEIGHTS><Bottom>0.35</Bottom></BUCKET_HEIGHTS>" +
            "<CALIBRATIONS><BALANCE><MachineName>Ex1</MachineName><BUCKETDIMENSIONS><Teeth>NOTHING</Teeth><Edge>0.8</Edge></BUCKETDIMENSIONS></BALANCE></CALIBRATIONS>" +
            "</MACHINE>" +
            "<MACHINE><MachineName>Dozer</MachineName><Type>Wheel</Type></MACHINE>" +
            "<MACHINE><MachineName>NoType</MachineName></MACHINE>" +
            "<Sensors><Sensor><SensorName>Boom</SensorName><Type>Angle</Type></Sensor></Sensors>" +
            "<MEASURES><MachineName>Ex1</MachineName><Boom>5.6</Boom></MEASURES>" +
            "<CoordinateControl><MachineName>Ex1</MachineName><TimeTaken>132000000000000000</TimeTaken><User>bob</User><Id>7</Id>" +
            "<P1><X>0,01</X><Y>0.02</Y><Z>-0.03</Z></P1><P2><X>0.5</X></P2></CoordinateControl>" +
            "</Backup>";

        [Fact]
        public void BackupListsMachinesSensorsAndCoordinateChecks()
        {
            XMLBackupImportClass.GetMachinesAndSensors(Encoding.UTF8.GetBytes(Backup), out string[] machineNames, out string[] machineTypes,
                out string[] sensorNames, out string[] sensorTypes, out CoordinateControlClass[] controls);

            Assert.Equal(new[] { "Ex1", "Dozer" }, machineNames);
            Assert.Equal(new[] { "Excavator", "Wheel" }, machineTypes);
            Assert.Equal(new[] { "Boom" }, sensorNames);
            Assert.Equal(new[] { "Angle" }, sensorTypes);
            CoordinateControlClass control = Assert.Single(controls);
            Assert.Equal("Ex1", control.MachineName);
            Assert.Equal("bob", control.User.Username);
            Assert.Equal(7, control.User.ID);
            Assert.Equal(DateTime.FromFileTime(132000000000000000), control.TimeTaken.LocalDateTime);
            Assert.Equal(new[] { 0.01, 0.5 }, control.XDifference);
            Assert.Equal(new[] { 0.02 }, control.YDifference);
            Assert.Equal(new[] { -0.03 }, control.ZDifference);
        }

        [Fact]
        public void MalformedBackupGivesEmptyLists()
        {
            XMLBackupImportClass.GetMachinesAndSensors(Encoding.UTF8.GetBytes("<Backup><MACHINE>"), out string[] machineNames, out string[] machineTypes,
                out string[] sensorNames, out string[] sensorTypes, out CoordinateControlClass[] controls);

            Assert.Empty(machineNames);
            Assert.Empty(sensorTypes);
            Assert.Empty(controls);
        }

        [Fact]
        public void BackupGivesTheMeasurementsAndBucketsOfOneMachine()
        {
            XMLBackupImportClass.GetMachineAndBuckets(Encoding.UTF8.GetBytes(Backup), out string[] measurementNames, out string[] measurements,
                out string[] calibrationNames, out string[] calibrations, out string[] bucketNames, out string[] bucketMeasurements, "Ex1");

            Assert.Equal(new[] { "Ex1", "Width", "Tilt", "MachineName", "Boom" }, measurementNames);
            Assert.Equal(new[] { "Excavator", "1,2", "FALSE", "Ex1", "5.6" }, measurements);
            Assert.Equal(new[] { "Bottom" }, calibrationNames);
            Assert.Equal(new[] { "0.35" }, calibrations);
            Assert.Equal(new[] { "BALANCE", "MachineName", "Teeth", "Edge" }, bucketNames);
            Assert.Equal(new[] { "", "Ex1", "FALSE", "0.8" }, bucketMeasurements);
        }

        private static string KofLine(string name, string north, string east, string height)
        {
            return string.Format("HS  {0,-10} {1,-8} {2,12} {3,11} {4,8}", name, "", north, east, height);
        }

        [Fact]
        public void KofFileCoordinatesAreRead()
        {
            string file = Path.Combine(folder, "points.kof");
            File.WriteAllLines(file, new[]
            {
                "-05 header line",
                KofLine("\"P1\"", "6650000.123", "600000,5", "12.25"),
                KofLine("P2", "6650010.000", "600010.000", "13.5").Substring(0, 48), // no height column
            });

            var reader = new DPOfficeKof_Reader(file);

            Assert.Equal(2, reader.coordinates.Count);
            Assert.Equal("P1", reader.coordinates[0].Name.Trim());
            Assert.Equal(6650000.123, reader.coordinates[0].North, 6);
            Assert.Equal(600000.5, reader.coordinates[0].Easting, 6);
            Assert.Equal(12.25, reader.coordinates[0].Height, 6);
            Assert.Equal(0, reader.coordinates[1].Height);
        }

        [Fact]
        public void TextCoordinatesAreReadWithTheCodeInTheName()
        {
            string file = Path.Combine(folder, "points.txt");
            File.WriteAllLines(file, new[] { "P1,100.5,200,3", "P2,101,201.25,4,KUM" });

            var reader = new TxtCoordinates_Reader(file);

            Assert.Equal(new[] { "P1", "P2-KUM" }, reader.coordinates.ConvertAll(c => c.Name).ToArray());
            Assert.Equal(100.5, reader.coordinates[0].North);
            Assert.Equal(201.25, reader.coordinates[1].Easting);
            Assert.Equal(4, reader.coordinates[1].Height);
        }

        [Fact]
        public void FoldersAreCopiedWithoutTheExcludedFilesAndMovedOver()
        {
            string from = Path.Combine(folder, "from");
            string to = Path.Combine(folder, "to");
            FileMethods.WriteAllBytes(Path.Combine(from, "a.dll"), new byte[] { 1, 2 });
            FileMethods.WriteAllBytes(Path.Combine(from, "sub", "b.txt"), new byte[] { 3 });
            FileMethods.WriteAllBytes(Path.Combine(from, "sub", "Skip.ME"), new byte[] { 4 });

            string[] found = FileMethods.CopyAllFilesAndFolders(from, to, new[] { "skip.me" });

            Assert.Equal(3, found.Length);
            Assert.Equal(new byte[] { 3 }, FileMethods.ReadAllBytes(Path.Combine(to, "sub", "b.txt")));
            Assert.False(File.Exists(Path.Combine(to, "sub", "Skip.ME")));

            FileMethods.WriteAllBytes(Path.Combine(to, "a.dll"), new byte[] { 9 });
            FileMethods.MoveAndOverWriteFilesInDirectoryAndSubDirectories(from, to);

            Assert.Equal(new byte[] { 1, 2 }, FileMethods.ReadAllBytes(Path.Combine(to, "a.dll")));
            Assert.True(File.Exists(Path.Combine(to, "sub", "Skip.ME")));
            Assert.Empty(FileMethods.GetFilesInDirectoryAndSubDirectories(from));
            Assert.Empty(FileMethods.ReadAllBytes(Path.Combine(from, "a.dll"))); // a missing file reads as empty
        }

        [Fact]
        public void AFileThatAnotherReaderHoldsOpenIsReadInFull()
        {
            string path = Path.Combine(folder, "held.bin");
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });

            using (File.OpenRead(path))
                Assert.Equal(new byte[] { 1, 2, 3 }, FileMethods.ReadAllBytes(path));
        }

        [Theory]
        [InlineData("BribeNia.exe", true)]
        [InlineData("ForStartupAndProgramUpdate.dll", true)]
        [InlineData("ZalriVia.exe", false)]
        public void UpdateFilesOfTheDatabasePartAreFilteredOut(string name, bool filtered)
        {
            Assert.Equal(filtered, FileMethods.FilterFileForDatabase(new FileStruct { Name = name }));
        }

        [Theory]
        [InlineData("1.0.0.0", "2.0.0.0", true)]
        [InlineData("2.0.0.0", "1.9.0.0", false)]
        [InlineData("1.2.0.0", "1.3.0.0", true)]
        [InlineData("1.2.0.5", "1.2.0.4", false)]
        [InlineData("1.2.0.4", "1.2.0.5", true)]
        [InlineData("1.2.3.4", "1.2.3.4", false)]
        [InlineData("1.2.3.9", "1.2.4.0", true)]
        [InlineData("1.2.4.0", "1.2.3.9", false)]
        [InlineData("1.2.3.30000", "1.2.3.40000", true)]
        public void NewerVersionIsRecognised(string oldVersion, string newVersion, bool greater)
        {
            Assert.Equal(greater, UpdateMethods.VersionGreater(new Version(oldVersion), new Version(newVersion)));
        }

        [Fact]
        public void ImageReaderTimerMeasuresSeconds()
        {
            // ReadImageSQL reports progress when this timer passes one second.
            var timer = new TimerClass();
            System.Threading.Thread.Sleep(100);

            double elapsed = timer.TimeElapsed();

            Assert.InRange(elapsed, 0.09, 10);
            timer.ResetStartTime();
            Assert.True(timer.TimeElapsed() < elapsed);
        }
    }
}
