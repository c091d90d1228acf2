using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Documentation;
using TorlaLin.Mathematics;
using Xunit;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using ZalriVia.ReadWriteClasses;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The project jobs of the main program (005) as the import, documentation and settings screens join them:
    /// LandXML and DXF files read into projects, documentation exported as KOF, the project's coordinate system,
    /// and the mistakes those screens check for. Each test has its own settings folder (Mono takes
    /// LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainProgramProjectsTests : IDisposable
    {
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaProjects_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");


        public MainProgramProjectsTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        private static string ProjectFile(string name)
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (directory != null && !Directory.Exists(Path.Combine(directory.FullName, "tests", "ZalriVia.Tests", "Projects")))
            {
                directory = directory.Parent;
            }
            return Path.Combine(directory.FullName, "tests", "ZalriVia.Tests", "Projects", name);
        }

        private static MainMenuForm MainMenu() => MainProgramWindow.Make(new ExcavatorSettingsIO(), false);

        private static ZalriViaProjectsValues NewProjectValues(MainMenuForm menu) =>
            new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, ToGoToWhenBackPushed.ProjectsForm, menu);

        private static ReadXMLFromFile.ProjectToLoadStruct FileToLoad(MainMenuForm menu, string file, string projectName) =>
            ReadXMLFromFile.SetProjectToLoad(ProjectFile(file), projectName, menu, new string[0], NewProjectValues(menu), SourceOfProjectFile.USBPen, 0L, DateTime.Now);

        [Fact]
        public void ALandXmlFileIsReadIntoAProject()
        {
            using (var menu = MainMenu())
            {
                var reader = new ReadXMLFromFile(FileToLoad(menu, "surface.xml", "Roadside"));
                reader.ReadXMLFileNow(null);

                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.DoneStoring, reader.readStatus);
                var io = menu.zalriViaProjectSettingsIO;
                Assert.Contains("Roadside", io.GetAllProjectNames());
                Assert.Equal(DiggingModes_ZalriViaGPS.LandXML_Triangles, io.ReadDiggingModeZalriViaGPS("Roadside"));
                // the surface without faces between them is left out
                var surfaces = io.ReadXML_Map_Info("Roadside").surfaceArray;
                Assert.Equal(new[] { "Ground1", "Subgrade3" }, surfaces.Select(surface => surface.Name).ToArray());
                Assert.Equal(new[] { 4, 1 }, surfaces.Select(surface => surface.zalriViaTriangels.Length).ToArray());
                Assert.Equal(new[] { "Ground", "Subgrade" }, io.ReadDXFLayer("Roadside"));
            }
        }

        [Fact]
        public void ADxfFileIsReadIntoItsLines()
        {
            using (var menu = MainMenu())
            {
                var reader = new ReadDXFFromFile(FileToLoad(menu, "lines.dxf", "Kerbside"));
                reader.ReadFile(null);

                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.DoneStoring, reader.readStatus);
                var io = menu.zalriViaProjectSettingsIO;
                Assert.Equal(DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, io.ReadDiggingModeZalriViaGPS("Kerbside"));
                Assert.Equal(new[] { "0", "Kerb" }, io.ReadDXFLayer("Kerbside"));
                var lines = io.ReadBackGroundMapStruct("Kerbside", io.ReadAllBackGroundMapNames("Kerbside").Single(), menu, true);
                // the LINE (two points) and the LWPOLYLINE (three points), north before east
                Assert.Equal(new[] { 0, 2 }, lines.iStart_StopLinesArray[0]);
                Assert.Equal(new[] { 1, 4 }, lines.iStart_StopLinesArray[1]);
                Assert.Equal(6643400.0, lines.dVectorArray[1].X);
                Assert.Equal(607520.0, lines.dVectorArray[1].Y);
                Assert.Equal(6643415.0, lines.dVectorArray[3].X);
                Assert.Equal(245.2, lines.dVectorArray[3].Z, 6);
            }
        }

        [Fact]
        public void ADxfTinIsReadIntoASurface()
        {
            using (var menu = MainMenu())
            {
                var reader = new ReadDXFFromFile(FileToLoad(menu, "tin.dxf", "Pit"));
                reader.ReadFile(null);

                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.DoneStoring, reader.readStatus);
                var io = menu.zalriViaProjectSettingsIO;
                Assert.Equal(DiggingModes_ZalriViaGPS.LandXML_Triangles, io.ReadDiggingModeZalriViaGPS("Pit"));
                var surfaces = io.ReadXML_Map_Info("Pit").surfaceArray;
                // the two 3D faces of layer Ground
                Assert.Equal("Ground", Assert.Single(surfaces).Name);
                Assert.Equal(2, surfaces[0].zalriViaTriangels.Length);
            }
        }

        /// <summary>
        /// From the USB stick the import screen hands on every project file the stick holds (in any folder); a
        /// surface chosen there takes its lines file along, read as background maps of the one project.
        /// </summary>
        [Fact]
        public void ASurfaceOnTheStickTakesItsLinesAlong()
        {
            string stick = Path.Combine(dataHome, "stick");
            Directory.CreateDirectory(Path.Combine(stick, "Models"));
            File.Copy(ProjectFile("surface.xml"), Path.Combine(stick, "RoadSurface.xml"));
            File.Copy(ProjectFile("stringlines.xml"), Path.Combine(stick, "RoadLines.xml"));
            File.Copy(ProjectFile("tin.dxf"), Path.Combine(stick, "Models", "Quarry.dxf"));
            using (var menu = MainMenu())
            {
                string[] onStick = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(UseFulIOMethods.GetAllFilesPathOnUSB(stick));
                Assert.Equal(3, onStick.Length);
                var reader = new ReadXMLFromFile(ReadXMLFromFile.SetProjectToLoad(Path.Combine(stick, "RoadSurface.xml"), "RoadSurface", menu, onStick,
                    NewProjectValues(menu), SourceOfProjectFile.USBPen, 0L, DateTime.Now));
                reader.ReadXMLFileNow(null);

                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.DoneStoring, reader.readStatus);
                var io = menu.zalriViaProjectSettingsIO;
                Assert.Equal(DiggingModes_ZalriViaGPS.LandXML_Triangles, io.ReadDiggingModeZalriViaGPS("RoadSurface"));
                Assert.Equal(new[] { "Ditch", "Kerb" }, io.ReadAllBackGroundMapNames("RoadSurface").OrderBy(name => name).ToArray());
                Assert.DoesNotContain("RoadLines", io.GetAllProjectNames());
            }
        }

        /// <summary>
        /// Lines read after a surface has set the project's offset (from a lines file taken along as a
        /// background map, or from the surface file's own alignments) are shifted by that offset as the
        /// surface is: the background line stays where the file puts it, and the digging line starts at
        /// the offset's origin (north 6643400, east 607500, height 245), as the surface does.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LinesReadAfterASurfaceShareItsOffset(bool inALinesFile)
        {
            string stick = Path.Combine(dataHome, "stick");
            Directory.CreateDirectory(stick);
            string lines = File.ReadAllText(ProjectFile("stringlines.xml"));
            int start = lines.IndexOf("<Alignments"), end = lines.IndexOf("</Alignments>") + "</Alignments>".Length;
            File.WriteAllText(Path.Combine(stick, "RoadSurface.xml"), inALinesFile ? File.ReadAllText(ProjectFile("surface.xml"))
                : File.ReadAllText(ProjectFile("surface.xml")).Replace("</Surfaces>", "</Surfaces>" + lines.Substring(start, end - start)));
            if (inALinesFile)
                File.Copy(ProjectFile("stringlines.xml"), Path.Combine(stick, "RoadLines.xml"));
            using (var menu = MainMenu())
            {
                var reader = new ReadXMLFromFile(ReadXMLFromFile.SetProjectToLoad(Path.Combine(stick, "RoadSurface.xml"), "RoadSurface", menu,
                    UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(UseFulIOMethods.GetAllFilesPathOnUSB(stick)), NewProjectValues(menu), SourceOfProjectFile.USBPen, 0L, DateTime.Now));
                reader.ReadXMLFileNow(null);

                var io = menu.zalriViaProjectSettingsIO;
                var kerb = io.ReadBackGroundMapStruct("RoadSurface", "Kerb", menu, true).dVectorArray[0];
                Assert.Equal(new[] { 6643400.0, 607505.0, 3.0 }, new[] { kerb.X, kerb.Y, kerb.Z });
                if (!inALinesFile)
                {
                    var digging = io.ReadXML_Map_Info("RoadSurface").stringLineLayerArray.Single().stringLinesInLayer.First(line => line.sName == "Kerb").vVectorWithProfileNumber[0].dCoordinate;
                    Assert.Equal(new[] { 5f, -242f, 0f }, new[] { digging.X, digging.Y, digging.Z });
                }
            }
        }

        /// <summary>
        /// A surface whose points are not numbered from south to north: its faces are sorted north to
        /// south by where their southernmost points lie, not by those points' numbers.
        /// </summary>
        [Fact]
        public void FacesAreSortedNorthToSouthByTheirPositions()
        {
            var points = new[] { new Microsoft.DirectX.Vector3(0, 0, 100), new Microsoft.DirectX.Vector3(10, 0, 100), new Microsoft.DirectX.Vector3(0, 0, 110),
                new Microsoft.DirectX.Vector3(0, 0, 0), new Microsoft.DirectX.Vector3(10, 0, 0), new Microsoft.DirectX.Vector3(0, 0, 10) };
            var faces = new[]
            {
                new ZalriViaTriangle { Number_First_Point = 3, Number_Second_Point = 4, Number_Third_Point = 5, iNumberInSurfaceFaces = 0 },
                new ZalriViaTriangle { Number_First_Point = 0, Number_Second_Point = 1, Number_Third_Point = 2, iNumberInSurfaceFaces = 1 },
            };
            var calculation = new ReadXMLCalculationClass();
            calculation.SetSENW(points, ref faces);
            calculation.SortTrianglesNorthToSouth(points, ref faces);

            Assert.Equal(new[] { 1, 0 }, faces.Select(face => face.iNumberInSurfaceFaces));
        }

        /// <summary>
        /// A surface whose source data lists its data points before its breaklines: the first breakline
        /// still becomes a background line of the project.
        /// </summary>
        [Fact]
        public void TheFirstBreaklineAfterTheDataPointsIsKept()
        {
            string file = Path.Combine(dataHome, "Ground.xml");
            Directory.CreateDirectory(dataHome);
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" version=\"1.2\"><Surfaces><Surface name=\"Ground\">"
                + "<SourceData><DataPoints><PntList3D>6643400 607500 245 6643420 607520 246</PntList3D></DataPoints>"
                + "<Breaklines><Breakline name=\"Edge\"><PntList3D>6643400 607500 245 6643400 607520 245.5</PntList3D></Breakline></Breaklines></SourceData>"
                + "<Definition surfType=\"TIN\"><Pnts><P id=\"1\">6643400 607500 245</P><P id=\"2\">6643400 607520 245.5</P><P id=\"3\">6643420 607520 246</P></Pnts>"
                + "<Faces><F>1 2 3</F></Faces></Definition></Surface></Surfaces></LandXML>");
            using (var menu = MainMenu())
            {
                var reader = new ReadXMLFromFile(ReadXMLFromFile.SetProjectToLoad(file, "Ground", menu, new string[0], NewProjectValues(menu), SourceOfProjectFile.USBPen, 0L, DateTime.Now));
                reader.ReadXMLFileNow(null);

                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.DoneStoring, reader.readStatus);
                Assert.Contains("Edge", menu.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames("Ground"));
            }
        }

        /// <summary>
        /// A breakline loaded for the digging window: its long piece gets extra points, and the points of
        /// its short piece stay, so the line still starts where the file says.
        /// </summary>
        [Fact]
        public void ABreaklineLoadedForDrawingKeepsThePointsOfItsShortPieces()
        {
            string file = Path.Combine(dataHome, "Ground.xml");
            Directory.CreateDirectory(dataHome);
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" version=\"1.2\"><Surfaces><Surface name=\"Ground\">"
                + "<SourceData><Breaklines><Breakline name=\"Edge\"><PntList3D>6643400 607500 245 6643400 607504 245 6643400 607524 246</PntList3D></Breakline></Breaklines></SourceData>"
                + "<Definition surfType=\"TIN\"><Pnts><P id=\"1\">6643400 607500 245</P><P id=\"2\">6643400 607524 246</P><P id=\"3\">6643420 607520 246</P></Pnts>"
                + "<Faces><F>1 2 3</F></Faces></Definition></Surface></Surfaces></LandXML>");
            using (var menu = MainMenu())
            {
                var reader = new ReadXMLFromFile(ReadXMLFromFile.SetProjectToLoad(file, "Ground", menu, new string[0], NewProjectValues(menu), SourceOfProjectFile.USBPen, 0L, DateTime.Now));
                reader.ReadXMLFileNow(null);

                var line = menu.zalriViaProjectSettingsIO.ReadBackGroundMapStruct("Ground", "Edge", menu, false).dVectorArray;
                Assert.Equal(607500.0, line.First().Y);
                Assert.Contains(line, point => point.Y == 607504.0);
                Assert.Contains(line, point => point.Y == 607514.0);
                Assert.Equal(607524.0, line.Last().Y);
            }
        }

        /// <summary>
        /// A centre line of straight, clothoid, circle: the clothoid bends to the side the sign of its
        /// radius gives, the side its circle turns to, for a right-hand and a left-hand curve alike.
        /// </summary>
        [Fact]
        public void AClothoidBendsToTheSideOfItsRadius()
        {
            foreach (double radius in new[] { 100.0, -100.0 })
            {
                var line = new ClothoidLine("Centre");
                line.clothoidParams = new[]
                {
                    new ClothoidParams { X = 0, Y = 0, dProfileNumber = 0, lineType = LineType.StraightLine },
                    new ClothoidParams { X = 100, Y = 0, dProfileNumber = 100, dEndRadius = radius, dLength = 40, lineType = LineType.Clothoid },
                    new ClothoidParams { X = 140, Y = 0, dProfileNumber = 140, dRadius = radius, lineType = LineType.CircleCurve },
                    new ClothoidParams { X = 200, Y = 0, dProfileNumber = 200, lineType = LineType.StraightLine },
                };
                dVector3 onClothoid = new dVector3(), onCircle = new dVector3();
                Assert.True(MathLibrary.GetXYCoordinateFromStationNumber(line, 130, ref onClothoid));
                Assert.True(MathLibrary.GetXYCoordinateFromStationNumber(line, 160, ref onCircle));

                Assert.Equal(Math.Sign(radius) * 1.124, onClothoid.Y, 3);
                Assert.Equal(Math.Sign(radius), Math.Sign(onCircle.Y));
            }
        }

        /// <summary>
        /// A station on the first of two straights (a right angle at station 100) lies on that
        /// straight, in both copies of the element search, and takes the first grade's height.
        /// </summary>
        [Fact]
        public void AStationOnTheFirstOfTwoStraightsLiesOnIt()
        {
            var line = new ClothoidLine("Centre");
            line.clothoidParams = new[]
            {
                new ClothoidParams { X = 0, Y = 0, dProfileNumber = 0, dBearing = 0, lineType = LineType.StraightLine },
                new ClothoidParams { X = 100, Y = 0, dProfileNumber = 100, dBearing = Math.PI / 2, lineType = LineType.StraightLine },
                new ClothoidParams { X = 100, Y = 50, dProfileNumber = 150, dBearing = Math.PI / 2, lineType = LineType.StraightLine },
            };
            line.verticalParams = new[] { new VerticalParams { dProfileNumber = 0, dElevation = 10 }, new VerticalParams { dProfileNumber = 100, dElevation = 20, dSlope = 0.1 } };
            dVector3 onFirst = new dVector3(), onFirstToo = new dVector3();
            Assert.True(MathLibrary.GetXYCoordinateFromStationNumber(line, 30, ref onFirst));
            Assert.True(ZalriVia.UsefulMathMethods.GetXYCoordinateFromStationNumber(line, 30, ref onFirstToo));
            var centre = new ProfileNumberDistanceAndCoordinate { dProfileNumber = 30 };
            Assert.True(MathLibrary.GetHeightFromStationNumber(line, ref centre));

            Assert.Equal(new[] { 30.0, 0.0, 30.0, 0.0 }, new[] { onFirst.X, onFirst.Y, onFirstToo.X, onFirstToo.Y }.Select(v => Math.Round(v, 6)));
            Assert.Equal(10f, centre.Coordinate.Y);
        }

        [Fact]
        public void DocumentationPointsAreExportedAsKof()
        {
            using (var menu = MainMenu())
            {
                var rover = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true) { Name = "Rover" };
                menu.ex.CreateNewPositionSystemOrStoreExisting(rover, menu, true);
                menu.InitialiseGPSInformation();
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Roadside", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.CreateNewDocumentation("Roadside", "Kerbline", menu);
                var point = new DocumentationStruct { sCode = "KERB", ProjectName = "Roadside" };
                point.dBucketPos = new dVector3(6643400.5, 607500.25, 245.1);
                io.WritePointDocumentation("Roadside", "Kerbline", point, 0.5f, menu);
                point.dBucketPos = new dVector3(6643401.5, 607501.25, 245.2);
                io.WritePointDocumentation("Roadside", "Kerbline", point, 0.5f, menu);

                string usb = Path.Combine(dataHome, "usb");
                var export = new ExportClass(new ExportDocSettings
                {
                    wayToChooseExportDoc = WayToChooseExportDoc.Single,
                    typesOfDocToExport = TypesOfDocToExport.Kof,
                    whereToTransfer = WhereToTransfer.USBStick,
                    sFileNameWhenSingle = "Kerbline",
                    sProjectName = "Roadside",
                    sUSBPath = usb,
                }, menu);
                export.StartExport(null);

                Assert.Equal(ExportClass.StatusForExport.Finished, export.statusForExport);
                string[] points = File.ReadAllLines(Directory.GetFiles(usb, "Kerbline*", SearchOption.AllDirectories).Single())
                    .Where(line => line.StartsWith(" 05")).ToArray();
                Assert.Equal(2, points.Length);
                Assert.Contains("KERB", points[0]);
                Assert.Contains("6643400.500  607500.250  245.100", points[0]);
                Assert.Contains("6643401.500  607501.250  245.200", points[1]);
            }
        }

        /// <summary>
        /// A web export of the last week's documentation when there is none: nothing was written to upload,
        /// and the export still ends as finished.
        /// </summary>
        [Fact]
        public void AWebExportWithNoDocumentationFinishes()
        {
            using (var menu = MainMenu())
            {
                var export = new ExportClass(new ExportDocSettings
                {
                    wayToChooseExportDoc = WayToChooseExportDoc.LastWeek,
                    typesOfDocToExport = TypesOfDocToExport.Kof,
                    whereToTransfer = WhereToTransfer.ZalriViaWebDatabase,
                }, menu);
                export.StartExport(null);

                Assert.Equal(ExportClass.StatusForExport.Finished, export.statusForExport);
            }
        }

        /// <summary>
        /// The project's coordinate system is the localisation preset stored in the settings. On a machine whose
        /// preset catalogues do not hold it, no localisation is made and positions are not projected.
        /// </summary>
        [Fact]
        public void APresetNoCatalogueHoldsLeavesTheProjectWithoutProjection()
        {
            using (var menu = MainMenu())
            {
                menu.ex.StoreLocalizerSpatialReferenceId("EPSG:25832");
                menu.ex.StoreLocalizerCountryCode("NO");
                menu.InitializeLocalizer();
                Assert.Null(menu.localization);
            }
        }

        [Theory]
        [InlineData("notaproject.xml")]
        [InlineData("notaproject.dxf")]
        public void AFileThatIsNotAProjectMakesNoProject(string file)
        {
            using (var menu = MainMenu())
            {
                ShowWhenImportingProjectForm.ReadStatus status;
                if (file.EndsWith("dxf"))
                {
                    var reader = new ReadDXFFromFile(FileToLoad(menu, file, "Shopping"));
                    reader.ReadFile(null);
                    status = reader.readStatus;
                }
                else
                {
                    var reader = new ReadXMLFromFile(FileToLoad(menu, file, "Shopping"));
                    reader.ReadXMLFileNow(null);
                    status = reader.readStatus;
                }
                Assert.Equal(ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle, status);
                Assert.DoesNotContain("Shopping", menu.zalriViaProjectSettingsIO.GetAllProjectNames());
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("roadside")]
        public void AnEmptyOrTakenProjectNameIsNotTaken(string typed)
        {
            using (var menu = MainMenu())
            {
                menu.zalriViaProjectSettingsIO.CreateNewProject("Roadside", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                var values = NewProjectValues(menu);
                values.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Plane);
                using (var form = new ProjectNameForm(values))
                {
                    ((KeyBoard)typeof(ProjectNameForm).GetField("keyBoard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = typed;
                    typeof(ProjectNameForm).GetMethod("NextButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Null(values.sProjectName);
                }
                CloseScreensBut(menu);
            }
        }

        [Fact]
        public void ABackspaceKeepsTheCapitalOfTheTypedProjectName()
        {
            using (var menu = MainMenu())
            {
                var values = NewProjectValues(menu);
                values.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Plane);
                using (var form = new ProjectNameForm(values))
                {
                    var keyBoard = (KeyBoard)typeof(ProjectNameForm).GetField("keyBoard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    foreach (string key in new[] { "RButton_Pressed", "DButton_Pressed", "BackSpacCButton_Pressed" })
                        typeof(KeyBoard).GetMethod(key, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(keyBoard, new object[] { keyBoard, EventArgs.Empty });
                    typeof(ProjectNameForm).GetMethod("NextButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal("R", values.sProjectName);
                }
                CloseScreensBut(menu);
            }
        }

        [Fact]
        public void TheNKeyTypesAPlainNInTurkish()
        {
            new ExcavatorSettingsIO().StoreLanguage(AvailableLanguages.Turkish);
            using (var menu = MainMenu())
            {
                var values = NewProjectValues(menu);
                values.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Plane);
                using (var form = new ProjectNameForm(values))
                {
                    var keyBoard = (KeyBoard)typeof(ProjectNameForm).GetField("keyBoard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    typeof(KeyBoard).GetMethod("NButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(keyBoard, new object[] { keyBoard, EventArgs.Empty });
                    typeof(ProjectNameForm).GetMethod("NextButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal("N", values.sProjectName);
                }
                CloseScreensBut(menu);
            }
        }

        [Fact]
        public void AListEmptiedOnALaterPageDrawsItsNewItems()
        {
            using (var menu = MainMenu())
            {
                var values = NewProjectValues(menu);
                values.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.Plane);
                var list = new OneColumnListBox(new ProjectNameForm(values), "Maps", "No maps", menu);
                list.AddItems(Enumerable.Range(1, 60).Select(i => "Map " + i).ToArray());
                list.SelectedIndex = 59;

                list.RemoveAllItems();
                for (int i = 1; i <= 40; i++)
                    list.AddItem("Plan " + i);

                Assert.Null(Record.Exception(() => list.DrawListBox()));
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// The Cyrerex screen: switched on, Back starts the client (031), which reports to the server stand-in its
        /// config names; a main window shown again (the next start of the program) starts it from the stored
        /// choice; switched off, Back stops it.
        /// </summary>
        [Fact]
        public void TheCyrerexScreenStartsAndStopsTheClient()
        {
            string shared = Path.Combine(dataHome, "Cyrerex", "shared");
            string serverFolder = Path.Combine(dataHome, "server");
            Directory.CreateDirectory(shared);
            Directory.CreateDirectory(serverFolder);
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            File.WriteAllText(Path.Combine(shared, "cyrerex_config.txt"), "server_address=http://127.0.0.1:" + port + "/\r\n");
            string log = Path.Combine(shared, "cyrerexclient_output.txt");
            // read under the lock the client appends its log under: Mono refuses the append while the file is open for reading
            Func<string, int> logCount = line => { lock (CyrerexTests.ClientLogLock) return File.Exists(log) ? File.ReadAllText(log).Split('\n').Count(l => l.Contains(line)) : 0; };

            using (var server = new CyrerexServer.Server(port, serverFolder))
            {
                server.Start();
                using (var menu = MainMenu())
                {
                    Assert.False(menu.ex.ReadCyrerexClient());
                    SwitchCyrerex(menu, true);
                    Assert.True(WaitFor(() => File.Exists(Path.Combine(serverFolder, "reports.txt"))), "the client sent no report");
                    Assert.True(menu.ex.ReadCyrerexClient());

                    Assert.True(WaitFor(() => logCount("Waiting 5 minutes.") > 0), "the pass did not reach its wait");
                    Cyrerex.CyrerexClient.Dispose();
                    Assert.True(WaitFor(() => logCount("Client thread closed.") > 0), "the client did not stop");
                }
                using (var menu = MainMenu())
                {
                    menu.Visible = true;
                    Application.DoEvents();
                    Assert.True(menu.CyrerexClient);
                    Assert.True(WaitFor(() => logCount("Waiting 5 minutes.") > 1), "the next start did not start the client");
                    SwitchCyrerex(menu, false);
                    Assert.True(WaitFor(() => logCount("Client thread closed.") > 1), "the client did not stop");
                    Assert.Equal(Cyrerex.CyrerexClient.errorcodes.CLIENT_OFF, Cyrerex.CyrerexClient.GetStatus());
                    Assert.False(menu.ex.ReadCyrerexClient());
                }
            }
        }

        private static void SwitchCyrerex(MainMenuForm menu, bool on)
        {
            var form = new CyrerexOnOffForm(menu);
            ((YesNoTabelClass)typeof(CyrerexOnOffForm).GetField("listBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SetAllItems(on);
            typeof(CyrerexOnOffForm).GetMethod("BackButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            CloseScreensBut(menu);
        }

        private static void CloseScreensBut(MainMenuForm menu)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (open != menu)
                {
                    open.Dispose();
                }
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    return false;
                }
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// Of two projects made on the machine, the one the delete screen is answered Yes for goes;
        /// the other stays.
        /// </summary>
        [Fact]
        public void AProjectIsDeletedOnItsYesScreen()
        {
            using (var menu = MainMenu())
            {
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Pit", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.CreateNewProject("Road", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);

                Press(new DeleteProjectYesNoForm(menu, "Road", ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu), "YesButton_Pressed");

                Assert.Equal(new[] { "Pit" }, io.GetAllProjectNames());
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// Save on the typed-in lines wizard with the point the last one stored refuses the point and
        /// makes no project.
        /// </summary>
        [Fact]
        public void SavingTheLastPointAgainOnTheLinesWizardMakesNoProject()
        {
            using (var menu = MainMenu())
            {
                var values = NewProjectValues(menu);
                values.sProjectName = "Kerb";
                var page = new ImplementMultipleLinesForm(menu, values, new System.Collections.Generic.List<dVector3> { new dVector3(1, 2, 3) }, true, true, 1) { Visible = true };
                page.sText_X = "1";
                page.sText_Y = "2";
                page.sText_Z = "3";
                MainProgramWindow.Press(page, "SaveButton");

                Assert.DoesNotContain("Kerb", menu.zalriViaProjectSettingsIO.GetAllProjectNames());
                Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>());
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// Info on the projects list and on the documentation list is the button the operator finds in
        /// its place (Use and Export lay over it), and it opens the project's or the documentation's info.
        /// </summary>
        [Fact]
        public void InfoOnTheProjectAndDocumentationListsOpensTheirInfo()
        {
            using (var menu = MainMenu())
            {
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Road", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.CreateNewDocumentation("Road", "Kerb", menu);
                io.WritePointDocumentation("Road", "Kerb", new DocumentationStruct { ProjectName = "Road" }, 0.5f, menu);
                foreach (Form list in new Form[] { new ProjectsForm(menu, ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu), new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.AllDocumenationsForm(menu) })
                {
                    var info = (Control)MainProgramWindow.Field(list, "DetailsButton");
                    Assert.Same(info, list.GetChildAtPoint(new Point(info.Left + info.Width / 2, info.Top + info.Height / 2)));
                    MainProgramWindow.Press(list, "DetailsButton");
                }
                Assert.Single(Application.OpenForms.OfType<ProjectInfoForm>());
                Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Documentation.DocumentionInfoForm>());
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// Delete asked from a project's documentation list: Yes takes the documentation off the
        /// project's list, closes the question and goes back to that list.
        /// </summary>
        [Fact]
        public void TheDeleteQuestionOfAProjectsDocumentationListGoesBackToIt()
        {
            using (var menu = MainMenu())
            {
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Road", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.CreateNewDocumentation("Road", "Kerb", menu);
                var list = new TorlaLin.Forms.Digging.Documentation.DocumenationsForm(menu, "Road", null);
                list.GetType().GetMethod("DeleteButton_Pressed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { list, EventArgs.Empty });
                var question = Application.OpenForms.OfType<TorlaLin.Forms.Digging.Documentation.DeleteDocumenationYesNoForm>().Single();
                MainProgramWindow.Press(question, "YesButton");

                Assert.Empty(io.ReadAllDocumentationNames("Road"));
                Assert.True(question.IsDisposed);
                Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Documentation.DocumenationsForm>());
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// New documentation in a project that still has documentation names in the old format:
        /// each name stands once in the project's list, the old ones before the new ones.
        /// </summary>
        [Fact]
        public void NewDocumentationInAProjectWithOldDocumentationNamesListsEachNameOnce()
        {
            using (var menu = MainMenu())
            {
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Road", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.GetType().GetMethod("AddDocumentationFileToArrayOld", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(io, new object[] { "Road", "Ditch" });
                io.CreateNewDocumentation("Road", "Kerb", menu);
                io.CreateNewDocumentation("Road", "Pipe", menu);

                Assert.Equal(new[] { "Ditch", "Kerb", "Pipe" }, io.ReadAllDocumentationNames("Road"));
            }
        }

        /// <summary>
        /// Use on the layer list of a string-line project that has no layers (the list shows its
        /// no-layers text) chooses nothing: the current layer stays as it was.
        /// </summary>
        [Fact]
        public void UseOnAnEmptyLayerListChoosesNothing()
        {
            using (var menu = MainMenu())
            {
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Road", DiggingModes_ZalriViaGPS.Land_XML_StringLines, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                menu.xmlMapInfo = io.ReadXML_Map_Info("Road");
                string layer = io.ReadCurrentLayer("Road");
                var list = new ChooseLayerForm(menu, ToGoToWhenBackPushed.ProjectsForm, "Road", ZalriViaProjectsValues.ToReturnTo.EnterProject);
                MainProgramWindow.Press(list, "UseButton");

                Assert.Equal(layer, io.ReadCurrentLayer("Road"));
                Assert.Empty(Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>());
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// The office user was accepted earlier, but the office server does not answer now: the import's
        /// list of the office's sites opens, empty.
        /// </summary>
        [Fact]
        public void TheSiteListOpensEmptyWhenTheOfficeServerDoesNotAnswer()
        {
            using (var menu = MainMenu())
            {
                menu.UserClass = new ClassDefinitions.UserClass(1, 1);
                menu.ZalriViaOfficeUserOK = true;
                var sites = new SelectSiteFromInternetForm(menu, NewProjectValues(menu), false);

                Assert.True(menu.HasZalriViaOfficeServerConnectionFailed);
                Assert.Empty((Array)MainProgramWindow.Field(sites, "siteClasses"));
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// The trench width of a trench project made on a machine set to Norwegian (comma decimals),
        /// changed from the project's list: the width typed with the calculator's decimal key is
        /// stored as typed, as the calculator's picture showed it.
        /// </summary>
        [Fact]
        public void ATypedTrenchWidthIsStoredAsTypedWithCommaDecimals()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nb-NO");
            try
            {
                using (var menu = MainMenu())
                {
                    var io = menu.zalriViaProjectSettingsIO;
                    io.CreateNewProject("Ditch", DiggingModes_ZalriViaGPS.Trench, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                    var trench = io.ReadTrenchStruct("Ditch");
                    trench.BottomWidth = 1.2f;
                    io.WriteTrenchStruct("Ditch", trench, menu, false);
                    var project = new EnterMadeInZalriViaProjectsForm(menu, ToGoToWhenBackPushed.ProjectsForm, "Ditch", ZalriViaProjectsValues.ToReturnTo.EnterProject);
                    ((TwoColumnListBox)MainProgramWindow.Field(project, "listBox")).SelectedIndex = 6; // the trench width
                    MainProgramWindow.Press(project, "EditButton");
                    var calculator = Application.OpenForms.OfType<AnyTypeOfCalculatorForm>().Single();
                    ((ZalriVia.GraphicClasses.Calculator)MainProgramWindow.Field(calculator, "calculator")).Text = "1.5";
                    MainProgramWindow.Press(calculator, "NextButton");

                    Assert.Equal(1.5f, io.ReadTrenchStruct("Ditch").BottomWidth, 3);
                    CloseScreensBut(menu);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A new dual-grade project whose first point is taken with the bucket (Z 245.0) and a digging
        /// height of 1.5: going back from the next step to the height screen and confirming 1.5 again
        /// leaves the point at 243.5, the height taken off once.
        /// </summary>
        [Fact]
        public void ADiggingHeightConfirmedAgainIsTakenOffTheBucketPointOnce()
        {
            using (var menu = MainMenu())
            {
                var values = NewProjectValues(menu);
                values.ZalriViaProjectChoosen(DiggingModes_ZalriViaGPS.DualGrade);
                object dualGrade = MainProgramWindow.Field(values, "dualGradeValues");
                FieldInfo step = dualGrade.GetType().GetField("formToGoToEnum", BindingFlags.Instance | BindingFlags.NonPublic);
                values.TemporarySetRightValue(TypeOfVectorSetup.TwoPoints);
                step.SetValue(dualGrade, Enum.Parse(step.FieldType, "ChooseHowToGetCoordinate_1"));
                values.TemporarySetRightValue(WayToChoosePoint.Bucket);
                // on the bucket step, the bucket screen's reading
                step.SetValue(dualGrade, Enum.Parse(step.FieldType, "Use_BucketForm_1"));
                values.TemporarySetRightValue(new dVector3(6643400, 607500, 245.0));
                values.GoToRightForm(new ChooseHowToGetCoordinateForm(values) { Visible = true }, true, false, "");

                for (int entry = 0; entry < 2; entry++)
                {
                    var height = Application.OpenForms.OfType<AnyTypeOfCalculatorForm>().Single();
                    ((ZalriVia.GraphicClasses.Calculator)MainProgramWindow.Field(height, "calculator")).Text = "1.5";
                    MainProgramWindow.Press(height, "NextButton");
                    if (entry == 0)
                        MainProgramWindow.Press(Application.OpenForms.OfType<ChooseHowToGetCoordinateForm>().Single(), "BackButton");
                }

                var point = ((TorlaLin.Structs.DualGradeStruct)MainProgramWindow.Field(dualGrade, "dualGradeStruct")).FirstPoint;
                Assert.Equal(243.5, point.Z, 6);
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// Documentation info of a documentation made on the machine: its record file comes with the
        /// first point, so before it the screen shows no coordinates (it failed on the missing file);
        /// after two points it shows two (the file's header row was counted as a third).
        /// </summary>
        [Fact]
        public void ANewDocumentationShowsItsInfoBeforeAndAfterItsPoints()
        {
            using (var menu = MainMenu())
            {
                var rover = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true) { Name = "Rover" };
                menu.ex.CreateNewPositionSystemOrStoreExisting(rover, menu, true);
                menu.InitialiseGPSInformation();
                var io = menu.zalriViaProjectSettingsIO;
                io.CreateNewProject("Roadside", DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
                io.CreateNewDocumentation("Roadside", "Kerbline", menu);
                using (new TorlaLin.Forms.Digging.Documentation.DocumentionInfoForm(menu, ToGoToWhenBackPushed.DiggingWindow, "Roadside", "Kerbline", false, ZalriViaProjectsValues.ToReturnTo.EnterProject, null))
                {
                    Assert.Equal(0, io.ReadNumberOfPointsDocumetation("Roadside", "Kerbline"));
                }
                var point = new DocumentationStruct { ProjectName = "Roadside" };
                point.dBucketPos = new dVector3(6643400.5, 607500.25, 245.1);
                io.WritePointDocumentation("Roadside", "Kerbline", point, 0.5f, menu);
                point.dBucketPos = new dVector3(6643401.5, 607501.25, 245.2);
                io.WritePointDocumentation("Roadside", "Kerbline", point, 0.5f, menu);
                Assert.Equal(2, io.ReadNumberOfPointsDocumetation("Roadside", "Kerbline"));
                CloseScreensBut(menu);
            }
        }

        /// <summary>
        /// Storing a point from the digging window (the demo's keyboard angles, a plane project): the
        /// documentation entry screen draws the bucket's live position until Measure stores it (its
        /// drawing thread started before the window had a handle, so its first Invoke ended it).
        /// </summary>
        [Fact]
        public void TheDocumentationEntryScreenDrawsThePositionAndStoresThePoint()
        {
            using (var menu = MainMenu())
            {
                menu.ex.mainMenuForm = menu;
                menu.ex.CreateNewExcavator("Test 320", "5", false, "", "3", false, "", "0.55", "0.45", "0.35", "0.65", "0", "0", "0");
                menu.ex.StoreCurrentExcavator("Test 320", menu.SelectedMode);
                menu.ex.CreateNewBucket("Ditch 1200", "0.3", "1", "1.2", false, 0, 0);
                menu.ex.StoreCurrentBucket("Ditch 1200");
                menu.ex.DiggingSettingsCheck();
                if (menu.serialPortSupervisor == null)
                    ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.CreateForMainMenu(menu);
                menu.bDEBUG_UseKeyBoardForAngles = true;
                MainProgramWindow.SetUpSite(menu);
                var io = menu.zalriViaProjectSettingsIO;
                try
                {
                    menu.StartRightDiggingFrom(false);
                    var window = Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single();
                    io.CreateNewDocumentation("Site", "Kerb", menu);
                    var entry = new TorlaLin.Forms.Digging.Documentation.EnterDocumentionFormIfUseCodeList(menu, ToGoToWhenBackPushed.DiggingWindow, "Site", "Kerb", ZalriViaProjectsValues.ToReturnTo.EnterProject, window);
                    var drawing = (System.Threading.Thread)MainProgramWindow.Field(entry, "DrawToScreenThread");
                    System.Threading.Thread.Sleep(300); // a window shown a moment after it is made
                    entry.Visible = true;
                    for (int frame = 0; frame < 10; frame++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.True(drawing.IsAlive, "the entry screen stopped drawing the position");

                    MainProgramWindow.Press(entry, "SaveButton");
                    Assert.True(drawing.Join(TimeSpan.FromSeconds(10)));
                    Assert.Equal(1, io.ReadNumberOfPointsDocumetation("Site", "Kerb"));
                }
                finally
                {
                    CloseScreensBut(menu);
                }
            }
        }

        // The project's coordinate system (014 through the localizer screens): custom presets a user
        // brings, stored by the program and read back.

        private static Form OpenScreen(string name) => Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == name);

        /// <summary>The custom presets file in this test's settings folder (014 fixes its folder once per process).</summary>
        private string UseOwnPresetsFile()
        {
            string presets = ZalriVia.Geodesy.LocalizationManager.CustomPresetsPath;
            ZalriVia.Geodesy.LocalizationManager.CustomPresetsPath = Path.Combine(dataHome, "ZalriVia");
            return presets;
        }

        private static void Press(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// A localization file's site grid imported on the custom localization screen, chosen in the
        /// localizations list and made again at the receiver's start (InitializeLocalizer): a
        /// position is converted by it, with the stored XYZ adjustment after it.
        /// </summary>
        [Fact]
        public void ACustomLocalizationIsImportedChosenAndConvertsPositions()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string presets = UseOwnPresetsFile();
            using (var menu = MainMenu())
            {
                try
                {
                    var rover = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true) { Name = "Rover" };
                    menu.ex.CreateNewPositionSystemOrStoreExisting(rover, menu, true);
                    menu.InitialiseGPSInformation();
                    menu.ex.CreateNewXYZ("Shift", new TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters(20, 10, 1.5), ref menu.gpsInformation.positionSystemStruct, menu);

                    Press(new ZalriVia.Forms.Settings.Hardware.GPS.CustomLocalizationForm(menu, ProjectFile("localizations.xml")), "ImportButton_Pressed");
                    var list = OpenScreen("LocalizationsForm");
                    Press(list, "SelectButton_Pressed"); // the user's collection, listed first
                    Press(list, "SelectButton_Pressed"); // its one preset, "Site grid"

                    Assert.Equal("SITE:1", menu.ex.ReadLocalizerSpatialReferenceId());
                    menu.localization = null;
                    menu.InitializeLocalizer();
                    Assert.Equal("Site grid", menu.localization.Name);
                    var point = menu.localization.ConvertForward(new ZalriVia.Geodesy.GeographicPoint(60d, 10d, 100d, ZalriVia.Geodesy.AngleUnit.Degree, ZalriVia.Geodesy.LengthUnit.Meter));
                    Assert.Equal(10d * Math.PI / 180d + 10d, point.Easting, 9);
                    Assert.Equal(60d * Math.PI / 180d + 20d, point.Northing, 9);
                    Assert.Equal(101.5d, point.Height, 9);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = uiCulture;
                    ZalriVia.Geodesy.LocalizationManager.CustomPresetsPath = presets;
                    CloseScreensBut(menu);
                }
            }
        }

        /// <summary>
        /// The program's custom presets file: a preset stored is listed, found and read back under
        /// its identifier; the same one imported again is refused; deleted, it is gone.
        /// </summary>
        [Fact]
        public void ACustomPresetIsStoredOnceReadBackAndDeleted()
        {
            string presets = UseOwnPresetsFile();
            try
            {
                StoreReadBackAndDelete();
            }
            finally
            {
                ZalriVia.Geodesy.LocalizationManager.CustomPresetsPath = presets;
            }
        }

        private static void StoreReadBackAndDelete()
        {
            using (var imported = ZalriVia.Geodesy.Localizer.CreateFromXml(ProjectFile("localizations.xml"), "SITE:1"))
            {
                ZalriVia.Geodesy.LocalizationManager.Add(imported);
                Assert.Throws<ArgumentException>(() => ZalriVia.Geodesy.LocalizationManager.Add(imported));

                var custom = ZalriVia.Geodesy.LocalizationManager.GetPresets().Cast<ZalriVia.Geodesy.LocalizationPresetCollection>().First();
                Assert.Equal(ZalriVia.Geodesy.LocalizationKind.Custom, custom.Kind);
                var preset = Assert.IsType<ZalriVia.Geodesy.LocalizationPreset>(Assert.Single(custom.Presets));
                Assert.Equal("Site grid", preset.Name);
                Assert.Empty(ZalriVia.Geodesy.DependencyManager.GetPresetDependencies(preset, false));
                using (var read = ZalriVia.Geodesy.Localizer.CreateFromPreset(preset))
                {
                    Assert.Equal("Site grid", read.Name);
                }

                ZalriVia.Geodesy.LocalizationManager.Delete(preset);
                Assert.False(ZalriVia.Geodesy.LocalizationManager.ContainsPreset("SITE:1"));
            }
        }

        /// <summary>
        /// A localization with a map projection, or with a horizontal or vertical adjustment, is read
        /// as far as the licence check, which refuses it (no key is made here).
        /// </summary>
        [Theory]
        [InlineData("localizations.xml", "SITE:2")] // transverse Mercator
        [InlineData("other-localizations.xml", "SITE:11")] // Lambert conic conformal (1SP)
        [InlineData("other-localizations.xml", "SITE:12")] // Lambert conic conformal (2SP)
        [InlineData("other-localizations.xml", "SITE:13")] // oblique stereographic
        [InlineData("other-localizations.xml", "SITE:14")] // polar stereographic (A)
        [InlineData("other-localizations.xml", "SITE:15")] // Cassini-Soldner
        [InlineData("other-localizations.xml", "SITE:16")] // Swiss oblique cylindrical
        [InlineData("other-localizations.xml", "SITE:17")] // Krovak
        [InlineData("other-localizations.xml", "SITE:18")] // Albers equal area
        [InlineData("other-localizations.xml", "SITE:19")] // Mercator (A)
        [InlineData("other-localizations.xml", "SITE:20")] // New Zealand map grid
        [InlineData("other-localizations.xml", "SITE:21")] // Hotine oblique Mercator (A)
        [InlineData("other-localizations.xml", "SITE:22")] // Hotine oblique Mercator (B)
        [InlineData("other-localizations.xml", "SITE:23")] // Lambert azimuthal equal area
        [InlineData("other-localizations.xml", "SITE:31")] // site calibration horizontal adjustment
        [InlineData("other-localizations.xml", "SITE:32")] // site calibration vertical adjustment
        [InlineData("other-localizations.xml", "SITE:33")] // inclined plane
        [InlineData("other-localizations.xml", "SITE:34")] // similarity transformation
        [InlineData("other-localizations.xml", "SITE:35")] // vertical offset
        public void AProjectedOrAdjustedLocalizationIsRefusedByTheLicence(string file, string spatialReferenceId)
        {
            var error = Record.Exception(() => ZalriVia.Geodesy.Localizer.CreateFromXml(ProjectFile(file), spatialReferenceId));
            while (error.InnerException != null)
            {
                error = error.InnerException;
            }
            Assert.IsType<ZalriVia.Geodesy.LicenseException>(error);
        }
    }
}
