using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.GPS_Classes;
using Xunit;
using ZalriVia.Business.Kinematics;
using ZalriVia.Enums;
using ZalriVia.GNSS;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.ReadWriteClasses;

namespace ZalriVia.Tests
{
    /// <summary>
    /// Positioning from the main menu of the main program (005): the position systems the new-system
    /// wizard stores, the main window's GNSS controller on the rover the demo allows (the simulated
    /// rover of 016: the licence leaves the demo only), the program's own GPS simulator feeding the
    /// demo, the sentences of the receiver stand-in's data port read by the main window, the
    /// navigation setup's mountpoints from the NTRIP caster stand-in, and waypoints kept per project.
    /// Each test has its own settings folder (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainProgramPositioningTests : IDisposable
    {
        private const double Degree = Math.PI / 180;
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaPositioning_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly MainMenuForm menu;

        public MainProgramPositioningTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // The exception reports' folder, which the program makes once when it starts (the GNSS start-up reports there).
            Directory.CreateDirectory(Path.Combine(dataHome, "ZalriVia", "Exceptions"));
            var settings = new ExcavatorSettingsIO();
            menu = MainProgramWindow.Make(settings, false);
            settings.mainMenuForm = menu;
        }

        public void Dispose()
        {
            // What the test started: the GNSS controller (its rover), the demo's simulator timer, the port readers.
            if (menu.bZalriViaGNNSInitialiesed)
            {
                StartUpEnded(menu.GnssController);
                menu.GnssController.Dispose();
            }
            menu.gps_simulator?.DisposeAndClose();
            menu.gpsInformation?.ReleaseSerialPorts();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            menu.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        /// <summary>
        /// A position system as the new-position-system wizard's summary saves it, made current: the
        /// ZalriVia GNSS receiver with two antennas (heading and position sentences), another brand
        /// with one antenna and GGA.
        /// </summary>
        private PositionSystemStruct Store(string name, GNSSBrand brand, bool current = true)
        {
            bool zalriVia = brand == GNSSBrand.ZalriVia_GNSS;
            var system = new PositionSystemStruct(true)
            {
                Name = name, GNSSBrand = brand, NmeaFormat = zalriVia ? NMEAFormat.HRP_and_GGA : NMEAFormat.GGA,
                typeOfPositionSystem = zalriVia ? TypeOfPositionSystem.Double_GPS : TypeOfPositionSystem.Single_GPS
            };
            menu.ex.CreateNewPositionSystemOrStoreExisting(system, menu, true);
            if (current)
                menu.ex.StoreCurrentPositionSystem(name, menu);
            return system;
        }

        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// The controller's start-up, on a pool thread, sets its flag and at its very end gives back the COM port
        /// semaphore it took; a start-up still running when the test's folder goes would fail to report an error
        /// there and keep the semaphore from every later start-up and mode list.
        /// </summary>
        private static bool StartUpEnded(GNSSController controller)
        {
            if (!WaitFor(() => controller.InitializationCompleted, 60000) || !Common.ConfigurationManagement.Computer.ComPortSemaphore.WaitOne(60000))
                return false;
            Common.ConfigurationManagement.Computer.ComPortSemaphore.Release();
            return true;
        }

        /// <summary>Starts a stand-in on a loopback port it chooses (printed first); it stops by itself.</summary>
        private static Process StandIn(string script, string arguments, out int port)
        {
            var process = Process.Start(new ProcessStartInfo("python3", $"\"{GnssTestData.Stub(script)}\" {arguments} --port 0 --seconds 30")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            port = int.Parse(process.StandardOutput.ReadLine());
            return process;
        }

        /// <summary>
        /// Two position systems made by the wizard are read back on the next start with their brand
        /// and sentence format; the wizard's name check refuses a name that is taken.
        /// </summary>
        [Fact]
        public void PositionSystemsMadeByTheWizardAreKeptAndATakenNameIsRefused()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS, current: false);
            Store("Second", GNSSBrand.Other);

            var nextStart = new ExcavatorSettingsIO { mainMenuForm = menu };
            Assert.Equal(new[] { "Rover", "Second" }, nextStart.GetAllPositionSystemNames().OrderBy(n => n));
            Assert.Equal("Second", nextStart.ReadCurrentPositioningSystem());
            PositionSystemStruct rover = nextStart.ReadPositionSystemStruct("Rover", menu);
            Assert.Equal(GNSSBrand.ZalriVia_GNSS, rover.GNSSBrand);
            Assert.Equal(NMEAFormat.HRP_and_GGA, rover.NmeaFormat);
            Assert.Equal(TypeOfPositionSystem.Single_GPS, nextStart.ReadPositionSystemStruct("Second", menu).typeOfPositionSystem);
            Assert.Equal(GNSSBrand.Other, nextStart.ReadPositionSystemStruct("Second", menu).GNSSBrand);

            Assert.True(UsefulBoolMethods.DoesPositionSystemAlreadyExist(menu, "Rover"));
            Assert.False(UsefulBoolMethods.DoesPositionSystemAlreadyExist(menu, "Rover2"));
        }

        /// <summary>
        /// The main window's GNSS controller, made for a ZalriVia GNSS position system in the demo,
        /// starts on the simulated rover and finishes its start-up; the program's GPS simulator then
        /// feeds the demo's sentences to the main window.
        /// </summary>
        [Fact]
        public void TheMainWindowsGnssControllerStartsInTheDemoAndTheSimulatorFeedsIt()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();

            GNSSController controller = menu.GnssController;
            Assert.NotNull(controller);
            Assert.Equal(GnssRoverModel.Simulator, controller.rover.Model);
            Assert.True(WaitFor(() => controller.InitializationCompleted, 60000), "the controller did not finish its start-up");
            Assert.True(controller.InitializationCompletedSuccessfully);
            Assert.True(WaitFor(() => controller.status == GNSSController.Status.FinishedSuccesfully, 20000), controller.status.ToString());
            // a simulated rover licenses no mode (only a connected rover does)
            Assert.False(controller.IsConnectedToZalriViaRover);

            Assert.True(WaitFor(() => menu.gpsInformation.NumberOfSatellites > 0, 10000), "no sentence of the simulator reached the main window");
            Assert.StartsWith("$", menu.gps_simulator.sSendtNMEA);
            Assert.True(menu.gpsInformation.DataReceivedLastFiveSeconds());
        }

        /// <summary>
        /// A change of position system to another brand and back to the ZalriVia GNSS receiver gives
        /// the main window a working controller again (the controller of the first was let go).
        /// </summary>
        [Fact]
        public void BackOnTheZalriViaReceiverTheMainWindowGetsANewController()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            GNSSController first = menu.GnssController;
            Assert.True(StartUpEnded(first), "the first controller did not finish its start-up");

            Store("Other", GNSSBrand.Other);
            menu.InitialiseGPSInformation();
            menu.ex.StoreCurrentPositionSystem("Rover", menu);
            menu.InitialiseGPSInformation();

            Assert.NotSame(first, menu.GnssController);
            menu.GnssController.rover.EnableGnssDataParser(GnssDataFormat.Nmea);
            menu.GnssController.rover.DisableGnssDataParser();
        }

        /// <summary>
        /// The firmware update screen on the demo's simulated rover, closed as the position system
        /// screen closes it, no longer follows the rover's update progress.
        /// </summary>
        [Fact]
        public void AClosedFirmwareUpdateScreenNoLongerFollowsTheRoversProgress()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            Assert.True(StartUpEnded(menu.GnssController), "the controller did not finish its start-up");

            new FirmwareUpgradeForm(menu, new Common.Utilities.Files.FileMetaData[0], GnssRoverComponent.GnssReceiver).DisposeAndClose();

            Assert.Null(MainProgramWindow.Field(menu.GnssController.rover, "FirmwareUpdateProgressChanged"));
        }

        /// <summary>
        /// The sentences of the receiver stand-in's data port (a TCP port on this machine), handed to
        /// the main window as its receiver port hands them on, give it the receiver's position, fix and
        /// satellites; a sentence with a wrong checksum leaves them as they were.
        /// </summary>
        [Fact]
        public void ThePositionOfTheReceiverStandInReachesTheMainWindow()
        {
            Store("Receiver", GNSSBrand.Other);
            menu.InitialiseGPSInformation();
            GNSSInitializationParameters gps = menu.gpsInformation;

            Process receiver = StandIn("GnssReceiver/gnss_receiver.py", "--format nmea", out int port);
            try
            {
                string gga = null;
                using (var client = new TcpClient("127.0.0.1", port))
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                {
                    client.ReceiveTimeout = 10000;
                    while (gga == null)
                    {
                        string line = reader.ReadLine();
                        if (line.StartsWith("$GPGGA"))
                            gga = line;
                    }
                }
                gps.ToDoWhenDataReceivedCom1(true, gga + "\r\n");
            }
            finally
            {
                GnssTestData.End(receiver);
            }

            Assert.Equal(47.3769, gps.dLatitude / Degree, 4);
            Assert.Equal(8.5417, gps.dLongitude / Degree, 4);
            Assert.Equal(ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic, gps.GetFixQuality);
            Assert.Equal(14, gps.NumberOfSatellites);

            gps.ToDoWhenDataReceivedCom1(true, "$GPGGA,100005.00,4822.614000,N,00832.502000,E,1,05,0.8,408.000,M,47.500,M,1.0,0512*00\r\n");
            Assert.Equal(47.3769, gps.dLatitude / Degree, 4);
            Assert.Equal(14, gps.NumberOfSatellites);
        }

        /// <summary>
        /// A receiver set to PJK and HDT may send the heading sentence first: that pair gives the
        /// same position and heading as the pair in the usual order.
        /// </summary>
        [Fact]
        public void APjkAndHdtPairIsReadInEitherOrder()
        {
            Store("Receiver", GNSSBrand.Other);
            menu.InitialiseGPSInformation();
            const string pjk = "$PTNL,PJK,102312.00,071214,+5323456.123,N,+432123.456,E,3,09,0.02,EHT+45.123,M*44\r\n";
            const string hdt = "$GPHDT,123.4,T*31\r\n";

            var usual = new ExtractGPSInformationClass(NMEAFormat.PJK_and_HDT, menu.gpsInformation, menu);
            var reversed = new ExtractGPSInformationClass(NMEAFormat.PJK_and_HDT, menu.gpsInformation, menu);

            Assert.Equal(ExtractGPSInformationClass.ParseResultNMEA.OK, usual.GetInfo(pjk + hdt));
            Assert.Equal(ExtractGPSInformationClass.ParseResultNMEA.OK, reversed.GetInfo(hdt + pjk));
            Assert.Equal(5323456.123, reversed.dRawGPSPos.X, 3);
            Assert.Equal(usual.dRawGPSPos.Y, reversed.dRawGPSPos.Y);
            Assert.Equal(usual.HeadingStatus, reversed.HeadingStatus);
        }

        /// <summary>
        /// In the demo the program's GPS simulator feeds a GGA position system its GGA sentences
        /// (quality 4): the main window gets an RTK fix and the sentence's satellites.
        /// </summary>
        [Fact]
        public void TheSimulatorsGgaSentencesGiveTheDemoAnRtkFix()
        {
            Store("Receiver", GNSSBrand.Other);
            menu.InitialiseGPSInformation();

            Assert.True(WaitFor(() => menu.gpsInformation.NumberOfSatellites > 0, 20000), "no GGA sentence of the simulator was read");
            Assert.Equal(ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic, menu.gpsInformation.GetFixQuality);
            Assert.Equal(14, menu.gpsInformation.NumberOfSatellites);
        }

        /// <summary>
        /// The navigation setup's mountpoint list comes from the caster the user typed in (the NTRIP
        /// caster stand-in on this machine); a caster that does not answer gives no mountpoints.
        /// </summary>
        [Fact]
        public void TheNavigationSetupListsTheMountpointsOfTheCaster()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();

            Process caster = StandIn("NtripCaster/ntrip_caster.py", "--mountpoint TEST --user user --password secret", out int port);
            try
            {
                var cell = new CellularSettingsStruct { IpAdress = "127.0.0.1", Port = port.ToString() };
                Assert.Equal(ErrorState.OK, menu.GnssController.GetMountPoints(out string[] mountPoints, out _, out _, cell));
                Assert.Equal(new[] { "TEST" }, mountPoints);

                cell.MountPoint = mountPoints[0];
                menu.ex.WriteCelluarSettings("Net", cell);
                Assert.Equal("TEST", new ExcavatorSettingsIO().ReadCelluarSettings("Net").MountPoint);
            }
            finally
            {
                GnssTestData.End(caster);
            }

            var silent = new CellularSettingsStruct { IpAdress = "127.0.0.1", Port = port.ToString() };
            Assert.Equal(ErrorState.CouldNotConnectMountPoint, menu.GnssController.GetMountPoints(out string[] none, out _, out _, silent));
            Assert.Empty(none);
        }

        /// <summary>
        /// A localisation file (not PCS) gives its rotation about the origin in radians; imported on its
        /// screen, the horizontal adjustment keeps it in degrees, as its own screen stores it.
        /// </summary>
        [Fact]
        public void AnImportedLocalisationKeepsItsRotationInDegrees()
        {
            Store("Rover", GNSSBrand.Other);
            string file = Path.Combine(dataHome, "site.xml");
            ZalriVia.Data.Components.Xml.XmlWriter.WriteZalriViaDocument(file,
                new ZalriVia.Data.Components.TransverseMercatorParameters { North = true, East = true, OriginLat = 1.04, OriginLong = 0.18, OriginEast = 500000, ScaleFactor = 0.9996 },
                new ZalriVia.Data.Components.EllipsoidParameters { Radius = 6378137, Flattening = 298.257223563 },
                new ZalriVia.Data.Components.HorizontalAdjustementParameters { RotationAboutOrigin = 0.01, ScaleFactor = 1 },
                new ZalriVia.Data.Components.VerticalAdjustementParameters());

            MainProgramWindow.Press(new TorlaLin.Forms.Settings.Hardware.ImportLocalisationFromXMLForm(menu, new[] { file }) { Visible = true }, "UseButton");

            Assert.Equal(0.01 / Degree, new ExcavatorSettingsIO().ReadHorizontalAdjustment("site").RotationAboutOrigin, 6);
        }

        /// <summary>
        /// A localisation file (not PCS) gives its vertical slopes in metres per metre; imported on its
        /// screen, the vertical adjustment raises a height by those slopes times its distance from the origin.
        /// </summary>
        [Fact]
        public void AnImportedLocalisationAdjustsHeightsByItsSlopes()
        {
            Store("Rover", GNSSBrand.Other);
            string file = Path.Combine(dataHome, "site.xml");
            ZalriVia.Data.Components.Xml.XmlWriter.WriteZalriViaDocument(file,
                new ZalriVia.Data.Components.TransverseMercatorParameters { North = true, East = true, OriginLat = 1.04, OriginLong = 0.18, OriginEast = 500000, ScaleFactor = 0.9996 },
                new ZalriVia.Data.Components.EllipsoidParameters { Radius = 6378137, Flattening = 298.257223563 },
                new ZalriVia.Data.Components.HorizontalAdjustementParameters { ScaleFactor = 1 },
                new ZalriVia.Data.Components.VerticalAdjustementParameters { SlopeNorth = 0.00025, SlopeEast = -0.00004 });

            MainProgramWindow.Press(new TorlaLin.Forms.Settings.Hardware.ImportLocalisationFromXMLForm(menu, new[] { file }) { Visible = true }, "UseButton");

            // The transformation takes the chosen vertical adjustment as ReadVerticalAdjustment gives it (SetUpVerticalAdjustment).
            var transformation = (TorlaLin.Mathematics.TransformationClass)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TorlaLin.Mathematics.TransformationClass));
            typeof(TorlaLin.Mathematics.TransformationClass).GetField("verticalAdjustmentParameters", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(transformation, new ExcavatorSettingsIO().ReadVerticalAdjustment("site"));
            var position = new dVector3(1000, -1000, 10);
            transformation.GetVerticalAdjustement(ref position);
            Assert.Equal(10 + 0.25 + 0.04, position.Z, 6);
        }

        /// <summary>
        /// A 2D Helmert without a shift: a northing of 0 typed on the new Helmert's first step moves on
        /// to the easting.
        /// </summary>
        [Fact]
        public void ANewHelmertTakesAZeroShift()
        {
            var step = new Helmert2DValuesForm(menu, new TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters(),
                true, Helmert2DValuesForm.ValueToSet.Northing, "Site") { Visible = true };
            MainProgramWindow.Press(MainProgramWindow.Field(step, "calculator"), "ZeroButton");
            MainProgramWindow.Press(step, "NextButton");

            var next = Application.OpenForms.OfType<Helmert2DValuesForm>().Last();
            Assert.Equal(Helmert2DValuesForm.ValueToSet.Easting, MainProgramWindow.Field(next, "valueToSet"));
        }

        /// <summary>
        /// A UTM zone 32 position (the projection the Danish EU89 zone 32 choice sets up) turned back into
        /// latitude and longitude, as the position system does for the harvester's log: the northing and
        /// easting of 56.2 N, 9.7 E give that latitude and longitude again.
        /// </summary>
        [Fact]
        public void AUtmNorthingAndEastingGiveBackTheirLatitudeAndLongitude()
        {
            var utm = new TorlaLin.Mathematics.Projections.RedfearnSeries(0.9996,
                ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(
                    ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980),
                9 * Degree, 500000, 0, 0, 0, menu);
            double east = 0, north = 0;
            utm.GetXY_CoordinatesFromLongLat(9.7 * Degree, 56.2 * Degree, ref east, ref north);
            Assert.Equal(543431.3, east, 1);
            Assert.Equal(6228559.9, north, 1);

            utm.GetLatLongFromXY(north, east, out double longitude, out double latitude);
            Assert.Equal(56.2, latitude / Degree, 6);
            Assert.Equal(9.7, longitude / Degree, 6);
        }

        /// <summary>
        /// A Lambert conic conformal projection with one standard parallel and a scale factor at its
        /// origin (the French zone II's 0.99987742, on GRS 80): 48.85 N, 2.35 E lands where the scale
        /// factor puts it, not where a factor of 1 would (28 m further north).
        /// </summary>
        [Fact]
        public void ALambertProjectionAppliesItsScaleFactor()
        {
            var lambert = new TorlaLin.Mathematics.Projections.LambertConConfOneCenterline(
                ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980,
                0.99987742, 2.33722917 * Degree, 46.8 * Degree, 2200000, 600000, menu);
            double north = 0, east = 0;
            lambert.GetXY_CoordinatesFromLongLat(2.35 * Degree, 48.85 * Degree, ref north, ref east);
            Assert.Equal(600937.76, east, 1);
            Assert.Equal(2427954.27, north, 1);
        }

        /// <summary>
        /// The double stereographic projection (the Polish GUGIK80 and 65 zones) gives its northing and
        /// easting in the projections' common order, northing first, as the position system reads them:
        /// the Dutch RD projection on Bessel 1841 puts 53 N, 6 E at N 557057.74, E 196105.28.
        /// </summary>
        [Fact]
        public void ADoubleStereographicProjectionGivesItsNorthingFirst()
        {
            TorlaLin.Mathematics.Projections.ProjectionInterface stereographic =
                new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.StereoGraphicDoubleProjection(0.9999079,
                    ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(
                        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel),
                    (5 + 23 / 60.0 + 15.5 / 3600) * Degree, 155000, 463000, (52 + 9 / 60.0 + 22.178 / 3600) * Degree,
                    (5 + 23 / 60.0 + 15.5 / 3600) * Degree, menu);
            double north = 0, east = 0;
            stereographic.GetXY_CoordinatesFromLongLat(6 * Degree, 53 * Degree, ref north, ref east);
            Assert.Equal(557057.74, north, 1);
            Assert.Equal(196105.28, east, 1);
        }

        /// <summary>
        /// The Helmert parameters a new seven-parameter Helmert starts from (no shift, no rotation, no
        /// scale) leave an earth-centred position where it is.
        /// </summary>
        [Fact]
        public void TheHelmertANewSevenParameterHelmertStartsFromLeavesAPositionWhereItIs()
        {
            var helmert = new TorlaLin.Mathematics.LocalTransformations.HelmertTransformation(
                new TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters(false, false));
            var moved = helmert.GetTransformedCoordinates(new dVector3(3500000, 600000, 5300000));
            Assert.Equal(3500000, moved.X, 3);
            Assert.Equal(600000, moved.Y, 3);
            Assert.Equal(5300000, moved.Z, 3);
        }

        /// <summary>
        /// A two-antenna receiver of another brand than ZalriVia GNSS (Veltebex) lists its heading
        /// quality in the seventh row of its settings: Details there opens the heading quality's keypad.
        /// </summary>
        [Fact]
        public void TheHeadingQualityRowOfATwoAntennaVeltebexOpensTheHeadingQuality()
        {
            var system = new PositionSystemStruct(true)
            {
                Name = "Two", GNSSBrand = GNSSBrand.Veltebex, NmeaFormat = NMEAFormat.HRP_and_GGA, typeOfPositionSystem = TypeOfPositionSystem.Double_GPS
            };
            menu.ex.CreateNewPositionSystemOrStoreExisting(system, menu, true);
            menu.ex.StoreCurrentPositionSystem("Two", menu);
            menu.InitialiseGPSInformation();

            MainProgramWindow.Press(new EnterPositionSystemForm(menu, 6) { Visible = true }, "DetailsButton");

            var keypad = Application.OpenForms.OfType<TorlaLin.Forms.Calculators.EnterMeterPlussMinusCalculalorForm>().Single();
            Assert.Equal(TorlaLin.Forms.Calculators.EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, MainProgramWindow.Field(keypad, "typeofValue"));
        }

        /// <summary>
        /// A waypoint, as the waypoint screen stores it for the current project, is kept with its
        /// project: two projects, each with its own.
        /// </summary>
        [Fact]
        public void AWaypointIsKeptWithItsProject()
        {
            var io = menu.zalriViaProjectSettingsIO;
            io.CreateNewProject("North", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
            io.CreateNewProject("South", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);

            Assert.True(io.WriteWayPoint("North", new dVector3(6643400.5, 607500.25, 0)));
            Assert.True(io.WriteWayPoint("South", new dVector3(6600000, 600000, 0)));

            dVector3 north = io.ReadWayPoint("North");
            Assert.Equal(6643400.5, north.X, 3);
            Assert.Equal(607500.25, north.Y, 3);
            Assert.Equal(6600000, io.ReadWayPoint("South").X, 3);
        }

        /// <summary>
        /// A geoid grid of the XY type deleted on its Yes screen leaves the XY grid list and is no
        /// longer the current XY grid (the X list and the current X grid were changed instead).
        /// </summary>
        [Fact]
        public void AnXyGridDeletedOnItsYesScreenLeavesTheXyGrids()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            menu.ex.StoreGridArrayXY("NKG2008", ref menu.gpsInformation.positionSystemStruct, menu);

            MainProgramWindow.Press(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide.DeleteGeoideGridYesNoForm(menu, "NKG2008", GeoideFormGrid.TypeGrid.XY) { Visible = true }, "YesButton");

            var nextStart = new ExcavatorSettingsIO();
            Assert.DoesNotContain("NKG2008", nextStart.ReadGridArrayXY());
            Assert.Equal("sNone", nextStart.ReadCurrentGridXY());
        }

        /// <summary>
        /// A geoid text file (latitude, longitude, height) whose latitudes run from north to south, as
        /// the geoid import converts it (the Belgian one too): 62, 61.5 and 61 degrees by 10 and 10.5
        /// give a grid of three latitudes by two longitudes.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AGeoidFileFromNorthToSouthGivesItsFullGridSize(bool belgian)
        {
            string text = Path.Combine(dataHome, "geoid.dat"), grid = Path.Combine(dataHome, "geoid.bin");
            File.WriteAllLines(text, new[] { "62 10 40.1", "62 10.5 40.2", "61.5 10 40.3", "61.5 10.5 40.4", "61 10 40.5", "61 10.5 40.6" });
            int columns = 0, rows = 0;
            double startLat = 0, startLon = 0, deltaLat = 0, deltaLon = 0, maxLat = 0, maxLon = 0;

            Assert.True(belgian
                ? UseFulBinaryMethods.CreateBinaryGridFileFromTextFileBelgium(text, grid, ref columns, ref rows, ref startLat, ref startLon, ref deltaLat, ref deltaLon, ref maxLat, ref maxLon)
                : UseFulBinaryMethods.CreateBinaryGridFileFromTextFile(text, grid, ref columns, ref rows, ref startLat, ref startLon, ref deltaLat, ref deltaLon, ref maxLat, ref maxLon));
            Assert.Equal(3, columns);
            Assert.Equal(2, rows);
        }

        /// <summary>
        /// Shift grid lines (longitude, latitude, X shift, Y shift) of two latitudes by two longitudes
        /// give both grids: the X shifts and the Y shifts, row by row.
        /// </summary>
        [Fact]
        public void ShiftGridLinesGiveBothTheXAndTheYGrid()
        {
            var x = ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid.ReadGeoidClass.GetTwoGeoideHeightStructArrayFromStringArray(
                new[] { "10 62 0.1 0.5", "10.5 62 0.2 0.6", "10 61.5 0.3 0.7", "10.5 61.5 0.4 0.8" }, out var y);

            Assert.Equal(new[] { 0.1, 0.2, 0.3, 0.4 }, x.SelectMany(row => row).Select(node => node.dHeight));
            Assert.Equal(new[] { 0.5, 0.6, 0.7, 0.8 }, y.SelectMany(row => row).Select(node => node.dHeight));
        }

        /// <summary>
        /// The projection's east origin (its longitude) and north origin (its latitude) are named so
        /// in Norwegian, Swedish and German, as in the other languages.
        /// </summary>
        [Fact]
        public void TheProjectionOriginsNameLongitudeForEastAndLatitudeForNorth()
        {
            var norwegian = new TorlaLin.Text.AllTextStrings(AvailableLanguages.Norwegian, menu);
            var swedish = new TorlaLin.Text.AllTextStrings(AvailableLanguages.Swedish, menu);
            var german = new TorlaLin.Text.AllTextStrings(AvailableLanguages.Deutsch, menu);
            Assert.Equal(new[] { norwegian.GPS_Longitude + " origo", norwegian.GPS_Latitude + " origo", "Längdgrad origo", "Breddgrad origo", "Ursprungslänge", "Ursprungsbreite" },
                new[] { norwegian.Projection_EastOrigin, norwegian.Projection_NorthOrigin, swedish.Projection_EastOrigin, swedish.Projection_NorthOrigin, german.Projection_EastOrigin, german.Projection_NorthOrigin });
        }

        /// <summary>
        /// Auto-dial switched on for the ZalriVia GNSS receiver: Back sends the settings (at once on
        /// the demo's rover) behind a wait screen, which ends, and the auto-dial screen closes.
        /// </summary>
        [Fact]
        public void SwitchingAutoDialOnEndsItsWaitScreen()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            Assert.True(StartUpEnded(menu.GnssController), "the controller did not finish its start-up");
            menu.gpsInformation.positionSystemStruct.AutoDial = false;

            var form = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm(menu,
                ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm.WindowComeFromLocal.enter) { Visible = true };
            ((TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass)MainProgramWindow.Field(form, "yesNoLabelClass")).SetAllItems(true);
            var watch = Stopwatch.StartNew();
            // A wait screen left up for good is ended after 20 s, so the test fails instead of hanging.
            using (new System.Threading.Timer(_ => form.StopWait(false, ""), null, 20000, System.Threading.Timeout.Infinite))
                MainProgramWindow.Press(form, "BackButton");

            Assert.True(watch.ElapsedMilliseconds < 20000, "the wait screen stayed up");
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Back on the navigation setup list of the ZalriVia GNSS receiver while its network
        /// correction is not logged on: the error form opens and the list closes.
        /// </summary>
        [Fact]
        public void BackOnTheNavigationSetupListWithoutTheNetworkClosesTheList()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            Assert.True(StartUpEnded(menu.GnssController), "the controller did not finish its start-up");

            var list = new NavigationSetupForm(menu, false, false, false) { Visible = true };
            MainProgramWindow.Press(list, "BackButton");

            Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>());
            Assert.True(list.IsDisposed);
        }

        /// <summary>
        /// Two radio channels added for the base station: after the first is deleted on the
        /// frequency step, the second, chosen and saved, is the frequency stored.
        /// </summary>
        [Fact]
        public void AfterAChannelIsDeletedTheChannelChosenBelowItIsStored()
        {
            Store("Rover", GNSSBrand.ZalriVia_GNSS);
            menu.InitialiseGPSInformation();
            Assert.True(StartUpEnded(menu.GnssController), "the controller did not finish its start-up");
            menu.ex.WriteRadioChannels(new long[] { 450125000, 460250000 });

            var step = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(
                menu, "Base", 3, false, new BaszenlaLorSettingsStruct(), false, false) { Visible = true };
            var list = (TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox)MainProgramWindow.Field(step, "listBox");
            list.SelectedIndex = list.NumberOfItems - 2;
            MainProgramWindow.Press(step, "DeleteButton");
            list.SelectedIndex = list.NumberOfItems - 1;
            MainProgramWindow.Press(step, "NextButton");

            Assert.Equal("460250000", menu.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency);
            Assert.Equal(new long[] { 460250000 }, menu.ex.ReadRadioChannels());
        }
    }
}
