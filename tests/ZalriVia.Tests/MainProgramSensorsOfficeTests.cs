using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using Xunit;
using Xunit.Abstractions;
using TorlaLin.Enums;
using ZalriVia.ReadWriteClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The sensor and office jobs through the main program's own classes: the wired sensors read through
    /// the serial-port supervisor, the office sync with no office server, the migration of an older
    /// settings file, a kit exported and read back, and the unhandled-exception path. Each test
    /// has its own settings folder (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    [Collection(ZalriViaFolderCollection.Name)]
    public class MainProgramSensorsOfficeTests : IDisposable
    {
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaSensorsOffice_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly ITestOutputHelper output;

        public MainProgramSensorsOfficeTests(ITestOutputHelper output)
        {
            this.output = output;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        private static MainMenuForm MakeMainWindow()
        {
            var settings = new ExcavatorSettingsIO();
            var window = MainProgramWindow.Make(settings, false);
            settings.mainMenuForm = window;
            return window;
        }

        /// <summary>Runs the window thread's messages until the condition holds or the time is up; tells which.</summary>
        private static bool PumpUntil(Func<bool> condition, int timeoutMilliseconds)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                {
                    return false;
                }
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void TheWiredSensorChainIsReadThroughTheSupervisorForTheMainWindow()
        {
            using (var window = MakeMainWindow())
            using (var bus = new SensorBusStandIn("mainprogram", 60))
            {
                var supervisor = SerialPortSupervisor.CreateForMainMenu(window, bus.HostPort);
                try
                {
                    var start = supervisor.StartReadingSensorsAsync(false);
                    Assert.True(PumpUntil(() => start.IsCompleted, 20000), "the start of reading did not end");
                    Assert.True(start.Result, "start failed: " + supervisor.SensorStartException);

                    // the five sensors are found and stored with their places on the chain (App.config)
                    bool stored = PumpUntil(() => supervisor.MainMenuReadingsTaken > 3
                        && window.ex.ReadWiredSensorPositionType(TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor) == "3:1", 30000);
                    output.WriteLine("readings " + supervisor.MainMenuReadingsTaken + ", " + supervisor.WiredSensorLogic?.DetectedSensorEntities?.Count + " sensors; " + supervisor.SensorAnglesLine());
                    Assert.True(stored, "the chain was not read");
                    Assert.Equal("1:0", window.ex.ReadWiredSensorPositionType(TorlaLin.Sensor.enumTypeOfSensor.BoomSensor));

                    // the boom sensor (tilted 20 degrees) is sensor one of the main window's chain
                    Assert.Equal(TorlaLin.Sensor.enumTypeOfSensor.BoomSensor.ToString(), supervisor.SensorOneIs.ToString());
                    var boom = supervisor.workerThreadReadProgress_SensorOne;
                    Assert.True(PumpUntil(() => boom.GetSetAcc_X != 0f, 10000), "no accelerations of the boom sensor");
                    Assert.Equal(Math.Sin(20 * Math.PI / 180), boom.GetSetAcc_X, 2);

                    // the chain is told again to send the sensors' own angles (every 20 s); the main window's readings
                    // take them (MapReceivedAngles): the boom's 20 degrees and the arm's -35 as the screens read them
                    bool angles = PumpUntil(() => Math.Abs(supervisor.fBoomAngle_UpdatedFromGetBoomAngle - 20 * Math.PI / 180) < 0.001
                        && Math.Abs(supervisor.fArmAngle_UpdatedFromGetArmAngle + 35 * Math.PI / 180) < 0.001, 35000);
                    Assert.True(angles, "the sensors' angles did not reach the main window: " + supervisor.SensorAnglesLine());

                    // the base sensor streams its tilt and gyro rates (tilt format): its status screen shows the
                    // stand-in's 1.5 and -0.5 degrees (pitch in the program's sense), calibrated and raw
                    using (var status = new TorlaLin.Forms.Sensor.SensorInfo.SensorInfoForm(window, TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor, false, false) { Visible = true })
                    {
                        Func<string, float> shown = name => (float)MainProgramWindow.Field(status, name);
                        Assert.True(PumpUntil(() => new[] { "fAngle", "fRawAngle" }.All(f => Math.Abs(shown(f) - 1.5f) < 0.1f)
                            && new[] { "fRollAngle", "fRawRollAngle" }.All(f => Math.Abs(shown(f) + 0.5f) < 0.1f), 20000),
                            $"status screen: pitch {shown("fAngle")}, roll {shown("fRollAngle")}, raw {shown("fRawAngle")}, {shown("fRawRollAngle")}");
                    }
                }
                finally
                {
                    // the tree's status timer runs on (the program keeps its tree while it runs): emptied, it drops
                    // no sensor later, which would ask the user about it from the timer's thread during later tests
                    supervisor.WiredSensorLogic?.SensorTree?.Sensors.Clear();
                    supervisor.WiredSensorLogic?.Dispose();
                }
            }
        }

        /// <summary>
        /// "Calibrate arm sensor" of the to-do list while the chain streams: the calibration screen takes
        /// the sensor data once its window exists, on the window's thread (made before, its handler drew
        /// from the chain's timer thread, which aborted the program in the drawing library now and then).
        /// </summary>
        [Fact]
        public void TheArmCalibrationTakesTheSensorDataOnceItsWindowExists()
        {
            using (var window = MakeMainWindow())
            using (var bus = new SensorBusStandIn("armcalibration", 60))
            {
                var supervisor = SerialPortSupervisor.CreateForMainMenu(window, bus.HostPort);
                TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm screen = null;
                try
                {
                    var start = supervisor.StartReadingSensorsAsync(false);
                    Assert.True(PumpUntil(() => start.IsCompleted && supervisor.MainMenuReadingsTaken > 3, 30000), "the chain was not read");

                    // as the to-do list makes it (DiggingWarningsForm.GoToSensorCalibrateForm), shown a moment later
                    screen = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(window, window.ex.ArmSensorNotCalibrated, "", false);
                    Thread.Sleep(1000);
                    Assert.Equal(0, (int)MainProgramWindow.Field(screen, "iNewSensorDataCounter"));
                    screen.Visible = true;
                    Assert.True(PumpUntil(() => (int)MainProgramWindow.Field(screen, "iNewSensorDataCounter") > 0, 5000), "the shown screen took no sensor data");
                }
                finally
                {
                    screen?.DisposeAndClose();
                    supervisor.WiredSensorLogic?.SensorTree?.Sensors.Clear();
                    supervisor.WiredSensorLogic?.Dispose();
                }
            }
        }

        /// <summary>Retry on the screen that looks for the sensors without contact asks the chain to look again.</summary>
        [Fact]
        public void RetryOnTheDiagnosisScreenLooksForTheSensorsAgain()
        {
            using (var window = MakeMainWindow())
            {
                var supervisor = SerialPortSupervisor.CreateForMainMenu(window, "");
                // the worker thread's report of sensor one
                supervisor.GetReadProgressArgs(null, new TorlaLin.Sensor.WorkerThreadReadProgress(1, 0, 0, 0, 0, 0, 0, 0, 4f, 0, 0));
                var screen = new TorlaLin.Forms.Sensor.DiagnosingWhichSensorNotResponding(window);
                try
                {
                    MainProgramWindow.Press(screen, "RetryButton");
                    Assert.True(supervisor.workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors);
                }
                finally
                {
                    screen.DisposeAndClose();
                }
            }
        }

        /// <summary>
        /// A sensor reading the chain raises as a 3D view screen (camera position, 3D zoom, top view zoom) closes (the chain's thread has
        /// taken the screen's handler, the screen closes, then the handler runs): the closed screen draws
        /// nothing and is not attached again.
        /// </summary>
        [Theory]
        [InlineData("CameraPositionForm")]
        [InlineData("ThreeDZoomForm")]
        [InlineData("TopViewZoomForm")]
        public void AReadingRaisedAsAThreeDViewScreenClosesLeavesTheClosedScreenAlone(string screenName)
        {
            using (var window = MakeMainWindow())
            {
                var supervisor = window.serialPortSupervisor ?? SerialPortSupervisor.CreateForMainMenu(window, "");
                FieldInfo readers = typeof(SerialPortSupervisor).GetField("NewSensorData", BindingFlags.Instance | BindingFlags.NonPublic);
                var screen = (TorlaLin.Forms.ZalriViaForm)Activator.CreateInstance(typeof(MainMenuForm).Assembly.GetType("ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow." + screenName), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { window }, null);
                Delegate taken = ((Delegate)readers.GetValue(supervisor)).GetInvocationList().Single(reader => reader.Target == screen);

                screen.DisposeAndClose();
                taken.DynamicInvoke(supervisor, EventArgs.Empty);

                Assert.DoesNotContain(((Delegate)readers.GetValue(supervisor))?.GetInvocationList() ?? new Delegate[0], reader => reader.Target == screen);
            }
        }

        [Fact]
        public void WithNoOfficeServerTheSyncFailsCleanlyAndTheOfficeIsLeftAlone()
        {
            using (var window = MakeMainWindow())
            {
                bool remindBenchmark = false;
                // as the digging window's sync thread calls it (which catches what it throws)
                try
                {
                    window.syncWithOffice.SyncWithZalriViaOfficeWhileInDiggingWindow(window.ProjectInformation, null, ref remindBenchmark);
                }
                catch (InvalidOperationException)
                {
                    // the office's command on a connection that did not open
                }
                Assert.True(window.HasZalriViaOfficeServerConnectionFailed);
                Assert.False(remindBenchmark);
                // the later office work of the program checks this first and asks no server
                Assert.False(UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(window.HasZalriViaOfficeServerConnectionFailed, window.UserHasSelectedNotToConnectToZalriViaOffice));
            }
        }

        [Fact]
        public void AKitIsExportedAndImportedBackOnAnotherComputer()
        {
            string kit = Path.Combine(Path.GetTempPath(), "ZalriVia_Machines_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var window = MakeMainWindow())
                {
                    // two machines, made as the new-machine window makes them (lengths as typed)
                    Assert.True(window.ex.CreateNewExcavator("Kit 14t", "5.2", false, "0", "2.6", false, "0", "0.5", "0.4", "0.3", "0.45", "0.1", "1.6", "0.2"));
                    Assert.True(window.ex.CreateNewExcavator("Kit 25t", "6.1", false, "0", "3.1", false, "0", "0.6", "0.5", "0.35", "0.5", "0.1", "1.9", "0.3"));
                    ZalriVia.DataMigration.KitsXMLExportImport.WriteMachines(window, kit);
                }

                // another computer: a settings folder of its own
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dataHome, "other"));
                using (var window = MakeMainWindow())
                {
                    var result = ZalriVia.DataMigration.KitsXMLExportImport.ReadMachines(window, kit);
                    output.WriteLine("imported " + string.Join(", ", result.Imported) + "; not " + string.Join(", ", result.NotImported));
                    Assert.Equal(new[] { "Kit 14t", "Kit 25t" }, result.Imported.OrderBy(n => n).ToArray());
                    string[] machines = new string[0];
                    window.ex.GetAllMachinesNames(ref machines);
                    Assert.Equal(2, machines.Length);

                    // a second import of the same kit leaves the machines as they are
                    var again = ZalriVia.DataMigration.KitsXMLExportImport.ReadMachines(window, kit);
                    Assert.Empty(again.Imported);
                    Assert.Equal(2, again.AlreadyInstalled.Count);
                }
            }
            finally
            {
                File.Delete(kit);
            }
        }

        [Fact]
        public void AfterAKitExportTheBackhoeThatWasActiveIsActiveAgain()
        {
            string kit = Path.Combine(Path.GetTempPath(), "ZalriVia_Machines_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var window = MakeMainWindow())
                {
                    // backhoes are stored under their type's marker and the name the operator gave them
                    foreach (string name in new[] { "Kit 8t", "Kit 9t" })
                    {
                        Assert.True(window.ex.CreateNewExcavator(FileInputOutputConstants.sBackHoeString + name, "4.1", false, "0", "2.1", false, "0", "0.4", "0.3", "0.25", "0.35", "0.1", "1.2", "0.2"));
                        window.ex.WriteMode(FileInputOutputConstants.sBackHoeString + name, GNSSMode.BackHoe2D);
                    }
                    string[] backhoes = new string[0];
                    window.ex.GetAllBackhoeNames(ref backhoes);
                    Assert.Equal(2, backhoes.Length);
                    // the first one is active; the export goes through both
                    Assert.True(window.ex.StoreCurrentExcavator(backhoes[0], GNSSMode.BackHoe2D));

                    ZalriVia.DataMigration.KitsXMLExportImport.WriteMachines(window, kit);

                    Assert.Equal(backhoes[0], window.ex.GetCurrentExcavatorName);
                }
            }
            finally
            {
                File.Delete(kit);
            }
        }

        [Fact]
        public void AFileThatIsNoKitIsRefused()
        {
            string notAKit = Path.Combine(Path.GetTempPath(), "notakit_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(notAKit, "<Projects><Project>Road</Project></Projects>");
            try
            {
                using (var window = MakeMainWindow())
                {
                    Assert.Throws<InvalidDataException>(() => ZalriVia.DataMigration.KitsXMLExportImport.ReadMachines(window, notAKit));
                }
            }
            finally
            {
                File.Delete(notAKit);
            }
        }

        /// <summary>Writes types under the names an older program gave them.</summary>
        private sealed class OlderProgramNames : System.Runtime.Serialization.SerializationBinder
        {
            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                assemblyName = null;
                typeName = null;
                if (serializedType == typeof(SoundSetting))
                {
                    assemblyName = "ZalriVia, Version=3.1.0.0, Culture=neutral, PublicKeyToken=null";
                    typeName = "ZalriVia.SettingNoLongerKnown";
                }
                else if (serializedType == typeof(TorlaLin.Sensor.enumTypeOfSensor))
                {
                    assemblyName = "ZalriVia, Version=3.1.0.0, Culture=neutral, PublicKeyToken=null";
                    typeName = "ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor";
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                return null;
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        [InlineData(true, true)]
        public void AFailedOfficeConnectionOrTheUsersNoKeepsTheOfficeOff(bool connectionFailed, bool userSaidNo)
        {
            // decided before any attempt to reach the internet or the office
            Assert.False(UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(connectionFailed, userSaidNo));
        }

        [Fact]
        public void ReportsQueuedForTheOfficeStayUntilTheOfficeTakesThem()
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZalriVia", "Exceptions"));
            Assert.True(UnhandledExceptionReport.Report(new InvalidOperationException("first"), null, false).QueuedForOffice);
            Assert.True(UnhandledExceptionReport.Report(new ArgumentException("second", new IOException("inner")), null, false).QueuedForOffice);

            // no office: nothing is sent and both records are kept for the next sync
            Assert.Equal(0, SyncWithOfficeFromMachineControl.CheckErrorLogAndSendIfNeeded(record => throw new InvalidOperationException("no office server")));
            var taken = new System.Collections.Generic.List<ClassDefinitions.ErrorLogClass>();
            Assert.Equal(2, SyncWithOfficeFromMachineControl.CheckErrorLogAndSendIfNeeded(taken.Add));
            Assert.Equal(new[] { "first", "second" }, taken.Select(r => r.Message).ToArray());
            Assert.Equal("System.ArgumentException", taken[1].Type);
            Assert.Equal("inner", taken[1].InnerExceptionMessage);
            // what the office took is gone
            Assert.Equal(0, SyncWithOfficeFromMachineControl.CheckErrorLogAndSendIfNeeded(taken.Add));
        }

        [Fact]
        public void AnOlderSettingsFileIsMigratedAndReadByTheProgram()
        {
            string folder = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder;
            string older = Path.Combine(dataHome, "older", "ZalriVia_Settings.dat");
            Directory.CreateDirectory(Path.GetDirectoryName(older));
            Directory.CreateDirectory(folder);
            var settings = new Hashtable
            {
                ["DiggingLanguage.txt"] = AvailableLanguages.Norwegian,
                ["DiggingSound.txt"] = SoundSetting.NoSound,
            };
            using (var stream = File.Create(older))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new OlderProgramNames() }.Serialize(stream, settings);
            }

            var unknown = new System.Collections.Generic.List<string>();
            var report = ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType;
            ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType = unknown.Add;
            try
            {
                var migration = new ZalriVia.DataMigration.Serialization.TalraZoDataMigration();
                migration.Migrate(older);
                migration.Import(folder);
            }
            finally
            {
                ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType = report;
            }

            output.WriteLine("unknown: " + string.Join(", ", unknown) + "; files " + string.Join(", ", Directory.GetFiles(folder)));
            var read = new ExcavatorSettingsIO();
            Assert.Equal(AvailableLanguages.Norwegian, read.ReadLanguage());
            Assert.Equal(new[] { "ZalriVia.SettingNoLongerKnown" }, unknown.ToArray());
        }

        [Fact]
        public void AnOlderSettingsFileNamingATypeThatSettingsDoNotHoldIsMigratedWithoutIt()
        {
            string older = Path.Combine(dataHome, "older", "ZalriVia_Settings.dat");
            Directory.CreateDirectory(Path.GetDirectoryName(older));
            using (var stream = File.Create(older))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter()
                    .Serialize(stream, new Hashtable { ["DiggingLanguage.txt"] = AvailableLanguages.Norwegian, ["Home"] = new Uri("http://localhost/") });
            }

            var unknown = new System.Collections.Generic.List<string>();
            var report = ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType;
            ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType = unknown.Add;
            try
            {
                new ZalriVia.DataMigration.Serialization.TalraZoDataMigration().Migrate(older);
            }
            finally
            {
                ZalriVia.DataMigration.Serialization.TalraZoBinder.ReportUnknownType = report;
            }

            Assert.Equal(new[] { "System.Uri" }, unknown.ToArray());
            Assert.True(File.Exists(Path.Combine(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder, "ZalriVia_Settings.dat")));
        }

        [Fact]
        public void ASettingsFileWithASensorTypeUnderItsOlderNameIsRead()
        {
            string folder = TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath;
            Directory.CreateDirectory(folder);
            using (var stream = File.Create(folder + "OlderSensors.dat"))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new OlderProgramNames() }
                    .Serialize(stream, new Hashtable { ["Boom"] = TorlaLin.Sensor.enumTypeOfSensor.BoomSensor });
            }

            bool read = false;
            Hashtable settings = new ExcavatorSettingsIO().GetHashtable("OlderSensors.dat", ref read);

            Assert.True(read);
            Assert.Equal(TorlaLin.Sensor.enumTypeOfSensor.BoomSensor, settings["Boom"]);
        }

        [Fact]
        public void ASettingsFileNamingATypeThatSettingsDoNotHoldIsReadWithoutMakingIt()
        {
            string folder = TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath;
            Directory.CreateDirectory(folder);
            using (var stream = File.Create(folder + "ForeignType.dat"))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter()
                    .Serialize(stream, new Hashtable { ["Boom"] = TorlaLin.Sensor.enumTypeOfSensor.BoomSensor, ["Home"] = new Uri("http://localhost/") });
            }

            bool read = false;
            Hashtable settings = new ExcavatorSettingsIO().GetHashtable("ForeignType.dat", ref read);

            Assert.True(read);
            Assert.Equal(TorlaLin.Sensor.enumTypeOfSensor.BoomSensor, settings["Boom"]);
            Assert.Equal(typeof(object), settings["Home"].GetType());
        }

        [Fact]
        public void AnUnhandledExceptionIsLoggedToFile()
        {
            // (the program's exception folder is made once per process, at its start)
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZalriVia", "Exceptions");
            Directory.CreateDirectory(folder);
            var result = UnhandledExceptionReport.Report(new InvalidOperationException("digging stopped 4711"), null, false);
            Assert.True(result.LoggedToFile);
            Assert.Contains(Directory.GetFiles(folder), f => File.ReadAllText(f).Contains("digging stopped 4711"));
            // and in the exception log that goes to the office with the backups
            Assert.True(result.LoggedForOffice);
        }

        [Fact]
        public void AnExceptionOfTheGnssReceiversCodeShowsItsOwnError()
        {
            Exception ofTheReceiver = Assert.ThrowsAny<ArgumentException>(() => ZalriVia.GnssPositioning.NtripClient.GetNtripCasters((string)null));
            Assert.Equal(ZalriVia.ErrorState.ZalriViaGNSSShutDownWhileOperating, UnhandledExceptionReport.ErrorStateFor(ofTheReceiver));
            Exception ofTheProgram = Assert.ThrowsAny<ArgumentException>(() => ZalriVia.DataMigration.KitsXMLExportImport.ReadMachines(null, null));
            Assert.Equal(ZalriVia.ErrorState.ZalriViaBug, UnhandledExceptionReport.ErrorStateFor(ofTheProgram));
        }

        [Fact]
        public void SomethingThrownThatIsNoExceptionIsReportedAsOne()
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZalriVia", "Exceptions"));
            var result = UnhandledExceptionReport.Report("a string thrown", null, false);
            Assert.IsType<InvalidOperationException>(result.Exception);
            Assert.Contains("a string thrown", result.Exception.Message);
            Assert.True(result.LoggedToFile);
        }
    }
}
