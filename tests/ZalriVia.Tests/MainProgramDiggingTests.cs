using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using TorlaLin.Forms.MainMenu;
using Xunit;
using static ZalriVia.Tests.MainProgramWindow;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu;
using ZalriVia.ReadWriteClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The digging jobs of the main program (005): the bucket tip from the machine, bucket and sensor
    /// settings and the angles of the keyboard-angle path, the depth against the reference the
    /// set-digging-parameters wizard stores, the side view drawn with GDI+, and the percent and
    /// centimetre calculators. The licence leaves the demo (DemoExcavator3D), so the tip is that of
    /// a GNSS machine: antenna position plus the boom, arm and bucket chain. Each test has its own
    /// settings folder (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainProgramDiggingTests : IDisposable
    {
        private const string Machine = "Test 320";
        private const string Bucket = "Ditch 1200";
        private const float Deg = (float)(Math.PI / 180);

        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaDigging_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly MainMenuForm menu;

        public MainProgramDiggingTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            var settings = new ExcavatorSettingsIO();
            menu = MainProgramWindow.Make(settings, false);
            settings.mainMenuForm = menu;
        }

        public void Dispose()
        {
            // A confirmation still growing shows its next form when it ends: it ends here, so that
            // form closes with the others and does not open during a later test.
            for (int wait = 0; wait < 500 && Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Any(); wait++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            menu.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        /// <summary>Keys typed on a calculator screen: digits, '.' and ':'.</summary>
        private static void Type(object screen, string keys)
        {
            string[] digits = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
            foreach (char key in keys)
                Press(screen, key == '.' ? "CommaButton" : key == ':' ? "DividedButton" : digits[key - '0'] + "Button");
        }

        /// <summary>
        /// A machine and bucket as the new-machine and new-bucket wizards store them, made current, with
        /// the main antenna straight above the boom bolt and the bucket sensor on the bucket.
        /// Boom offsets left empty are lengths the wizard did not ask for.
        /// </summary>
        private void SetUpMachine(string boom, string arm, string bucketFront, string antennaHeight, string boomOffsets)
        {
            Assert.True(menu.ex.CreateNewExcavator(Machine, boom, false, "", arm, false, "", "0.55", "0.45", "0.35", "0.65",
                boomOffsets, boomOffsets, boomOffsets));
            Assert.True(menu.ex.StoreCurrentExcavator(Machine, menu.SelectedMode));
            menu.ex.WriteBoomOff_XLength_Antenna1(Machine, "0");
            menu.ex.WriteBoomOff_YLength_Antenna1(Machine, antennaHeight);
            menu.ex.WriteBoomOff_ZLength_Antenna1(Machine, "0");
            menu.ex.WriteBucketSensorPlacement(Machine, menu.ex.BucketSensorPlacementDirectlyOnBucket);
            Assert.True(menu.ex.CreateNewBucket(Bucket, "0.3", bucketFront, "1.2", false, 0, 0));
            Assert.True(menu.ex.StoreCurrentBucket(Bucket));
            // The digging settings' first values, as the screens before a digging window store them.
            menu.ex.DiggingSettingsCheck();
        }

        /// <summary>The sensor angles of the keyboard-angle path (the digging windows' debug keys), in degrees.</summary>
        private void SetAngles(float boom, float arm, float bucket, float compass)
        {
            SerialPortSupervisor supervisor = menu.serialPortSupervisor ?? SerialPortSupervisor.CreateForMainMenu(menu);
            menu.bDEBUG_UseKeyBoardForAngles = true;
            supervisor.BoomAngle = boom * Deg;
            supervisor.ArmAngle = arm * Deg;
            supervisor.BucketAngle = bucket * Deg;
            supervisor.CompassAngle = compass * Deg;
        }

        /// <summary>The bucket as the use-bucket screens compute it: the pose only, no design surface.</summary>
        private UpdateExcavator Excavator()
        {
            var excavator = new UpdateExcavator(menu.ex.GetCurrentExcavatorType(menu), FocusSetting.FocusExcavatorRotationPoint,
                Possible_Projects_OneDTwoD.PlaneDigging, menu, enumReferenceMode.RefBucket);
            excavator.bSkipSurfaceCheck = true;
            float height = 0;
            HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
            excavator.EquateExcavator(ref height, ref heightOfBucket, true);
            return excavator;
        }

        // Boom 5 m, arm 3 m, bucket front 1 m, antenna 2 m above the boom bolt at east 100, height 50,
        // north 200 (Y up, Z forward; a boom angle lifts the arm bolt, arm and bucket angles swing
        // forward from straight down; the heading turns forward (north) towards east).
        // 0/0/0, heading 0: arm bolt 5 ahead at -2, bucket bolt 3 lower (-5), tip 1 lower (-6):
        //   north 205, east 100, height 44.
        // boom 30, arm 0, bucket 90: arm bolt 5*cos30 = 4.330 ahead, -2 + 5*sin30 = 0.5; bucket bolt at
        //   0.5 - 3 = -2.5; the bucket points forward: tip 5.330 ahead at -2.5: north 205.330, height 47.5.
        // the same with heading 90: the 5.330 m point east: north 200, east 105.330.
        // Boom offsets not entered ("", stored as the error value) count as 0, like "0".
        [Theory]
        [InlineData(0, 0, 0, 0, "0", 205.0, 100.0, 44.0)]
        [InlineData(30, 0, 90, 0, "0", 205.330, 100.0, 47.5)]
        [InlineData(30, 0, 90, 90, "0", 200.0, 105.330, 47.5)]
        [InlineData(30, 0, 90, 0, "", 205.330, 100.0, 47.5)]
        public void TheBucketTipFollowsTheMachineTheBucketAndTheAngles(float boom, float arm, float bucket, float heading,
            string boomOffsets, double north, double east, double height)
        {
            SetUpMachine("5", "3", "1", "2", boomOffsets);
            SetAngles(boom, arm, bucket, heading);

            dVector3 tip = Excavator().GetRealBucketCoordinate(new dVector3(100, 50, 200), 3);

            Assert.Equal(north, tip.X, 3);
            Assert.Equal(east, tip.Y, 3);
            Assert.Equal(height, tip.Z, 3);
        }

        /// <summary>
        /// A bucket stored with no width (0): the bucket view's scale, taken from the width, is
        /// infinite, and the search that steps it down until the bucket front fits ends, so the
        /// use-bucket screens get their bucket (the search never ended: the screen hung).
        /// </summary>
        [Fact]
        public void ABucketWithoutAWidthDoesNotHangTheBucketView()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            Assert.True(menu.ex.CreateNewBucket("No width", "0.3", "1", "0", false, 0, 0));
            Assert.True(menu.ex.StoreCurrentBucket("No width"));

            var made = System.Threading.Tasks.Task.Run(() => Excavator());
            Assert.True(made.Wait(TimeSpan.FromSeconds(30)));
        }

        /// <summary>The side view drawn with GDI+ from the pose: the bucket ends at the tip the pose puts it.</summary>
        [Fact]
        public void TheSideViewIsDrawnWithTheBucketAtTheTip()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(30, 0, 90, 0);
            UpdateExcavator excavator = Excavator();

            using (var bitmap = new Bitmap(menu.ComputerScreenResolution.Width, menu.ComputerScreenResolution.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.FillPolygon(Brushes.Black, excavator.ReturnUpdatedBoomArrays());
                graphics.FillPolygon(Brushes.Black, excavator.ReturnUpdatedArmArrays());
                graphics.FillPolygon(Brushes.Black, excavator.ReturnUpdatedBucketArrays());
                Point tip = excavator.GetBucketTipPoint();
                Assert.InRange(tip.X, 0, bitmap.Width - 1);
                Assert.InRange(tip.Y, 0, bitmap.Height - 1);
                Rectangle bucket = Bounds(excavator.ReturnUpdatedBucketArrays());
                bucket.Inflate(2, 2);
                Assert.True(bucket.Contains(tip), bucket + " " + tip);
            }
        }

        private static Rectangle Bounds(Point[] points)
        {
            int left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return new Rectangle(left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
        }

        /// <summary>
        /// The set-digging-parameters wizard for a plane "just heights": the reference height from the
        /// screen before and the digging height typed here are stored on Next; the digging window takes
        /// the depth below the reference as their difference. Heights off: the stored depth stays.
        /// </summary>
        [Theory]
        [InlineData("12.50", "10.00", 2.5)]
        [InlineData("3.00", "4.25", -1.25)]
        public void TheWizardsHeightsGiveTheDepthBelowTheReference(string referenceHeight, string diggingHeight, float depth)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            var values = new SetParametersTemporarilyClass
            {
                UseHeights = true,
                ReferenceHeightWhenJustHeights = referenceHeight,
                DiggingMode = menu.ex.DiggingModeLevelDigging,
                ReferenceMode = menu.ex.DiggingReferenceModeBucket
            };
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging, values, PreviousForm.MainMenuFormWizard);
            ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = diggingHeight;
            Press(screen, "NextButton");

            SetAngles(0, 0, 0, 0);
            Assert.Equal(depth, Excavator().DiggingDepthToReferenceHeight, 3);
        }

        /// <summary>
        /// The digging height changed from the digging settings: Save on an emptied entry tells that the
        /// number is not valid and leaves the stored height and depth as they were.
        /// </summary>
        [Fact]
        public void AnEmptiedDiggingHeightIsRefusedOnSave()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            ExcavatorSettingsIO ex = menu.ex;
            string height = ex.ReturnPath_LevelDigging(10, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement);
            string depth = ex.ReturnPath_LevelDigging(4, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement);
            float heightBefore = ex.DigSet_ReturnFloatValue(height, true), depthBefore = ex.DigSet_ReturnFloatValue(depth, true);
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging, PreviousForm.DiggingSettings, 0);
            ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = "";
            Press(screen, "NextButton");

            Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>());
            Assert.Equal(heightBefore, ex.DigSet_ReturnFloatValue(height, true));
            Assert.Equal(depthBefore, ex.DigSet_ReturnFloatValue(depth, true));
        }

        /// <summary>
        /// The percent calculator of the slope fields: degrees to percent (tan), a ratio a:b to percent;
        /// Next writes the result into the field that opened it. Next on an empty entry tells that the
        /// number is not valid and writes nothing.
        /// </summary>
        [Theory]
        [InlineData("45", "DegToPercentButton", "100")]
        [InlineData("1:2", "RatioToPercentButton", "50")]
        [InlineData("", null, "7")]
        public void ThePercentCalculatorWritesTheConvertedValue(string keys, string conversion, string written)
        {
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging,
                new SetParametersTemporarilyClass(), PreviousForm.MainMenuFormWizard);
            var field = (ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator");
            field.Text = "7";
            var calculator = new ConvertToPercentCalculator(menu, screen, field, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ);
            Type(calculator, keys);
            if (conversion != null)
                Press(calculator, conversion);
            Press(calculator, "NextButton");

            Assert.Equal(written, field.Text);
            Assert.Equal(keys == "", Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Any());
        }

        /// <summary>Centimetres to metres: 250 cm is 2.5 m; Next before the conversion writes nothing.</summary>
        [Theory]
        [InlineData("250", true, "2.5")]
        [InlineData("1234.5", true, "12.345")]
        [InlineData("250", false, "7")]
        public void TheCentimetreCalculatorWritesMetres(string keys, bool convert, string written)
        {
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging,
                new SetParametersTemporarilyClass(), PreviousForm.MainMenuFormWizard);
            var field = (ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator");
            field.Text = "7";
            var calculator = new TorlaLin.Forms.Calculators.ConvertCentimeterToMeterCalculatorForm(menu, screen, field);
            Type(calculator, keys);
            if (convert)
                Press(calculator, "RatioToPercentButton");
            Press(calculator, "NextButton");

            Assert.Equal(written, field.Text);
        }

        /// <summary>
        /// The conversion key pressed on a cleared entry tells that the number is not valid; 250 cm
        /// typed then and converted is still written as 2.5 m.
        /// </summary>
        [Fact]
        public void TheCentimetreCalculatorConvertsAfterAConversionOfAnEmptyEntry()
        {
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging,
                new SetParametersTemporarilyClass(), PreviousForm.MainMenuFormWizard);
            var field = (ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator");
            var calculator = new TorlaLin.Forms.Calculators.ConvertCentimeterToMeterCalculatorForm(menu, screen, field);
            Press(calculator, "BackSpaceButton");
            Press(calculator, "RatioToPercentButton");
            Type(calculator, "250");
            Press(calculator, "RatioToPercentButton");
            Press(calculator, "NextButton");

            Assert.Equal("2.5", field.Text);
        }

        /// <summary>
        /// The digging window of the demo, opened from the main menu with a machine, a bucket, a position
        /// system and a plane project set up, draws a frame and tells the tip's height against the plane.
        /// The simulated antenna stands at the plane (the project's offset takes the plane's coordinate),
        /// so the height is the tip's height below the antenna: boom, arm and bucket as in the tip test,
        /// antenna 2 m above the boom bolt: 30/0/90 gives -2.5, 0/0/0 gives -6.
        /// </summary>
        [Theory]
        [InlineData(30, 0, 90, -2.5)]
        [InlineData(0, 0, 0, -6.0)]
        public void TheDiggingWindowOpensFromTheMainMenuAndTellsTheHeightToThePlane(float boom, float arm, float bucket, float height)
        {
            // The project store's backslash paths (the README's test command sets this).
            Assert.Equal("all", Environment.GetEnvironmentVariable("MONO_IOMAP"));
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(boom, arm, bucket, 0);
            SetUpSite(menu);

            menu.StartRightDiggingFrom(false);
            var window = Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single();
            window.DrawToScreen();

            Assert.Equal(height, ((DrawImageClass)Field(window, "drawImageClass")).fBucketHeightComparedToDiggingHeight, 3);
        }

        /// <summary>
        /// Entering the digging window from the main menu runs the office check first (office login, new
        /// messages, backup and error-log upload, the project compared with the office): it has run once
        /// when the window is not there yet; with no internet here it sends nothing and the window opens.
        /// </summary>
        [Fact]
        public void TheOfficeCheckRunsBeforeTheDiggingWindowOpens()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(0, 0, 0, 0);
            SetUpSite(menu);
            var harmony = new HarmonyLib.Harmony(nameof(TheOfficeCheckRunsBeforeTheDiggingWindowOpens));
            harmony.Patch(typeof(SyncWithOfficeFromMachineControl).GetMethod(nameof(SyncWithOfficeFromMachineControl.SettingsToCheckBeforeDiggingWindow), BindingFlags.Instance | BindingFlags.NonPublic),
                postfix: new HarmonyLib.HarmonyMethod(typeof(MainProgramDiggingTests), nameof(OfficeChecked)));
            try
            {
                menu.StartRightDiggingFrom(false);
            }
            finally
            {
                harmony.UnpatchAll(harmony.Id);
            }

            Assert.Equal(new[] { false }, officeChecksWithTheDiggingWindowOpen);
            Assert.Single(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>());
            Assert.False(menu.ZalriViaOfficeUserOK || menu.HasZalriViaOfficeServerConnectionFailed);
        }

        private static readonly System.Collections.Generic.List<bool> officeChecksWithTheDiggingWindowOpen = new System.Collections.Generic.List<bool>();

        private static void OfficeChecked() => officeChecksWithTheDiggingWindowOpen.Add(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Any());

        // ---- Verification, troubleshooting and calculators (s4-trouble) ----

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last(form => !form.IsDisposed);
        }

        private bool TroubleshootFlag(int index)
        {
            return menu.ex.DigSet_ReturnBoolValue(menu.ex.ReturnPath_Verification_And_TroubleShoot(index, out menu.ex.sStringThatHasNoUse, out menu.ex.bLengthMeasurement), menu.ex.bLengthMeasurement);
        }

        /// <summary>
        /// Troubleshooting test one, chosen in the troubleshooting list the verification menu opens
        /// (after the sensor direction test has passed): the distance from the boom bolt to the
        /// bucket bolt is measured at three arm positions from the sensor angles, the operator
        /// agrees each time, and OK stores the test as passed; the list shows it OK.
        /// Boom 5 m, arm 3 m: boom level and arm straight down, 5 m ahead and 3 m down (5.83);
        /// arm swung 90 degrees forward, 5 + 3 = 8 m.
        /// </summary>
        [Theory]
        [InlineData(0, 5.83)]
        [InlineData(90, 8.0)]
        public void TroubleshootingTestOneIsStoredAndShownInTheList(float arm, double distance)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            SetAngles(0, arm, 0, 0);
            menu.ex.DigSet_StoreBoolValue(menu.ex.ReturnPath_Verification_And_TroubleShoot(1, out menu.ex.sStringThatHasNoUse, out menu.ex.bLengthMeasurement), true, true);
            var verification = new TorlaLin.Forms.Verification.MainVerificationWindow(menu);
            ((TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox)Field(verification, "listBox")).SelectedIndex = 1;
            Press(verification, "SelectButton");
            Press(Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>(), "SelectButton");

            for (int part = 0; part < 3; part++)
            {
                menu.serialPortSupervisor.OnNewSensorData(EventArgs.Empty);
                Press(Open<TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard.MoveExcavatorTestOneForm>(), "NextButton");
                var check = Open<TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard.IsMeasurementTestOne>();
                Assert.Equal(distance, (float)Field(check, "fMeasuredDistance"), 2);
                Press(check, "YesButton");
            }
            Press(Open<TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard.TestOneSuccesfulForm>(), "OKButton");

            Assert.True(TroubleshootFlag(2));
            var list = (TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox)Field(Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>(), "testListBox");
            Assert.Equal(menu.allTextStrings.Navigation_OK, list.GetItemNameSecondColumn(1));
            Assert.Equal(3, list.NumberOfItems);
        }

        /// <summary>
        /// The sensor direction test of the troubleshooting list: No for the boom turns its stored
        /// direction round, Yes for the arm and the bucket keeps theirs; at the end the test is
        /// stored as passed and the list shows it OK with test one next.
        /// </summary>
        [Fact]
        public void TheSensorDirectionTestTurnsTheSensorTheOperatorSaysIsWrong()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            SetAngles(20, 30, 40, 0);
            string boom = menu.ex.ReadSensorDirection(Machine, menu.ex.BoomSensorString);
            string arm = menu.ex.ReadSensorDirection(Machine, menu.ex.ArmSensorString);
            string bucket = menu.ex.ReadSensorDirection(Machine, menu.ex.BucketSensorString);
            var verification = new TorlaLin.Forms.Verification.MainVerificationWindow(menu);
            ((TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox)Field(verification, "listBox")).SelectedIndex = 1;
            Press(verification, "SelectButton");
            Press(Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>(), "SelectButton");
            menu.bNewSensorData_ActionsFinished = true;
            var wizard = Open<TorlaLin.Forms.Troubleshooting.SensorDirectionWizard.SensorDirectionWizardForm>();

            Press(wizard, "NoButton");
            Press(wizard, "YesButton");
            Press(wizard, "YesButton");
            // The last answer's message goes on to the success screen.
            Press(Field(Open<TorlaLin.Forms.TellThingsHaveBeenChosenForm>(), "NextForm"), "OKButton");

            Assert.NotEqual(boom, menu.ex.ReadSensorDirection(Machine, menu.ex.BoomSensorString));
            Assert.Equal(arm, menu.ex.ReadSensorDirection(Machine, menu.ex.ArmSensorString));
            Assert.Equal(bucket, menu.ex.ReadSensorDirection(Machine, menu.ex.BucketSensorString));
            Assert.True(TroubleshootFlag(1));
            var list = (TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox)Field(Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>(), "testListBox");
            Assert.Equal(menu.allTextStrings.Navigation_OK, list.GetItemNameSecondColumn(0));
            Assert.Equal("-", list.GetItemNameSecondColumn(1));
        }

        /// <summary>
        /// The verify wizard from the verification menu: the tip is marked where it stands when the
        /// wizard starts (boom, arm and bucket level and down: 5 m ahead, 4 m below the boom bolt),
        /// and the wizard tells how far it has moved from the mark: boom up 30 and bucket forward
        /// (tip 5.33 m ahead, 0.5 m below): 3.5 m up, 0.33 m out. Agreeing to every step stores
        /// the machine as verified.
        /// </summary>
        [Theory]
        [InlineData(30, 0, 90, 3.5, 0.33)]
        [InlineData(0, 0, 0, 0.0, 0.0)]
        public void TheVerifyWizardTellsHowFarTheTipIsFromTheMark(float boom, float arm, float bucket, double up, double forward)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            SetAngles(0, 0, 0, 0);
            Press(new TorlaLin.Forms.Verification.MainVerificationWindow(menu), "SelectButton");
            var mark = Open<TorlaLin.Forms.Verification.Verify_Wizard.SetBuckettipOnGroundForm>();
            mark.windowsFormsTimer.Enabled = false;
            Press(mark, "NextButton");

            SetAngles(boom, arm, bucket, 0);
            menu.serialPortSupervisor.OnNewSensorData(EventArgs.Empty);
            var drawing = (DrawImageClass)Field(Open<TorlaLin.Forms.Verification.Verify_Wizard.VerificationForm>(), "drawImageClass");

            Assert.Equal(up, (float)Field(drawing, "fMeasureModeHeightDiff"), 2);
            Assert.Equal(forward, (float)Field(drawing, "fMeasureModeLengthDiff"), 2);
            // The slope's angle is written on its row of the banner (the title was written twice instead).
            var side = (Bitmap)Field(drawing, "SideWiewBitmap");
            Rectangle angleRow = Rectangle.Round((RectangleF)Field(drawing, "RectangleAnglePosTestExcavatorMode"));
            int written = ((SolidBrush)Field(Field(drawing, "solidBrushDrawImageClass"), "TargetToleranceBrush")).Color.ToArgb();
            Assert.Contains(Enumerable.Range(angleRow.X, 200).SelectMany(x => Enumerable.Range(angleRow.Y, 30), (x, y) => side.GetPixel(x, y).ToArgb()), written.Equals);

            // The operator agrees through the eight steps left: the machine is stored as verified
            // and the verification menu it came from opens again.
            Assert.False(TroubleshootFlag(3));
            var wizard = Open<TorlaLin.Forms.Verification.Verify_Wizard.VerificationForm>();
            for (int step = 0; step < 8; step++)
                Press(wizard, "NextButton");
            Assert.True(TroubleshootFlag(3));
            Press(Open<ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.VerificationSuccesful>(), "OKButton");
            Assert.IsType<TorlaLin.Forms.Verification.MainVerificationWindow>(Application.OpenForms.Cast<Form>().Last(form => !form.IsDisposed));
        }

        /// <summary>
        /// The coordinate check of a one-antenna machine on the stored measurements (no radius is
        /// estimated from them): a sideways step on the antenna offsets page, saved, stores the new
        /// sideways offset and keeps the lengthwise offset the machine has.
        /// </summary>
        [Fact]
        public void TheCoordinateCheckKeepsTheLengthwiseAntennaOffsetWithoutAnEstimatedRadius()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            menu.ex.WriteBoomOff_ZLength_Antenna1(Machine, "0.8");
            var single = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true)
            {
                Name = "Single", typeOfPositionSystem = ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS
            };
            menu.ex.CreateNewPositionSystemOrStoreExisting(single, menu, true);
            menu.ex.StoreCurrentPositionSystem("Single", menu);
            menu.InitialiseGPSInformation();
            var store = new CoordCheck_TempStore { UsePreviousBucketMeasurements = true, MeasurementStruct = new TorlaLin.Structs.ExcavatorPositionStruct[1] };

            var check = new TorlaLin.Forms.Verification.GPSCoordinateCheck.CompareCoordinatesForm(menu, store, false);
            Press(check, "NextButton");
            Press(check, "PlusButton");
            check.SaveChangesToDisk();

            var saved = new ExcavatorSettingsIO();
            Assert.Equal(0.003f, saved.ReadRollLengthMainAntenna(Machine), 3);
            Assert.Equal(0.8f, saved.ReadPitchMainAntenna(Machine), 3);
        }

        /// <summary>
        /// The same check: Undo on the boom offset page puts back only the boom offset; the sideways
        /// step made on the antenna offsets page is still saved.
        /// </summary>
        [Fact]
        public void TheCoordinateCheckSavesTheAntennaStepAfterUndoOnTheBoomOffsetPage()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            var single = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true)
            {
                Name = "Single", typeOfPositionSystem = ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS
            };
            menu.ex.CreateNewPositionSystemOrStoreExisting(single, menu, true);
            menu.ex.StoreCurrentPositionSystem("Single", menu);
            menu.InitialiseGPSInformation();
            var store = new CoordCheck_TempStore { UsePreviousBucketMeasurements = true, MeasurementStruct = new TorlaLin.Structs.ExcavatorPositionStruct[1] };

            var check = new TorlaLin.Forms.Verification.GPSCoordinateCheck.CompareCoordinatesForm(menu, store, false);
            Press(check, "NextButton");
            Press(check, "PlusButton");
            Press(check, "NextButton");
            Press(check, "UndoButton");
            check.SaveChangesToDisk();

            Assert.Equal(0.003f, new ExcavatorSettingsIO().ReadRollLengthMainAntenna(Machine), 3);
        }

        /// <summary>
        /// The articulated-boom test's wrong-measurement list on a machine whose arm sensor is the
        /// laser arm sensor: arm calibration calibrates the laser arm sensor.
        /// </summary>
        [Fact]
        public void ArmCalibrationFromTheArticBoomTestCalibratesTheLaserArmSensorWhereOneIsFitted()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            menu.StoreUncalibratedSensorToHardDisk(TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor);
            Assert.True(menu.ex.ReadLaserIncluded());

            var list = new TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(menu, 3) { Visible = true };
            Press(list, "SelectButton");

            Assert.Equal(TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor,
                Field(Open<TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm>(), "selectedTypeOfSensor"));
        }

        /// <summary>
        /// The antenna radius check (verify GPS antenna): the RTK-fixed positions logged while the
        /// machine turns are fitted with a circle; fewer than ten usable positions, or positions
        /// without an RTK fix, are refused.
        /// </summary>
        [Theory]
        [InlineData(36, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic, 2.5, "OK")]
        [InlineData(36, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic, 0.8, "OK")]
        [InlineData(6, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic, 2.5, "TooFewValidPoints")]
        [InlineData(36, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Float_RTK, 2.5, "TooFewValidPoints")]
        public void TheAntennaRadiusCheckFitsTheCircleTheAntennaTurnedOn(int points, ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality fix, double radius, string result)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            menu.InitialiseGPSInformation();
            var centre = new dVector3(6643400, 607500, 45);
            var log = new System.Collections.Generic.List<TorlaLin.GPS_Classes.GNSSInitializationParameters.LogForRadiusCheckStruct>();
            for (int i = 0; i < points; i++)
            {
                double angle = 2 * Math.PI * i / points;
                log.Add(new TorlaLin.GPS_Classes.GNSSInitializationParameters.LogForRadiusCheckStruct(
                    new dVector3(centre.X + radius * Math.Cos(angle), centre.Y + radius * Math.Sin(angle), centre.Z), fix));
            }

            var outcome = TorlaLin.VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(menu, out double fitted, log, false,
                out int withoutFix, out int _, out dVector3 found);

            Assert.Equal(result, outcome.ToString());
            Assert.Equal(fix == ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic ? 0 : points, withoutFix);
            if (result == "OK")
            {
                Assert.Equal(radius, fitted, 3);
                Assert.Equal(centre.X, found.X, 3);
                Assert.Equal(centre.Y, found.Y, 3);
            }
        }

        /// <summary>
        /// The degrees calculator of the direction and side-grade fields: a ratio a:b to degrees
        /// (atan a/b), a percent slope to degrees; Next writes the result into the field that opened
        /// it (the two conversions are separate buttons). A value above the field's maximum (1000) is
        /// refused and writes nothing.
        /// </summary>
        [Theory]
        [InlineData("1:2", "RatioToDegreesButton", "26.57")]
        [InlineData("100", "PercentToDegButton", "45")]
        [InlineData("2000", null, "7")]
        public void TheDegreesCalculatorWritesTheConvertedValue(string keys, string conversion, string written)
        {
            var screen = new DiggingHeightWhenJustHeightsForm(menu, Possible_Projects_OneDTwoD.PlaneDigging,
                new SetParametersTemporarilyClass(), PreviousForm.MainMenuFormWizard);
            var field = (ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator");
            field.Text = "7";
            var calculator = new TorlaLin.Forms.Calculators.ConvertToDegreesCalculatorForm(menu, screen, field, false,
                TorlaLin.Forms.Calculators.ConvertToDegreesCalculatorForm.TypeOfValue.Direction);
            // Both conversions can be pressed: neither button lies on the other.
            Assert.False(((Control)Field(calculator, "RatioToDegreesButton")).Bounds.IntersectsWith(((Control)Field(calculator, "PercentToDegButton")).Bounds));
            Type(calculator, keys);
            if (conversion != null)
                Press(calculator, conversion);
            Press(calculator, "NextButton");

            Assert.Equal(written, field.Text);
            Assert.Equal(conversion == null, Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Any());
        }

        /// <summary>
        /// The GPS coordinate check (verify window, check coordinates, new): a named check whose
        /// reference point is typed in the coordinate calculator (north, east and height fields; a
        /// third decimal is the last one a field takes) is stored on Save and listed. A name that is
        /// already stored is refused and no calculator opens.
        /// </summary>
        [Theory]
        [InlineData("6643405.5", "607510", "45.25", 6643405.5, 607510.0, 45.25)]
        [InlineData("12.34567", "0.5", "3", 12.345, 0.5, 3.0)]
        public void TheCoordinateCheckStoresTheTypedReferencePoint(string north, string east, string height, double x, double y, double z)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            Press(new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.VerifyGPSForm(menu, false), "LogRefPointsButton");
            Press(Open<TorlaLin.Forms.GNSS.CoordinateSetsForm>(), "NewButton");
            ((KeyBoard)Field(Open<TorlaLin.Forms.GNSS.StoreCoordinates.CoordinateStoreNameForm>(), "keyBoard")).Text = "Bench";
            Press(Open<TorlaLin.Forms.GNSS.StoreCoordinates.CoordinateStoreNameForm>(), "NextButton");
            Press(Open<ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.ExcavatorOrRodForm>(), "NextButton");
            var calculator = (ZalriVia.MainMenu.CoordinateCalculatorForm)Field(Open<TorlaLin.Forms.TellThingsHaveBeenChosenForm>(), "NextForm");
            foreach (var field in new[] { Tuple.Create("TextPictureBox_X", north), Tuple.Create("TextPictureBox_Y", east), Tuple.Create("TextPictureBox_Z", height) })
            {
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field(calculator, field.Item1), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
                TypeOn(calculator, field.Item2);
            }
            Press(calculator, "SaveButton");

            Assert.Contains("Bench", menu.ex.GetAllCoordinateCheckNames());
            dVector3 point = menu.ex.ReadCoordinateCheck("Bench").dCoordinates.Single();
            bool swapped = UsefulBoolMethods.SwapCoordinatesXY(menu.ex.ReadCountry());
            Assert.Equal(swapped ? y : x, point.X, 3);
            Assert.Equal(swapped ? x : y, point.Y, 3);
            Assert.Equal(z, point.Z, 3);
            Assert.True(Application.OpenForms.OfType<TorlaLin.Forms.GNSS.CoordinateSetsForm>().Any(form => !form.IsDisposed));

            // The same name again: refused.
            var again = new TorlaLin.Forms.GNSS.StoreCoordinates.CoordinateStoreNameForm(menu, false);
            ((KeyBoard)Field(again, "keyBoard")).Text = "Bench";
            Press(again, "NextButton");
            Assert.True(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>().Any());
        }

        /// <summary>
        /// Measuring the bucket tip on reference points: Back after the second point's result drops that
        /// point and its machine position, and Save on the reopened screen (Back again shows the first
        /// result) stores the first point with the first point's machine position.
        /// </summary>
        [Fact]
        public void BackAfterAMeasuredPointKeepsTheMachinePositionsOfTheEarlierPoints()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            var info = new TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate("Points")
            {
                rodOrExcavtor = ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator,
                dCoordinates = new[] { new dVector3(6643400, 607500, 45), new dVector3(6643410, 607500, 45) }
            };
            var screen = new ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.StoreExcavatorCoodinatesForm(menu, info, false);
            // Two points measured on this screen, the second one just now.
            var first = new TorlaLin.Structs.ExcavatorPositionStruct(false) { fHeading_Boom = 1 };
            typeof(ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.StoreExcavatorCoodinatesForm).GetField("excavatorPosStructArray", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(screen, new[] { first, new TorlaLin.Structs.ExcavatorPositionStruct(false) { fHeading_Boom = 2 } });
            FieldInfo last = typeof(ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.StoreExcavatorCoodinatesForm).GetField("lastButtonPushed", BindingFlags.Instance | BindingFlags.NonPublic);
            last.SetValue(screen, Enum.Parse(last.FieldType, "Log"));

            Press(screen, "BackButton");
            var reopened = Open<ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.StoreExcavatorCoodinatesForm>();
            Press(reopened, "BackButton");
            Press(reopened, "SaveButton");

            Assert.Single(menu.ex.ReadCoordinateCheck("Points").dCoordinates);
            Assert.Equal(1, menu.ex.ReadExcavatorPositionStruct("Points").Single().fHeading_Boom);
        }

        /// <summary>
        /// Measure on the reference-point screen while the GPS has no RTK fix: the error is shown, and the
        /// screen's running timer goes on showing the live coordinates; it logs no point.
        /// </summary>
        [Fact]
        public void MeasuringAReferencePointWithoutAnRtkFixStoresNoPoint()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            var info = new TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate("Points")
            {
                rodOrExcavtor = ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator
            };
            var screen = new ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.StoreExcavatorCoodinatesForm(menu, info, false);

            Press(screen, "LogButton");
            MethodInfo tick = screen.GetType().GetMethod("windowsFormsTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < 10; i++)
                tick.Invoke(screen, new object[] { null, EventArgs.Empty });

            Assert.True(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>().Any());
            Assert.Empty(((TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate)Field(screen, "infoToStoreCoordinate")).dCoordinates);
        }

        /// <summary>
        /// The GPS coordinate check's bucket-tip step: each reference point measured (Measure, ten
        /// samples) is kept in the check's store, where the comparison reads it, one entry per point.
        /// </summary>
        [Fact]
        public void EachReferencePointMeasuredWithTheBucketTipIsKeptForTheComparison()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            var store = new TorlaLin.CoordCheck_TempStore { NrOfReferencePoints = 3 };
            var screen = new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck.CheckRefPointsWithBucketTipForm(menu, store, false);
            MethodInfo tick = screen.GetType().GetMethod("windowsFormsTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (float boom in new[] { 0f, 20f })
            {
                SetAngles(boom, 0, 0, 0);
                Press(screen, "LogButton");
                for (int i = 0; i < 10; i++)
                    tick.Invoke(screen, new object[] { null, EventArgs.Empty });
            }

            Assert.Equal(2, store.MeasurementStruct.Length);
            Assert.NotEqual(store.MeasurementStruct[0].vBucketPos.Z, store.MeasurementStruct[1].vBucketPos.Z);
        }

        /// <summary>
        /// Comparing coordinate checks with a check of the machine stored and none of a reference:
        /// the machine's check is used, and Use on the empty list of references opens nothing.
        /// </summary>
        [Fact]
        public void UseOnAnEmptyListOfReferenceChecksOpensNothing()
        {
            var check = new TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate("Machine points")
            {
                rodOrExcavtor = ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator,
                dCoordinates = new[] { new dVector3(6643400, 607500, 45) }
            };
            menu.ex.CreateNewCoordinateCheck(check);

            Press(new TorlaLin.Forms.GNSS.CoordinateSetsForm(menu, false), "CompareButton");
            Press(Open<TorlaLin.Forms.GNSS.CompareCoordinates.ExcavatorSetsForm>(), "UseButton");
            Press(Open<TorlaLin.Forms.GNSS.CompareCoordinates.ReferenceSetsForm>(), "UseButton");

            Assert.False(Application.OpenForms.OfType<TorlaLin.Forms.GNSS.CompareCoordinates.ShowErrorInfoForm>().Any());
        }

        /// <summary>
        /// Optimising the antenna offsets of a machine whose main antenna sits behind the swing
        /// centre (X 0.6, Z -0.8): a step of antenna 1's X keeps the antenna on its circle on that
        /// side, and Save stores the negative Z (-0.792 for X 0.61).
        /// </summary>
        [Fact]
        public void AStepOfTheAntennaKeepsItBehindTheSwingCentre()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            menu.ex.WriteBoomOff_XLength_Antenna1(Machine, "0.6");
            menu.ex.WriteBoomOff_ZLength_Antenna1(Machine, "-0.8");
            foreach (var kind in new[] { ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Excavator, ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests.RodOrExcavator.Rod })
                menu.ex.CreateNewCoordinateCheck(new TorlaLin.Forms.Verification.GPSCoordinateCheck.InfoToStoreCoordinate(kind.ToString())
                {
                    rodOrExcavtor = kind,
                    dCoordinates = new[] { new dVector3(6643400, 607500, 45) }
                });
            menu.ex.WriteExcavatorPositionStruct(new[] { new TorlaLin.Structs.ExcavatorPositionStruct(false) }, "Excavator");

            var errors = new TorlaLin.Forms.GNSS.CompareCoordinates.ShowErrorInfoForm(menu, "Excavator", "Rod", false, new dVector3[0]);
            ((OneColumnListBox)Field(errors, "listBox")).SelectedIndex = 1;
            Press(errors, "ViewButton");
            var optimize = Open<TorlaLin.Forms.GNSS.CompareCoordinates.OptimizeCoordinatesHollandNetherlandsForm>();
            Press(optimize, "AntennaXPluss");
            Press(optimize, "SaveButton");

            Assert.Equal(0.61, menu.ex.ReadRollLengthMainAntenna(Machine), 3);
            Assert.Equal(-0.792, menu.ex.ReadPitchMainAntenna(Machine), 3);
        }

        private static void TypeOn(object screen, string keys)
        {
            string[] digits = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
            foreach (char key in keys)
                Press(screen, key == '.' ? "CommaButton" : digits[key - '0'] + "Button");
        }

        /// <summary>
        /// The time calculator the digging warnings open when the date and time are not set: a
        /// month 13 is refused with a message and the date stays unset (setting the computer's clock
        /// itself is Windows' SetLocalTime, which this host does not offer).
        /// </summary>
        [Fact]
        public void TheTimeCalculatorRefusesAMonthThatDoesNotExist()
        {
            var form = new TorlaLin.Forms.Settings.SystemTimeForm(menu, TorlaLin.Forms.Settings.SystemTimeForm.ComeFrom.RegionalSet) { Visible = true };
            Assert.Equal(DateTime.Now.Year.ToString(), form.sText_Year);
            form.sText_Month = "13";
            Press(form, "SaveButton");

            Assert.False(menu.ex.ReadDateTimeSet());
            Assert.True(Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Any());
        }
    

        /// <summary>
        /// The troubleshooting list grows by one test for each test passed, in the order the
        /// program asks for them (sensor direction, the excavator tests, the articulated-boom test
        /// where the machine has one, the two bucket tests): each test, chosen as the list's last
        /// row and passed, shows OK in its row, the next test appears below it.
        /// </summary>
        [Theory]
        [InlineData(false, 5)]
        [InlineData(true, 6)]
        public void EachTroubleshootingTestPassedOpensTheNext(bool articBoom, int tests)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            if (articBoom)
            {
                menu.ex.WriteArticBoomBool(Machine, true);
                menu.ex.WriteArticBoomLength(Machine, "2");
            }
            SetUpSite(menu);
            SetAngles(10, 20, 0, 0);
            menu.bNewSensorData_ActionsFinished = true;
            menu.ex.DigSet_StoreBoolValue(menu.ex.ReturnPath_Verification_And_TroubleShoot(1, out menu.ex.sStringThatHasNoUse, out menu.ex.bLengthMeasurement), true, true);
            var verification = new TorlaLin.Forms.Verification.MainVerificationWindow(menu);
            ((TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox)Field(verification, "listBox")).SelectedIndex = 1;
            Press(verification, "SelectButton");

            for (int passed = 1; passed < tests; passed++)
            {
                var list = Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>();
                var rows = (TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox)Field(list, "testListBox");
                Assert.Equal(passed + 1, rows.NumberOfItems);
                Assert.Equal("-", rows.GetItemNameSecondColumn(passed));
                Press(list, "SelectButton");
                for (int step = 0; step < 30 && !(Application.OpenForms.Cast<Form>().Last(f => !f.IsDisposed) is TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form); step++)
                {
                    Form screen = Application.OpenForms.Cast<Form>().Last(f => !f.IsDisposed);
                    string name = screen.GetType().Name;
                    if (name.StartsWith("MoveExcavator"))
                    {
                        menu.serialPortSupervisor.OnNewSensorData(EventArgs.Empty);
                        Press(screen, "NextButton");
                    }
                    else if (name.StartsWith("IsMeasurement"))
                        Press(screen, "YesButton");
                    else if (name.EndsWith("SuccesfulForm"))
                        Press(screen, "OKButton");
                    else
                        Assert.True(false, name);
                }
                rows = (TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox)Field(Open<TorlaLin.Forms.Troubleshooting.MainTroubleshoot_form>(), "testListBox");
                Assert.Equal(menu.allTextStrings.Navigation_OK, rows.GetItemNameSecondColumn(passed));
            }
        }

        // ---- s4-digging: the digging window's views with a surface (TIN) and string-line project, the
        // wizard's grade and compass direction, the previous digging settings ----

        private static string ProjectFile(string name)
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(directory.FullName, "tests", "ZalriVia.Tests", "Projects")))
                directory = directory.Parent;
            return Path.Combine(directory.FullName, "tests", "ZalriVia.Tests", "Projects", name);
        }

        /// <summary>A rover position system; the demo's GNSS simulator plays its sentences (HRP and LLQ of a Septentrio).</summary>
        private void UseRover()
        {
            var rover = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(true)
            {
                Name = "Rover",
                NmeaFormat = ZalriVia.Enums.NMEAFormat.HRP_and_LLQ,
                GNSSBrand = TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Septentrio
            };
            menu.ex.CreateNewPositionSystemOrStoreExisting(rover, menu, true);
            menu.ex.StoreCurrentPositionSystem("Rover", menu);
            menu.InitialiseGPSInformation();
        }

        /// <summary>A LandXML file read into the current project as the project-import screen reads it.</summary>
        private void ImportCurrentProject(string file, string name)
        {
            UseRover();
            var values = new TorlaLin.HelpClasses.ZalriViaProjectsValues(TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo.EnterProject,
                ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ToGoToWhenBackPushed.ProjectsForm, menu);
            var reader = new TorlaLin.HelpClasses.ReadXMLFromFile(TorlaLin.HelpClasses.ReadXMLFromFile.SetProjectToLoad(ProjectFile(file), name, menu,
                new string[0], values, SourceOfProjectFile.USBPen, 0L, DateTime.Now));
            reader.ReadXMLFileNow(null);
            Assert.True(menu.zalriViaProjectSettingsIO.StoreCurrentProject(name, menu, true));
        }

        /// <summary>
        /// The program started again with a surface project current: the digging window opened from the
        /// main menu draws the surface and tells the tip's height above it. The demo antenna stands at the
        /// project's first point (north 6643400, east 607500, 245.0), moved 10 m east with the demo's arrow
        /// buttons; boom 30, arm 0, bucket 90 put the tip 5.33 m north, 2.5 m below the antenna:
        /// (6643405.33, 607510, 242.5). The triangle of points 1, 2 and 5 of Ground lies there at
        /// 245.0 + 0.025 * 10 = 245.25, so the tip is 2.75 below it.
        /// </summary>
        [Fact]
        public void ASurfaceProjectIsDrawnInTheDiggingWindowAfterAStart()
        {
            Assert.Equal("all", Environment.GetEnvironmentVariable("MONO_IOMAP"));
            SetUpMachine("5", "3", "1", "2", "0");
            ImportCurrentProject("surface.xml", "Roadside");
            using (MainMenuForm started = MainProgramWindow.Make(new ExcavatorSettingsIO(), false))
            {
                started.ex.mainMenuForm = started;
                SerialPortSupervisor supervisor = started.serialPortSupervisor ?? SerialPortSupervisor.CreateForMainMenu(started);
                started.bDEBUG_UseKeyBoardForAngles = true;
                supervisor.BoomAngle = 30 * Deg;
                supervisor.BucketAngle = 90 * Deg;
                started.StartRightDiggingFrom(false);
                var window = Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single();
                started.gpsInformation.demoMoveGps.X = -18;
                var drawing = (DrawImageClass)Field(window, "drawImageClass");
                // The simulator's sentences arrive on its timer: the first position is awaited.
                for (int i = 0; i < 200 && started.gpsInformation.GPS_Position_Vector3.Length() == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                // The frame drawn on opening, before the first position, found no surface below the
                // tip: the next ten frames skip the search, as the class does to save time.
                for (int i = 0; i < 12; i++)
                    drawing.ReturnScreenBitmap();
                dVector3 tip = drawing.updateExcavator.GetRealBucketCoordinate(started.gpsInformation.GPS_Position_Vector3, 3);
                Assert.Equal(6643404.0, tip.X, 2);
                Assert.Equal(607510.0, tip.Y, 2);
                Assert.Equal(245.25, tip.Z - drawing.fBucketHeightComparedToDiggingHeight, 3);

                // The plan view, the machine in the middle heading up: the 20 m square of the surface
                // in the ground colour, the triangle below the tip (points 1, 2 and 5, south of the
                // middle) marked in another, the grass beside it in a third.
                drawing.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView;
                using (var plan = new Bitmap(drawing.ReturnScreenBitmap()))
                {
                    Color below = plan.GetPixel(plan.Width / 2, plan.Height / 2 + 16);
                    Color surface = plan.GetPixel(plan.Width / 2, plan.Height / 2 - 100);
                    Color beside = plan.GetPixel(plan.Width / 2 - 200, plan.Height / 2);
                    Assert.Equal(3, new[] { below, surface, beside }.Distinct().Count());
                }
            }
        }

        /// <summary>
        /// The profile view of the digging window: the side view with the machine is drawn onto the screen,
        /// the bucket where the pose puts it (the side view's place on the screen was left empty before).
        /// </summary>
        [Fact]
        public void TheProfileViewShowsTheBucketOnTheScreen()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(30, 0, 90, 0);
            UseRover();
            var io = menu.zalriViaProjectSettingsIO;
            io.CreateNewProject("Site", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
            io.WritePlaneStruct("Site", new PlaneStruct { FirstCoordinate = new dVector3(6643400, 607500, 45) }, menu);
            io.StoreCurrentProject("Site", menu, true);
            menu.StartRightDiggingFrom(false);
            var drawing = (DrawImageClass)Field(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single(), "drawImageClass");

            using (var screen = new Bitmap(drawing.ReturnScreenBitmap()))
            {
                Rectangle bucket = Bounds(drawing.updateExcavator.ReturnUpdatedBucketArrays());
                Color inside = screen.GetPixel(bucket.Left + bucket.Width / 2, bucket.Top + bucket.Height / 2);
                Assert.Equal(255, inside.A);
                Assert.NotEqual(screen.GetPixel(bucket.Left + bucket.Width / 2, 5), inside);
            }
        }

        /// <summary>
        /// The side view of the 2D digging window (the 1D/2D mode is behind the licence: the test sets it),
        /// for a digging mode whose settings stand as the wizard leaves them (slopes of 100 %, 1 m deep),
        /// referenced with the bucket where arm 30 and the heading put it.
        /// </summary>
        private DrawImageClass TwoDDrawing(string mode, string settingsSet, bool bucketView, float heading)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            ExcavatorSettingsIO ex = menu.ex;
            ex.DigSet_StoreStringValue(ex.ReturnPath_SharedDiggingSettings(0, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), false, mode);
            ex.DigSet_StoreBoolValue(ex.ReturnPath_SharedDiggingSettings(16, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), bucketView, true);
            ex.DigSet_StoreBoolValue(settingsSet, true, true);
            SetAngles(0, 30, 0, heading);
            menu.SelectedMode = GNSSMode.Excavator2D;
            var drawing = new DrawImageClass(menu.ComputerScreenResolution.Size, menu, enumReferenceMode.RefBucket);
            drawing.SetReferencePointBucket();
            return drawing;
        }

        /// <summary>
        /// Canal digging in the 2D window, just referenced: the reference line above the canal's outline
        /// ends with the outline at the screen's right edge (its last piece ran on down to the screen's
        /// bottom-right corner).
        /// </summary>
        [Fact]
        public void TheCanalsReferenceLineEndsWithItsOutline()
        {
            ExcavatorSettingsIO ex = menu.ex;
            DrawImageClass drawing = TwoDDrawing(ex.DiggingModeCanalDigging, ex.ReturnPath_CanalDigging(6, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), false, 0);
            Bitmap screen = drawing.ReturnScreenBitmap();
            int reference = ((Pen)Field(Field(drawing, "pensDrawImageClass"), "ReferenceLevelPen")).Color.ToArgb();
            int end = ((Point[])Field(drawing, "CanalGroundUnderTargetLine"))[7].Y - (int)Field(drawing, "iHalfOfDiggingTolerance") + 1 - (int)Field(drawing, "iDiggingDepthToReferenceLevel");
            Assert.Equal(reference, screen.GetPixel(screen.Width - 1, end).ToArgb());
            Assert.NotEqual(reference, screen.GetPixel(screen.Width - 1, (end + screen.Height) / 2).ToArgb());
        }

        /// <summary>
        /// The warning window of the digging window over the side view of the plain machine, the bucket
        /// pulled in under the machine (boom -75, arm -90): the bucket shows over the machine's ground (the
        /// ground was painted over it, for this machine type only).
        /// </summary>
        [Fact]
        public void TheWarningWindowShowsTheBucketUnderTheMachine()
        {
            ExcavatorSettingsIO ex = menu.ex;
            DrawImageClass drawing = TwoDDrawing(ex.DiggingModeCanalDigging, ex.ReturnPath_CanalDigging(6, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), false, 0);
            SetAngles(-75, -90, 0, 0);
            drawing.ReturnScreenBitmap();
            drawing.DrawWarningWindow("");

            Point[] bucket = drawing.updateExcavator.ReturnUpdatedBucketArrays();
            var middle = new Point((int)bucket.Average(p => p.X), (int)bucket.Average(p => p.Y));
            Assert.True(Bounds(drawing.updateExcavator.ReturnUpdatedMachineGroundArrays()).Contains(middle));
            Assert.Equal(((SolidBrush)Field(Field(drawing, "solidBrushDrawImageClass"), "BucketBrush")).Color.ToArgb(),
                ((Bitmap)Field(drawing, "SideWiewBitmap")).GetPixel(middle.X, middle.Y).ToArgb());
        }

        /// <summary>
        /// Profile digging in the 2D window, referenced with the tip at the foot of the slope (the profile's
        /// floor): the arm pulled in from 30 to 20 puts the tip on the slope, to -30 on the flat start before
        /// it. The grade figure is the slope's steepness on the slope and 0 on the flat start (the two were
        /// swapped), in the side view (heading 0: 100 %) as in the bucket view, which shows the slope across
        /// the bucket (heading 60: sin 60 = 86.6 %, with the bucket view's sign).
        /// </summary>
        [Theory]
        [InlineData(false, 0, 20, "100.0%")]
        [InlineData(false, 0, -30, "0.0%")]
        [InlineData(true, 60, 20, "-86.6%")]
        [InlineData(true, 60, -30, "0.0%")]
        public void TheProfilesGradeFigureIsItsSlopeOnTheSlopeOnly(bool bucketView, float heading, float arm, string grade)
        {
            ExcavatorSettingsIO ex = menu.ex;
            DrawImageClass drawing = TwoDDrawing(ex.DiggingModeProfileDigging, ex.ReturnPath_ProfileDigging(6, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), bucketView, heading);
            SetAngles(0, arm, 0, heading);
            drawing.ReturnScreenBitmap();
            Assert.Equal(grade, Field(drawing, "sGroundGain"));
        }

        /// <summary>
        /// The wizard's grade step for a single grade: the grade typed on its screen (percent) is stored
        /// on Next with the digging height of the screen before and the digging mode, where the 2D digging
        /// window reads its slope along the boom and its depth below the reference (the GNSS demo takes a
        /// plane; the 1D/2D mode is behind the licence). An empty entry is taken as 0.
        /// </summary>
        [Theory]
        [InlineData("10", "1.00", 0.1, 1.0)]
        [InlineData("-2.5", "0.40", -0.025, 0.4)]
        [InlineData("", "1.00", 0.0, 1.0)]
        public void TheWizardsGradeIsTheSlopeOfTheReference(string grade, string height, float slope, float depth)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            var values = new SetParametersTemporarilyClass
            {
                DiggingHeightValue = height,
                DiggingMode = menu.ex.DiggingModeSingleGradeDigging,
                ReferenceMode = menu.ex.DiggingReferenceModeBucket
            };
            var screen = new SetGradeZForm(menu, Possible_Projects_OneDTwoD.SingleGradeDigging, values, PreviousForm.MainMenuFormWizard);
            ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = grade;
            Press(screen, "NextButton");

            // Read as UpdateExcavator reads them for the 2D single-grade window (percent to a ratio).
            ExcavatorSettingsIO ex = menu.ex;
            Assert.Equal(slope, ex.DigSet_ReturnFloatValue(ex.ReturnPath_SingleGradeDigging(7, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement) / 100, 4);
            Assert.Equal(depth, ex.DigSet_ReturnFloatValue(ex.ReturnPath_SingleGradeDigging(0, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
            Assert.Equal(ex.DiggingModeSingleGradeDigging, ex.DigSet_ReturnStringValue(ex.ReturnPath_SharedDiggingSettings(0, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement));
        }

        /// <summary>
        /// Using the previous digging settings: Yes, on a machine whose plane settings have been made before,
        /// switches the plane digging on and opens the digging window (the demo's, with the design map);
        /// the first time ever, Yes leads to the choice of digging mode instead, as nothing is stored.
        /// </summary>
        [Theory]
        [InlineData(false, typeof(ZalriVia.Forms.Digging.DiggingForm3D))]
        [InlineData(true, typeof(ChangeDiggingModeForm))]
        public void UsingThePreviousDiggingSettings(bool firstTimeEver, Type opened)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(0, 0, 0, 0);
            UseRover();
            var io = menu.zalriViaProjectSettingsIO;
            io.CreateNewProject("Site", DiggingModes_ZalriViaGPS.Plane, new dVector3(), menu, true, SourceOfProjectFile.USBPen, 0L, DateTime.Now);
            io.StoreCurrentProject("Site", menu, true);
            ExcavatorSettingsIO ex = menu.ex;
            ex.DigSet_StoreBoolValue(ex.ReturnPath_LevelDigging(5, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), firstTimeEver, firstTimeEver);
            var screen = new TorlaLin.Forms.Digging.UsePreviousDiggingSettingsYesNoForm(menu, Possible_Projects_OneDTwoD.PlaneDigging,
                new SetParametersTemporarilyClass(), PreviousForm.MainMenuFormWizard);
            Press(screen, "YesButton");

            Assert.Single(Application.OpenForms.Cast<Form>(), form => form.GetType() == opened);
            Assert.Equal(!firstTimeEver, ex.DigSet_ReturnBoolValue(ex.ReturnPath_LevelDigging(6, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement));
        }

        /// <summary>
        /// The digging-mode screen opened from the digging settings: Use on the plane digging hands the
        /// next step (the digging height, no laser here) to the confirmation screen.
        /// </summary>
        [Fact]
        public void UseOnTheDiggingModeScreenOfTheSettingsOpensTheNextStep()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            var screen = new ChangeDiggingModeForm(menu, Possible_Projects_OneDTwoD.PlaneDigging);
            Press(screen, "UseModeButton");

            var chosen = Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Single();
            Assert.IsType<ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard.SetDiggingHeightForm>(Field(chosen, "NextForm"));
        }

        /// <summary>
        /// The wizard's wall-grade step of a trench with offset, on a machine without a compass: Next
        /// stores the grade, the width and the digging height under the trench-with-offset settings,
        /// which its digging window and settings list read, and leaves the plain trench's alone.
        /// </summary>
        [Fact]
        public void TheWizardsWallGradeStepStoresATrenchWithOffsetUnderItsOwnSettings()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            ExcavatorSettingsIO ex = menu.ex;
            float trenchWidth = ex.DigSet_ReturnFloatValue(ex.ReturnPath_TrenchDigging(10, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement);
            var values = new SetParametersTemporarilyClass
            {
                GradeZValue = "2",
                TrenchWidthValue = "0.8",
                DiggingHeightValue = "1.5",
                DiggingMode = ex.DiggingModeTrenchWithOffset,
                ReferenceMode = ex.DiggingReferenceModeBucket
            };
            var screen = new SetTrenchSideGrade(menu, Possible_Projects_OneDTwoD.TrenchWithOffset, values, PreviousForm.MainMenuFormWizard);
            ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = "45";
            Press(screen, "NextButton");

            Assert.Equal(45f, ex.DigSet_ReturnFloatValue(ex.ReturnPath_TrenchOffsetDigging(11, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
            Assert.Equal(0.8f, ex.DigSet_ReturnFloatValue(ex.ReturnPath_TrenchOffsetDigging(10, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
            Assert.Equal(1.5f, ex.DigSet_ReturnFloatValue(ex.ReturnPath_TrenchOffsetDigging(0, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
            Assert.Equal(trenchWidth, ex.DigSet_ReturnFloatValue(ex.ReturnPath_TrenchDigging(10, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement));
        }

        /// <summary>
        /// A string-line project (lines Kerb and Ditch along north, 10 m apart, in a layer with Kerb as the
        /// centre line): the line chosen on the choose-line screen is handed on to the digging window as the
        /// line the tip's offset is measured against; the window opens with the project and draws.
        /// </summary>
        [Theory]
        [InlineData("Kerb", 0)]
        [InlineData("Ditch", 1)]
        public void TheChosenStringLineIsTheOneTheDiggingWindowMeasuresAgainst(string line, int index)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(30, 0, 90, 0);
            ImportCurrentProject("stringlines.xml", "Road");
            Assert.Equal(DiggingModes_ZalriViaGPS.Land_XML_StringLines, menu.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS("Road"));
            var choose = new TorlaLin.Forms.Digging.Projects.ChooseLineStringLineForm(menu, "Road");
            object list = Field(choose, "listBox");
            list.GetType().GetProperty("SelectedIndex").SetValue(list, index);
            Press(choose, "UseButton");
            Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>());

            menu.StartRightDiggingFrom(false);
            var drawing = (DrawImageClass)Field(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single(), "drawImageClass");
            using (drawing.ReturnScreenBitmap().Clone() as Bitmap)
            {
                Assert.Equal(new[] { index }, (int[])Field(drawing.gpsGetInfo.getStringLineInfo, "iLinesToMeasureAgainst"));
            }
        }

        /// <summary>
        /// The wizard's compass-direction step (a machine with a compass): OK stores the grade of the step
        /// before together with the heading the compass reads at that moment, the direction the grade
        /// runs in, where the 2D single-grade window reads it.
        /// </summary>
        [Theory]
        [InlineData("2", 123.5f)]
        [InlineData("-1.5", -35.25f)]
        public void TheWizardsCompassStepStoresTheHeadingOfTheGrade(string grade, float heading)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SerialPortSupervisor supervisor = menu.serialPortSupervisor ?? SerialPortSupervisor.CreateForMainMenu(menu);
            supervisor.fCompassAngle_UpdatedFromGetCompassAngle = heading;
            var values = new SetParametersTemporarilyClass
            {
                GradeZValue = grade,
                DiggingHeightValue = "1.00",
                DiggingMode = menu.ex.DiggingModeSingleGradeDigging,
                ReferenceMode = menu.ex.DiggingReferenceModeBucket
            };
            var screen = new CompassDirection(menu, Possible_Projects_OneDTwoD.SingleGradeDigging, values, PreviousForm.MainMenuFormWizard);
            Press(screen, "OKButton");

            ExcavatorSettingsIO ex = menu.ex;
            Assert.Equal(heading, ex.DigSet_ReturnFloatValue(ex.ReturnPath_SingleGradeDigging(8, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
            Assert.Equal(float.Parse(grade, System.Globalization.CultureInfo.InvariantCulture), ex.DigSet_ReturnFloatValue(ex.ReturnPath_SingleGradeDigging(7, out ex.sStringThatHasNoUse, out ex.bLengthMeasurement), ex.bLengthMeasurement), 3);
        }

        /// <summary>
        /// The tip's offset to the string line in the digging window of the string-line project (Kerb
        /// along east 607505, 3.0 to 4.0 m over stations 0 to 20, Ditch 10 m east of it, 0.5 m lower).
        /// No line chosen: the layer's centre line Kerb is measured against. The demo antenna stands on
        /// the middle point of the middle line (Ditch, station 10), moved 4 m west with the demo's arrow
        /// buttons; boom 30, arm 0, bucket 90 put the tip 5.33 m north: (6643415.33, 607511), 6 m from
        /// Kerb. The surface between the lines at station 15.33 falls from 3.7665 at Kerb to 3.2665 at
        /// Ditch: 3.4665 at 6/10 of the way. (Lines read without a profile held only their two ends, too
        /// few for the centre-line search: "Outside project", offset left at its 10000 placeholder.)
        /// </summary>
        [Fact]
        public void TheDiggingWindowTellsTheTipsOffsetToTheStringLine()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(30, 0, 90, 0);
            ImportCurrentProject("stringlines.xml", "Road");
            menu.gpsInformation.demoMoveGps.Y = -4;
            menu.StartRightDiggingFrom(false);
            var drawing = (DrawImageClass)Field(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single(), "drawImageClass");
            dVector3 tip = new dVector3();
            for (int i = 0; i < 100 && Math.Abs(tip.Y - 607511) > 0.01; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                drawing.ReturnScreenBitmap();
                tip = drawing.updateExcavator.GetRealBucketCoordinate(menu.gpsInformation.GPS_Position_Vector3, 3);
            }
            Assert.Equal(6643415.33, tip.X, 2);
            Assert.Equal(607511.0, tip.Y, 2);
            GetStringLineInfoClass lines = drawing.gpsGetInfo.getStringLineInfo;
            Assert.Equal("Kerb", lines.sLineToMeasureAgainst);
            Assert.Equal(6.0, lines.fDistanceFromLineToMeasureAgainst, 2);
            Assert.Equal(3.46651, tip.Z - drawing.fBucketHeightComparedToDiggingHeight, 3);
        }

        /// <summary>
        /// The band above the profile in the digging window of the string-line project: the line chosen
        /// on the choose-line screen (Ditch) is its last row, with the tip's offset to it, and the screen
        /// shows that row as the band draws it (the band lay under the height boxes at the left).
        /// </summary>
        [Fact]
        public void TheOffsetToTheChosenStringLineIsShownAboveTheProfile()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetAngles(30, 0, 90, 0);
            ImportCurrentProject("stringlines.xml", "Road");
            var choose = new TorlaLin.Forms.Digging.Projects.ChooseLineStringLineForm(menu, "Road");
            object list = Field(choose, "listBox");
            list.GetType().GetProperty("SelectedIndex").SetValue(list, 1);
            Press(choose, "UseButton");
            menu.StartRightDiggingFrom(false);
            var drawing = (DrawImageClass)Field(Application.OpenForms.OfType<ZalriVia.Forms.Digging.DiggingForm3D>().Single(), "drawImageClass");
            using (var screen = new Bitmap(drawing.ReturnScreenBitmap()))
            {
                Assert.Equal("Ditch", Field(((Array)Field(drawing, "InformationToDisplayTopViewArray")).GetValue(4), "sTringToDisplayFirstItem"));
                var band = (Rectangle)Field(drawing, "recWhereToDrawTopView");
                var drawn = (Bitmap)Field(drawing, "TopViewBitmap");
                for (int x = 5; x < band.Width - 5; x++)
                    for (int y = 120; y < 150; y++)
                        Assert.Equal(drawn.GetPixel(x, y), screen.GetPixel(band.X + x, band.Y + y));
            }
        }

        /// <summary>
        /// The colour difference scale of the project stepped down from its factory value to the
        /// bottom of the scale stays at zero; the next step tells that the limit is reached.
        /// </summary>
        [Fact]
        public void TheColourDifferenceScaleSteppedDownStopsAtZero()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            SetUpSite(menu);
            var screen = new TorlaLin.Forms.Digging.DiggingSettings.ColorDifferenceScaleFactorForm(menu, 0);
            Press(screen, "FactorySettingsButton");
            for (int step = 0; step < 7; step++)
                Press(screen, "MinusButton");

            Assert.Equal(0f, menu.zalriViaProjectSettingsIO.ReadDifferenceScale("Site"));
        }

        /// <summary>
        /// A list paged forward, emptied and filled again with fewer rows (as a screen refills it
        /// after a delete) draws its rows from the first page.
        /// </summary>
        [Fact]
        public void AListPagedForwardAndRefilledWithFewerRowsDrawsItsFirstPage()
        {
            var list = (TwoColumnListBox)Field(new TorlaLin.Forms.Joystick.JoyStickSettingsForm(menu), "listbox");
            for (int row = 0; row < 20; row++)
            {
                list.AddItem("Row " + row);
                list.AddItemSecondColum("");
            }
            list.SelectedIndex = 19;
            list.RemoveAllItems();
            for (int row = 0; row < 12; row++)
            {
                list.AddItem("Row " + row);
                list.AddItemSecondColum("");
            }
            list.DrawListBox();

            Assert.Equal(0, list.FirstShown);
        }

        /// <summary>
        /// A laser second distance longer than the first gives no laser position (an arcsine of
        /// more than 1): the laser digging window must be told, also on a Swedish machine, where
        /// Mono does not write NaN as "NaN".
        /// </summary>
        [Fact]
        public void ALaserSecondDistanceLongerThanTheFirstIsRefusedOnASwedishMachine()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
            try
            {
                SetUpMachine("5", "3", "1", "2", "0");
                menu.ex.WriteLaserSensor_FirstDistance(Machine, "1");
                menu.ex.WriteLaserSensor_SecondDistance(Machine, "2");

                var excavator = new UpdateExcavator(menu.ex.GetCurrentExcavatorType(menu), FocusSetting.FocusExcavatorRotationPoint,
                    Possible_Projects_OneDTwoD.PlaneDigging, menu, enumReferenceMode.RefLaser);

                Assert.True(excavator.bIllegalLaserPosCalculation);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// A doser with its antennas on the back tool (the machine's 5 m boom length is the doser's
        /// length): the body outline of the side view stands the doser's length from the rotation
        /// point at the drawing's scale, as the boom does (the length in metres was taken as pixels).
        /// </summary>
        [Fact]
        public void TheBackToolDosersBodyOutlineStandsAtTheDrawingsScale()
        {
            SetUpMachine("5", "3", "1", "2", "0");
            menu.SelectedMode = GNSSMode.DoserWithAntennasOnBackTool;
            var arrays = new GetOriginalExcavatorArrays(menu.ex.GetCurrentExcavatorType(menu), menu);
            arrays.GetRotationPointDistancesInPixels(out int boom, out int arm);
            arrays.GetSlewWheelValues(out float[] angles, out float[] lengths);
            Assert.Equal(boom, lengths[0]);
        }

        /// <summary>
        /// A dredger has no ground under the machine in the side view: its model-selection screen
        /// (preferences, 2D graphics) opens and shows the machine, as its zoom screen does (it failed
        /// on the missing ground).
        /// </summary>
        [Theory]
        [InlineData(GNSSMode.DredgerWithTwoAntennas)]
        [InlineData(GNSSMode.DemoDredger)]
        public void ADredgersModelSelectionScreenShowsTheMachine(GNSSMode mode)
        {
            SetUpMachine("5", "3", "1", "2", "0");
            menu.SelectedMode = mode;
            var screen = new TorlaLin.Forms.Digging.DiggingSettings.SelectModelForm(menu, Possible_Projects_OneDTwoD.PlaneDigging, 7);
            Assert.Same(screen.Bitmap_ZalriViaForm, screen.PictureBox_ZalriViaForm.Image);
        }
    }
}
