using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Sensor.DeleteSensor;
using SensorDirectionForm = TorlaLin.Forms.Sensor.EnterSensor.SensorDirection.SensorDirectionForm;
using SensorOffsetForm = TorlaLin.Forms.Sensor.EnterSensor.SensorOffset.SensorOffsetForm;
using BucketSensorPlacementForm = TorlaLin.Forms.Settings.BucketSettings.NewBucket.BucketSensorDireclyOnBucketForm;
using TorlaLin.Sensor;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using Xunit;
using static ZalriVia.Tests.MainProgramWindow;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.ReadWriteClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The settings screens of the main program (005): what their wizards and screens hand to
    /// ExcavatorSettingsIO is read back by a new ExcavatorSettingsIO, as on the next start. The
    /// screens themselves need the main menu, which refuses anything but Windows (its GPS project
    /// store), so the tests take the path their Save/Next buttons take, from the wizards' own stores;
    /// the sensor screens are made on the main window as the host makes it (MainProgramWindow) and
    /// their buttons pressed.
    /// Each test has its own settings folder (Mono takes LocalApplicationData from XDG_DATA_HOME).
    /// </summary>
    public class MainProgramSettingsTests : IDisposable
    {
        private const string WheelLoader = "sWheelLoader#@¤StringL90";
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "ZalriViaSettings_" + Guid.NewGuid().ToString("N"));
        private readonly string previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public MainProgramSettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousDataHome);
            try { Directory.Delete(dataHome, true); } catch (IOException) { }
        }

        /// <summary>What NewMachineWizard_Summary's Save does with the wizard's store.</summary>
        private static bool SaveMachine(ExcavatorSettingsIO ex, string name, string boom, string arm, GNSSMode mode)
        {
            var store = new NewMachineWizard_TemporaryStore
            {
                MachineName = name, BoomLength = boom, ArmLength = arm, LengthCtrl = "0.55",
                LengthLowerArmBoltToCtrlArm = "0.45", LengthControlX = "0.35", LengthLink = "0.65",
                BoomOff_X_Length = "", BoomOff_Y_Length = "1.2", BoomOff_Z_Length = ""
            };
            bool made = ex.CreateNewExcavator(store.MachineName, store.BoomLength, store.MachineHasArticBoom, store.ArticBoomLength,
                store.ArmLength, store.MachineHasArticArm, store.ArticArmLength, store.LengthCtrl, store.LengthLowerArmBoltToCtrlArm,
                store.LengthControlX, store.LengthLink, store.BoomOff_X_Length, store.BoomOff_Y_Length, store.BoomOff_Z_Length);
            ex.StoreCurrentExcavator(store.MachineName, mode);
            ex.WriteMode(store.MachineName, mode);
            return made;
        }

        /// <summary>What NewBucketWizard_Summary's Next does with the wizard's store.</summary>
        private static void SaveBucket(ExcavatorSettingsIO ex, string name, string web, string front, string width)
        {
            var store = new NewBucketWizard_TemporaryStore { BucketName = name, LengthWeb = web, LengthFront = front, BucketWidth = width, BucketType = TypeOfBucketEnum.Regular };
            ex.CreateNewBucket(store.BucketName, store.LengthWeb, store.LengthFront, store.BucketWidth,
                store.BucketCalibration_Successful, store.BucketCalibration_BucketAngle, store.BucketCalibration_ArmAngle);
            ex.WriteTypeOfBucket(store.BucketName, store.BucketType);
            ex.StoreCurrentBucket(store.BucketName);
        }

        [Fact]
        public void MachinesMadeByTheWizardAreReadBackOnTheNextStart()
        {
            var ex = new ExcavatorSettingsIO();
            Assert.True(SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D));
            Assert.True(SaveMachine(ex, WheelLoader, "3.1", "", GNSSMode.WheelLoader));

            var nextStart = new ExcavatorSettingsIO();
            string[] excavators = new string[0], wheelLoaders = new string[0];
            nextStart.GetAllExcavatorNames(ref excavators);
            nextStart.GetAllWheelLoaderNames(ref wheelLoaders);
            Assert.Equal(new[] { "Cat 320" }, excavators);
            Assert.Equal(new[] { WheelLoader }, wheelLoaders);
            Assert.Equal(WheelLoader, nextStart.GetCurrentExcavatorName);
            Assert.Equal("Cat 320", nextStart.ReadLastExcavatorCurrent());
            Assert.Equal(GNSSMode.WheelLoader, nextStart.Read_Mode(WheelLoader));
            Assert.Equal(5.7f, nextStart.ReadBoomLength("Cat 320", true, null), 3);
            Assert.Equal(2.9f, nextStart.ReadArmLength("Cat 320", true), 3);
            Assert.Equal(0.65f, nextStart.ReadLinkLength("Cat 320"), 3);
            Assert.Equal(3.1f, nextStart.ReadBoomLength(WheelLoader, true, null), 3);
        }

        [Fact]
        public void DeletingMachinesLeavesTheOthersAndAtLastThePlaceholder()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveMachine(ex, "Volvo EC220", "5.9", "2.8", GNSSMode.Excavator2D);

            Assert.True(ex.DeleteExcavator("Cat 320"));
            var nextStart = new ExcavatorSettingsIO();
            string[] names = new string[0];
            nextStart.GetAllMachinesNames(ref names);
            Assert.Equal(new[] { "Volvo EC220" }, names);
            Assert.Equal(5.9f, nextStart.ReadBoomLength("Volvo EC220", true, null), 3);

            Assert.True(nextStart.DeleteExcavator("Volvo EC220"));
            var afterLast = new ExcavatorSettingsIO();
            Assert.Equal(0, afterLast.NumberOfMachines());
            Assert.Equal(afterLast.TemporaryExcavatorNameString, afterLast.GetCurrentExcavatorName);
        }

        [Fact]
        public void BucketsMadeByTheWizardAreReadBackForTheirMachine()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveBucket(ex, "Ditch 2000", "0.5", "1.2", "2.0");
            SaveBucket(ex, "Digging 900", "0.4", "1.0", "0.9");

            var nextStart = new ExcavatorSettingsIO();
            string[] buckets = new string[0];
            nextStart.GetAllBucketNames(ref buckets);
            Assert.Equal(new[] { "Ditch 2000", "Digging 900" }, buckets);
            Assert.Equal("Digging 900", nextStart.ReadCurrentBucket());
            Assert.Equal(0.5f, nextStart.ReadWebLength("Ditch 2000"), 3);
            Assert.Equal(1.0f, nextStart.ReadBuFrontLength("Digging 900"), 3);
            Assert.Equal(0.9f, nextStart.ReadBuWidthLength("Digging 900"), 3);
        }

        [Fact]
        public void ASensorOffsetIsKeptForItsMachine()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveMachine(ex, "Volvo EC220", "5.9", "2.8", GNSSMode.Excavator2D);
            // SensorOffsetForm stores the degrees typed as radians.
            Assert.True(ex.WriteStandardAngleSensorOffset("Cat 320", ex.BoomSensorString, 1.5f * 0.0174532925f));
            Assert.True(ex.WriteStandardAngleSensorOffset("Volvo EC220", ex.BoomSensorString, -2f * 0.0174532925f));

            var nextStart = new ExcavatorSettingsIO();
            Assert.Equal(1.5f * 0.0174532925f, nextStart.ReadStandardAngleSensorOffset("Cat 320", nextStart.BoomSensorString), 5);
            Assert.Equal(-2f * 0.0174532925f, nextStart.ReadStandardAngleSensorOffset("Volvo EC220", nextStart.BoomSensorString), 5);
        }

        [Fact]
        public void TheMeasuringUnitIsKeptAndLengthsTypedInItAreStoredInMetres()
        {
            var ex = new ExcavatorSettingsIO();
            ex.StoreMeasuringUnit(MeasuringUnit.Decimalfeet);
            SaveMachine(ex, "Cat 320", "10", "5", GNSSMode.Excavator2D);

            var nextStart = new ExcavatorSettingsIO();
            Assert.Equal(MeasuringUnit.Decimalfeet, nextStart.MeasuringUnit);
            Assert.Equal(10f, nextStart.ReadBoomLength("Cat 320", true, null), 3);
            nextStart.StoreMeasuringUnit(MeasuringUnit.Meters);
            Assert.Equal(3.048f, nextStart.ReadBoomLength("Cat 320", true, null), 3);
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("cat 320", false)]
        [InlineData("Cat 330", true)]
        public void TheMachineWizardTakesNoEmptyOrExistingName(string name, bool made)
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            Assert.Equal(!made, ex.DoesExcavatorAlreadyExist(name) || name == "");
            Assert.Equal(made, SaveMachine(ex, name, "5.0", "2.5", GNSSMode.Excavator2D));
            Assert.Equal(made ? 2 : 1, new ExcavatorSettingsIO().NumberOfMachines());
        }

        // The new-machine wizard through its own pages, from the bucket sensor's place to Save (1 typed
        // on each length page). A page that does not apply hands on and closes itself as it is made:
        // steps 9-11 without a pitch/roll sensor (after step 8's Next), steps 5-8 with the sensor on the
        // bucket (also on Back from step 9, pressed once there). Only the machine list stays open.
        [Theory]
        [InlineData("ControlArmButton", false)]
        [InlineData("BucketButton", true)]
        public void TheMachineWizardRunsToItsEndPastThePagesThatDoNotApply(string placement, bool pitchRollSensor)
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                if (pitchRollSensor)
                    window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.PitchRollSensor);
                Press(new BucketSensorPlacementForm(window, new NewMachineWizard_TemporaryStore { MachineName = "Volvo EC220" }) { Visible = true }, placement);
                bool back = pitchRollSensor;
                for (Form page; !((page = Application.OpenForms.Cast<Form>().Last()) is NewMachineWizard_Summary);)
                {
                    if (back && page is NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm)
                    {
                        back = false;
                        Press(page, "BackButton");
                        continue;
                    }
                    Press(Field(page, "calculator"), "OneButton");
                    Press(page, "NextButton");
                }
                Press(Application.OpenForms.Cast<Form>().Last(), "SaveButton");

                Assert.Equal("MachineSettingsForm", Application.OpenForms.Cast<Form>().Single(form => form != window).GetType().Name);
                var nextStart = new ExcavatorSettingsIO();
                float[] typed = pitchRollSensor
                    ? new[] { nextStart.ReadBoomOff_XLength("Volvo EC220"), nextStart.ReadBoomOff_YLength("Volvo EC220"), nextStart.ReadBoomOff_ZLength("Volvo EC220") }
                    : new[] { nextStart.ReadLinkLength("Volvo EC220") };
                Assert.All(typed, length => Assert.Equal(1f, length, 3));
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Minus chosen on the boom's sideways offset with nothing typed is an offset of 0: the wizard goes on.
        [Fact]
        public void TheMachineWizardTakesAZeroOffsetWithMinusChosen()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.PitchRollSensor);
                Press(new BucketSensorPlacementForm(window, new NewMachineWizard_TemporaryStore { MachineName = "Volvo EC220" }) { Visible = true }, "BucketButton");
                Form page;
                for (int steps = 0; !((page = Application.OpenForms.Cast<Form>().Last()) is NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm) && steps < 20; steps++)
                {
                    Press(Field(page, "calculator"), "OneButton");
                    Press(page, "NextButton");
                }
                Press(Field(page, "calculator"), "MinusButton");
                Press(page, "NextButton");

                Assert.IsType<NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm>(Application.OpenForms.Cast<Form>().Last());
            }
            finally
            {
                CloseAll(window);
            }
        }

        // The first page of the help on the height to the boom pin shows the wheel-loader picture to the one-page
        // machines and the height to the boom pin to the machines with four pages (it showed every machine the wheel loader).
        [Theory]
        [InlineData(GNSSMode.Excavator2D, 7)]
        [InlineData(GNSSMode.WheelLoader, 5)]
        public void TheBoomPinHeightHelpStartsWithThePictureOfTheMachine(GNSSMode mode, int width)
        {
            MainMenuForm window = MakeMainWindow("");
            string folder = (string)typeof(ZalriVia.Presentation.Components.ImageFileRetriever).GetField("ImageFolderPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string[] pictures = { Path.Combine(folder, "HeightToBoomPin_Illustration_355x270.png"), Path.Combine(folder, "HeightToBoomPinWheelLoader.png") };
            try
            {
                Directory.CreateDirectory(folder);
                for (int i = 0; i < 2; i++)
                    using (var picture = new System.Drawing.Bitmap(7 - 2 * i, 5 + 2 * i))
                        picture.Save(pictures[i], System.Drawing.Imaging.ImageFormat.Png);
                window.SelectedMode = mode;
                var help = new TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails.BoomOff_Y_DetailsForm(window, window, "") { Visible = true };
                Assert.Equal(width, ((System.Drawing.Bitmap)Field(help, "MessageBitmap")).Width);
            }
            finally
            {
                CloseAll(window);
                foreach (string picture in pictures)
                    File.Delete(picture);
            }
        }

        // A step with a calculator (the wizard's boom length) has its Next in the bottom row with Back, left of
        // the calculator, as the steps that place it themselves do; not over the step's title.
        [Fact]
        public void TheNextOfACalculatorStepStandsBesideBackLeftOfTheCalculator()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                Press(new BucketSensorPlacementForm(window, new NewMachineWizard_TemporaryStore { MachineName = "Volvo EC220" }) { Visible = true }, "ControlArmButton");
                Form page = Application.OpenForms.Cast<Form>().Last();
                var next = (Control)Field(page, "NextButton");
                Assert.Equal(((Control)Field(page, "BackButton")).Top, next.Top);
                Assert.True(next.Right < ((Control)Field(Field(page, "calculator"), "OneButton")).Left);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Next on the articulated arm's length step of the wizard keeps the length in the wizard's store and
        // goes on to the control arm step.
        [Fact]
        public void TheMachineWizardKeepsTheArticulatedArmLengthAndGoesOn()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var store = new NewMachineWizard_TemporaryStore { MachineName = "Volvo EC220", MachineHasArticArm = true };
                var page = new NewMachineWizard_Step4b_TypeArticArmLengthForm(window, store, null) { Visible = true };
                Press(Field(page, "calculator"), "OneButton");
                Press(page, "NextButton");

                Assert.Equal(1f, ZalriVia_ConvertClass.ToSingle(store.ArticArmLength), 3);
                Assert.IsType<NewMachineWizard_Step5_TypeCtrlLengthForm>(Application.OpenForms.Cast<Form>().Last());
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Back on the wizard's lower and upper arm bolt steps of a machine with an articulated arm opens the step
        // before it (they only closed, leaving no wizard page), on the default and the missing-machine paths.
        [Theory]
        [InlineData(6, false)]
        [InlineData(6, true)]
        [InlineData(7, false)]
        [InlineData(7, true)]
        public void BackFromTheArmBoltStepsOfAnArticulatedArmOpensTheStepBefore(int step, bool machineMissing)
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var store = new NewMachineWizard_TemporaryStore { MachineName = "Volvo EC220", MachineHasArticArm = true };
                Form page = step == 6
                    ? (machineMissing ? new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(window, store, false, "") : new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(window, store))
                    : (Form)(machineMissing ? new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(window, store, false, "") : new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(window, store));
                page.Visible = true;
                Press(page, "BackButton");

                Assert.Equal(step == 6 ? typeof(NewMachineWizard_Step5_TypeCtrlLengthForm) : typeof(NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm), Application.OpenForms.Cast<Form>().Last().GetType());
            }
            finally
            {
                CloseAll(window);
            }
        }

        [Theory]
        [InlineData("DITCH 2000", true)]
        [InlineData("Ditch 1500", false)]
        public void TheBucketWizardSendsAnExistingNameBack(string name, bool exists)
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveBucket(ex, "Ditch 2000", "0.5", "1.2", "2.0");
            Assert.Equal(exists, ex.DoesBucketAlreadyExist(name));
        }

        // The bucket wizard's calibration step ("Calibrate bucket now?", Yes) writes its instruction for a regular
        // bucket on the line under the mode line (from 30 down, 5 from the side).
        [Fact]
        public void TheBucketWizardsCalibrationStepTellsHowToPlaceARegularBucket()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var store = new NewBucketWizard_TemporaryStore { BucketName = "Ditch 2000", BucketType = TypeOfBucketEnum.Regular };
                var screen = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(window, enumTypeOfSensor.BucketSensor_BucketCalibration, store, false) { Visible = true }.Bitmap_ZalriViaForm;
                Assert.Contains(Enumerable.Range(30, 30).SelectMany(y => Enumerable.Range(5, 400).Select(x => screen.GetPixel(x, y))), pixel => pixel.A != 0);
            }
            finally
            {
                CloseAll(window);
            }
        }

        [Fact]
        public void AChangeOfModeTakesTheLastMachineOfItsTypeAndIsKept()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, WheelLoader, "3.1", "", GNSSMode.WheelLoader);
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);

            // ChangeModeForm: the last machine of the mode's type becomes current and keeps the mode.
            GNSSMode chosen = GNSSMode.DemoWheelLoader;
            Assert.True(ex.StoreCurrentExcavator(ex.ReadLastWheelLoaderCurrent(), chosen));
            Assert.True(ex.WriteMode(ex.GetCurrentExcavatorName, ref chosen));

            var nextStart = new ExcavatorSettingsIO();
            Assert.Equal(WheelLoader, nextStart.GetCurrentExcavatorName);
            Assert.Equal(GNSSMode.DemoWheelLoader, nextStart.Read_Mode(nextStart.GetCurrentExcavatorName));
        }

        // On a harvester, a front length changed from the bucket's adjustable settings is stored.
        [Fact]
        public void AHarvestersFrontLengthChangedFromItsBucketSettingsIsStored()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                SaveBucket(window.ex, "Ditch 2000", "0.5", "1.2", "2.0");
                window.SelectedMode = GNSSMode.Harvester;
                var screen = new TorlaLin.Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step3_LengthFrontForm(window, "Cat 320", "Ditch 2000") { Visible = true };
                ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = "1.5";
                Press(screen, "NextButton");
                Assert.Equal(1.5f, new ExcavatorSettingsIO().ReadBuFrontLength("Ditch 2000"), 3);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // A harvester's machine screen: the row showing the control arm length opens the control arm
        // length step (it was captioned as the boom Z offset and opened that step).
        [Fact]
        public void AHarvestersControlArmRowOpensTheControlArmLengthStep()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                SaveMachine(window.ex, "Ponsse", "5.7", "2.9", GNSSMode.Harvester);
                window.SelectedMode = GNSSMode.Harvester;
                var screen = new TorlaLin.Forms.Settings.MachineSettings.EnterMachine.EnterMachineForm(window, "Ponsse", 0, false) { Visible = true };
                // Name, boom, type of boom, bucket sensor, arm, then the control arm length.
                ((TwoColumnListBox)Field(screen, "MachineSettingsListBox")).SelectedIndex = 5;
                Press(screen, "SelectButton");
                Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is NewMachineWizard_Step5_TypeCtrlLengthForm && !form.IsDisposed);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // The machine's only bucket deleted (it stays the current one): the quick change of bucket
        // opens with an empty list, and its adjust button then leaves it open.
        [Fact]
        public void TheQuickChangeOfBucketOpensForAMachineWithoutBuckets()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                SaveBucket(window.ex, "Ditch 2000", "0.5", "1.2", "2.0");
                Assert.True(window.ex.DeleteBucket("Ditch 2000"));
                var screen = new TorlaLin.Forms.Settings.BucketSettings.QuickChangeBucketForm(window) { Visible = true };
                Assert.Equal(0, ((OneColumnListBox)Field(screen, "listBox")).NumberOfItems);
                Press(screen, "adjustBucketButton");
                Assert.False(screen.IsDisposed);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // A dozer with antennas on the roof and a back tool has no row of its own in the mode list;
        // the back tool row is chosen for it.
        [Fact]
        public void TheModeListChoosesTheBackToolRowForTheRoofWithBackToolDozer()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                GNSSMode mode = GNSSMode.DoserWithAntennasOnRoofWithBackTool;
                Assert.True(window.ex.WriteMode(window.ex.GetCurrentExcavatorName, ref mode));
                var screen = new TorlaLin.Forms.Settings.ChangeModeForm(window, 0, true);
                object list = Field(screen, "ModeListBox");
                int chosen = (int)list.GetType().GetProperty("ChosenItem", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(list);
                Assert.Equal(((System.Collections.Generic.List<GNSSMode>)Field(screen, "_modeArray")).IndexOf(GNSSMode.DoserWithAntennasOnBackTool), chosen);
            }
            finally
            {
                CloseAll(window);
            }
        }

        [Theory]
        [InlineData(GNSSMode.DemoExcavator3D, true)]
        [InlineData(GNSSMode.Excavator2D, false)]
        [InlineData(GNSSMode.Excavator3D, false)]
        [InlineData(GNSSMode.WheelLoader, false)]
        public void WithoutAnAccessCodeOnlyTheDemoModeCanBeChosen(GNSSMode mode, bool licensed)
        {
            LicenseManager.ShouldLicenseAllModes = false; // no rover attached
            Assert.Equal(licensed, LicenseManager.IsModeLicensed(new ExcavatorSettingsIO().ReadLicenseCode(), mode));
        }
            /// <summary>
        /// The main window as the host makes it, with the machine "Cat 320" current and the sensor
        /// supervisor of a wired chain (port given) or of the radio (no port); reading is not started.
        /// </summary>
        private static MainMenuForm MakeMainWindow(string wiredSensorPort)
        {
            var settings = new ExcavatorSettingsIO();
            MainMenuForm window = MainProgramWindow.Make(settings, false);
            settings.mainMenuForm = window;
            SaveMachine(settings, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SerialPortSupervisor supervisor = SerialPortSupervisor.CreateForMainMenu(window, wiredSensorPort);
            if (wiredSensorPort.Length != 0)
            {
                // the main window starts the chain (MainMenuForm), which makes the sensors' readings; no
                // chain is on this port, so it finds no sensor
                // (started off the window thread: its continuations need no window message loop)
                var start = System.Threading.Tasks.Task.Run(() => supervisor.StartReadingSensorsAsync(false));
                Assert.True(start.Wait(10000), "the start of the chain did not end");
            }
            return window;
        }

        /// <summary>Closes the screens a test opened, the chain's service and timers and the main window.</summary>
        private static void CloseAll(MainMenuForm window)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != window).ToArray())
                form.Dispose();
            ((System.Windows.Forms.Timer)Field(window.serialPortSupervisor, "windowsFormsTimer"))?.Stop();
            var chain = window.serialPortSupervisor.WiredSensorLogic;
            if (chain != null)
            {
                chain.SensorTree?.Sensors.Clear();
                chain.Dispose();
                ((System.Timers.Timer)Field(chain, "sensorDataTimer")).Stop();
                ((System.Timers.Timer)Field(chain, "sensorEnsureConfigTimer")).Stop();
            }
            window.Dispose();
        }

        /// <summary>An offset typed on SensorOffsetForm's calculator (digits and '-'; its comma is the Windows one) and saved.</summary>
        private static void EnterOffset(MainMenuForm window, enumTypeOfSensor sensor, SensorOffset offset, string keys)
        {
            var screen = new SensorOffsetForm(window, sensor, offset, null);
            object calculator = Field(screen, "calculator");
            string[] digits = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
            foreach (char key in keys)
                Press(calculator, key == '-' ? "MinusButton" : digits[key - '0'] + "Button");
            Press(screen, "NextButton");
        }

        private const float Degree = 0.0174532925f;

        [Fact]
        public void SensorsOfTheChainKeepTheirDirectionAndOffsetWhenTheChainIsRegisteredAgain()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                // the wired chain's registration stores each sensor it finds (SensorTreeWrapper)
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.ArmSensor);
                Press(new SensorDirectionForm(window, enumTypeOfSensor.BoomSensor, SensorDirection.BoomDirection, null), "ReverseButton");
                EnterOffset(window, enumTypeOfSensor.BoomSensor, SensorOffset.BoomOffset, "3");
                EnterOffset(window, enumTypeOfSensor.ArmSensor, SensorOffset.ArmOffset, "-2");

                // the next start registers the chain again
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.ArmSensor);
                var nextStart = new ExcavatorSettingsIO();
                Assert.Equal(nextStart.SensorDirectionReverse, nextStart.ReadSensorDirection("Cat 320", nextStart.BoomSensorString));
                Assert.Equal(3f * Degree, nextStart.ReadStandardAngleSensorOffset("Cat 320", nextStart.BoomSensorString), 5);
                Assert.Equal(-2f * Degree, nextStart.ReadStandardAngleSensorOffset("Cat 320", nextStart.ArmSensorString), 5);
                Assert.True(nextStart.ReadStandardAngleSensorCalibrated("Cat 320", nextStart.BoomSensorString));
                Assert.True(nextStart.ReadStandardAngleSensorCalibrated("Cat 320", nextStart.ArmSensorString));
            }
            finally
            {
                CloseAll(window);
            }
        }

        // "Calibrate the pitch & roll sensor" of the to-do list: the calibration screen starts at its
        // first step, with Start (it started at the kept enum's first member, NOTHING, no step at all),
        // and stores the means of its readings at 0° and 180° as the offsets (it stored 0).
        [Fact]
        public void ThePitchAndRollCalibrationOfTheToDoListOffersStartAndStoresTheMeasuredOffsets()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                var toDo = new TorlaLin.Forms.Digging.DiggingWarningsForm(window, new[] { window.ex.PitchRollSensorNotCalibrated }, "") { Visible = true };
                Press(toDo, "FixButton");
                var calibration = Application.OpenForms.OfType<TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm>().Single();
                Assert.NotNull(Field(calibration, "CalibrateButton"));

                // Start at 0°, the screen's timer shows the machine turned, Reference at 180°: no chain is on the
                // port, so the supervisor's readings give the keyboard's angles (its keyboard-angle mode)
                typeof(SerialPortSupervisor).GetField("bTast", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window.serialPortSupervisor, true);
                foreach (float[] pitchRoll in new[] { new[] { 3f, 1f }, new[] { -1f, 0f } })
                {
                    window.serialPortSupervisor.PitchAngle = pitchRoll[0] * Degree;
                    window.serialPortSupervisor.RollAngle = pitchRoll[1] * Degree;
                    Press(calibration, "CalibrateButton");
                    for (int reading = 0; reading < 120; reading++)
                        window.serialPortSupervisor.OnNewSensorData(EventArgs.Empty);
                    typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field(calibration, "windowsFormsTimer"), new object[] { EventArgs.Empty });
                }
                Press(calibration, "CalibrateButton");

                var nextStart = new ExcavatorSettingsIO();
                Assert.Equal(1f * Degree, nextStart.ReadPitchOffset("Cat 320"), 5);
                Assert.Equal(0.5f * Degree, nextStart.ReadRollOffset("Cat 320"), 5);
                Assert.True(calibration.IsDisposed);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // The compass and pitch/roll calibration: the readings taken on top of the bracket are stored as
        // the normal ones and those taken upside down as the upside-down ones (the normal ones were
        // stored as upside down and the upside-down ones not at all).
        [Fact]
        public void TheCompassCalibrationStoresEachTopOfBracketStepUnderItsOwnSide()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                typeof(SerialPortSupervisor).GetField("bTast", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window.serialPortSupervisor, true);
                var calibration = new TorlaLin.Forms.Sensor.NewSensorWizard.Compass_AndPitchRollWhenNeededCalibrateForm(window,
                    TorlaLin.Forms.Sensor.NewSensorWizard.Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.EnterSensor) { Visible = true };
                foreach (float pitch in new[] { 2f, -3f })
                {
                    window.serialPortSupervisor.PitchAngle = pitch * Degree;
                    Press(calibration, "CalibrateButton");
                    for (int reading = 0; reading < 90; reading++)
                        window.serialPortSupervisor.OnNewSensorData(EventArgs.Empty);
                }

                var nextStart = new ExcavatorSettingsIO();
                nextStart.ReadTopOfBracketNormalCalValues("Cat 320", out _, out _, out _, out float[] normal, out _);
                nextStart.ReadTopOfBracketUpsideDownCalValues("Cat 320", out _, out _, out _, out float[] upsideDown, out _);
                Assert.Equal(2f * Degree, normal.Average(), 5);
                Assert.Equal(-3f * Degree, upsideDown.Average(), 5);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Settings, a bucket, its calibration offset: the stored offset (radians) is shown in degrees,
        // so Next without an edit keeps it (it was shown as radians and stored again, about 57 times smaller).
        [Fact]
        public void TheBucketCalibrationOffsetIsKeptWhenSavedUnchanged()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                SaveBucket(window.ex, "Ditch 2000", "0.5", "1.2", "2.0");
                window.ex.WriteBuBucketCalibrationOffsetLength("Ditch 2000", (2.5f * Degree).ToString());
                var screen = new TorlaLin.Forms.Settings.BucketSettings.EnterBucket.BucketCalibrationOffsetForm(window, "Ditch 2000", 0, 0) { Visible = true };
                Press(screen, "NextButton");

                Assert.Equal(2.5f * Degree, new ExcavatorSettingsIO().ReadBuBucketCalibrationOffsetLength("Ditch 2000"), 4);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Settings, the pitch & roll sensor, Calibrated, Edit: the calibration form hands the sensor on
        // to the compass and pitch/roll calibration and closes itself; that one opens (the closed form
        // was shown, which threw).
        [Fact]
        public void CalibratingThePitchAndRollSensorFromItsScreenOpensItsCalibration()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.PitchRollSensor);
                var screen = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(window, enumTypeOfSensor.PitchRollSensor) { Visible = true };
                ((TwoColumnListBox)Field(screen, "SensorSettingsListBox")).SelectedIndex = 1;
                Press(screen, "EditButton");
                Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is TorlaLin.Forms.Sensor.NewSensorWizard.Compass_AndPitchRollWhenNeededCalibrateForm);
            }
            finally
            {
                CloseAll(window);
            }
        }

        [Fact]
        public void AnEmptyOffsetIsNotSavedAndASensorNewToTheMachineStaysUncalibrated()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BucketSensor);
                var screen = new SensorOffsetForm(window, enumTypeOfSensor.BoomSensor, SensorOffset.BoomOffset, null);
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                Press(screen, "NextButton");

                var nextStart = new ExcavatorSettingsIO();
                Assert.False(screen.IsDisposed);
                Assert.False(nextStart.ReadStandardAngleSensorCalibrated("Cat 320", nextStart.BoomSensorString));
                Assert.False(nextStart.ReadStandardAngleSensorCalibrated("Cat 320", nextStart.BucketSensorString));
                Assert.Contains(nextStart.BucketSensorString, nextStart.GetAllSensorNamesSystem());
            }
            finally
            {
                CloseAll(window);
            }
        }

        /// <summary>
        /// An offset for all machines typed as a lone minus, which is no number: Next leaves the screen
        /// open, as it does for an empty entry.
        /// </summary>
        [Fact]
        public void AnOffsetForAllMachinesThatIsNoNumberLeavesTheScreenOpen()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                var screen = new TorlaLin.Forms.Sensor.EnterSensor.AdjustSensorOffsetOnAllMachinesForm(window, enumTypeOfSensor.BoomSensor) { Visible = true };
                Press(Field(screen, "calculator"), "MinusButton");
                Press(screen, "NextButton");

                Assert.False(screen.IsDisposed);
                Assert.True(screen.Visible);
            }
            finally
            {
                CloseAll(window);
            }
        }

        /// <summary>
        /// The last step of the rotation sensor's calibration after a known turn the sensor measured as
        /// no turn at all: Save with the degrees turned typed in tells that the number is not valid and
        /// stores no sensor with an endless scale factor.
        /// </summary>
        [Fact]
        public void ARotationSensorThatMeasuredNoTurnIsNotStoredWithAnEndlessScale()
        {
            MainMenuForm window = MakeMainWindow("");
            var sensor = new USDigitalAbsoluteEncoderClass(window, RotationSensorClass.RotationSensorBrandEnum.USDigital, "Cutter head");
            try
            {
                var screen = new TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors.PunchInNumberOfDegreesRotatedRotationSensorForm(
                    window, TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors.RotateKnownNumberOfDegreesForm.WindowComeFromEnum.EnterSensor, sensor, 0);
                ((ZalriVia.GraphicClasses.Calculator)Field(screen, "calculator")).Text = "90";
                Press(screen, "SaveButton");

                RotationSensorClass[] stored = new ExcavatorSettingsIO().GetAllRotationSensors(window, "Cat 320");
                foreach (RotationSensorClass read in stored)
                    read.Dispose();
                Assert.DoesNotContain(stored, read => double.IsInfinity(read.AngleScaleFactor) || double.IsNaN(read.AngleScaleFactor));
                Assert.Single(Application.OpenForms.OfType<TorlaLin.Forms.Digging.Projects.GeneralErrorForm>());
            }
            finally
            {
                sensor.Dispose();
                CloseAll(window);
            }
        }

        /// <summary>
        /// A machine with two rotation sensors: Save with a new turn mode for the second one stores it
        /// in place of itself, and the first one stays stored.
        /// </summary>
        [Fact]
        public void ANewTurnModeForTheSecondRotationSensorKeepsTheFirst()
        {
            MainMenuForm window = MakeMainWindow("");
            var sensors = new[] { "A", "B" }.Select(serial => new USDigitalAbsoluteEncoderClass(window, RotationSensorClass.RotationSensorBrandEnum.USDigital, "Cutter head") { SerialNumber = serial }).ToArray();
            try
            {
                foreach (var sensor in sensors)
                    window.ex.AddNewRotationSensor(sensor, window, "Cat 320");
                var screen = new TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors.TurnModeRotationSensorForm(
                    window, TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors.TurnModeRotationSensorForm.WindowComeFromEnum.EnterSensor, sensors[1]);
                ((OneColumnListBox)Field(screen, "listBox")).SelectedIndex = 1;
                Press(screen, "SaveButton");

                RotationSensorClass[] stored = new ExcavatorSettingsIO().GetAllRotationSensors(window, "Cat 320");
                foreach (RotationSensorClass read in stored)
                    read.Dispose();
                Assert.Equal(new[] { "A", "B" }, stored.Select(read => read.SerialNumber).OrderBy(serial => serial));
            }
            finally
            {
                foreach (var sensor in sensors)
                    sensor.Dispose();
                CloseAll(window);
            }
        }

        [Fact]
        public void ASensorDeletedOnlyAfterYesLeavesTheOthersInstalled()
        {
            MainMenuForm window = MakeMainWindow("/tmp/ttySensorNone");
            try
            {
                foreach (var sensor in new[] { enumTypeOfSensor.BoomSensor, enumTypeOfSensor.ArmSensor, enumTypeOfSensor.BucketSensor })
                    window.StoreUncalibratedSensorToHardDisk(sensor);
                window.serialPortSupervisor.DefineSensorChain(false, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);
                Assert.Equal(enumTypeOfSensor.ArmSensor, window.serialPortSupervisor.SensorFourIs);

                Press(new DeleteSensorYesNoForm(window, window.ex.ArmSensorString), "NoButton");
                Assert.Contains(window.ex.ArmSensorString, new ExcavatorSettingsIO().GetAllSensorNamesSystem());

                Press(new DeleteSensorYesNoForm(window, window.ex.ArmSensorString), "YesButton");
                string[] installed = new ExcavatorSettingsIO().GetAllSensorNamesSystem();
                Assert.DoesNotContain(window.ex.ArmSensorString, installed);
                Assert.Contains(window.ex.BoomSensorString, installed);
                Assert.Contains(window.ex.BucketSensorString, installed);
                Assert.Equal(enumTypeOfSensor.NOT_INSTALLED_SO_EXIT, window.serialPortSupervisor.SensorFourIs);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Settings, sensors, on a machine with the arm sensor and the arm laser sensor: the sensor list,
        // read again by each screen that shows it, holds no empty slot (the arm name the first read
        // blanked was counted again on the next read, and left a null the screens dereference).
        [Fact]
        public void TheSensorListOfAnArmWithItsLaserReadAgainHoldsNoEmptySlot()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.ArmSensor);
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.ArmLaserSensor);
                string[] first = window.ex.GetAllSensorNamesSystem();

                Assert.Contains(window.ex.ArmLaserSensorString, first);
                Assert.Equal(first, window.ex.GetAllSensorNamesSystem());
            }
            finally
            {
                CloseAll(window);
            }
        }

        // The channel the sensor list and the advanced settings show: the one all sensors of the radio
        // chain were last set to; sensors on different channels are a mismatch.
        [Theory]
        [InlineData(5, ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16)]
        [InlineData(7, ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)]
        public void TheRadioChannelOfTheSensorsIsKept(int bucketChannel, ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber shown)
        {
            var ex = new ExcavatorSettingsIO();
            Assert.True(ex.Store_RF_States(1, true, 5, false, -1));
            Assert.True(ex.Store_RF_States(4, true, 5, false, -1));
            Assert.True(ex.Store_RF_States(5, true, bucketChannel, false, -1));

            var nextStart = new ExcavatorSettingsIO();
            Assert.Equal(shown, nextStart.ReadCurrentRFchannel(enumTypeOfSensor.BoomSensor, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT,
                enumTypeOfSensor.NOT_INSTALLED_SO_EXIT, enumTypeOfSensor.ArmSensor, enumTypeOfSensor.BucketSensor, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT));
        }

        // The wired chain's sensors are found, not added by the new-sensor wizard (which waits for the
        // radio coordinator's answer): the sensor list offers New only with the radio.
        [Theory]
        [InlineData("/tmp/ttySensorNone", false)]
        [InlineData("", true)]
        public void TheSensorListOffersTheNewSensorWizardOnlyForTheRadio(string wiredSensorPort, bool offered)
        {
            MainMenuForm window = MakeMainWindow(wiredSensorPort);
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                var list = new SensorSettingsForm(window) { Visible = true };
                Assert.Equal(offered, ((Control)Field(list, "NewSensorButton")).Visible);
            }
            finally
            {
                CloseAll(window);
            }
        }
            // The wired chain's own advanced settings, its angle algorithm and sensitivity, follow the
        // radio chain's rows; Edit on the first opens the algorithm's screen.
        [Theory]
        [InlineData("/tmp/ttySensorNone", 8)]
        [InlineData("", 6)]
        public void TheAdvancedSensorSettingsOfferTheWiredChainsAngleAlgorithm(string wiredSensorPort, int rows)
        {
            MainMenuForm window = MakeMainWindow(wiredSensorPort);
            try
            {
                var advanced = new ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings.AdvancedSensorSettingsForm(window, 0) { Visible = true };
                var list = (TwoColumnListBox)Field(advanced, "AdvSensorSettingsListBox");
                Assert.Equal(rows, list.NumberOfItems);
                if (rows == 8)
                {
                    Assert.Equal(window.allTextStrings.SensorMode, list.ItemName(6));
                    list.SelectedIndex = 6;
                    Press(advanced, "SelectButton");
                    Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is ZalriVia.Forms.Sensor.AdvancedSettings.UseLegacyAngleAlgorithmForm);
                }
            }
            finally
            {
                CloseAll(window);
            }
        }
        // The built-in pitch/roll sensor's averaging set back to the factory count is the count its
        // accelerometer averages over at once, as after Plus and Minus (it kept the count it had).
        [Fact]
        public void TheFactoryAveragingOfTheBuiltInSensorAppliesAtOnce()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var accelerometer = new ZalriVia.GNSS.GNSSAccelerometer(window);
                window.GnssController = (ZalriVia.GNSS.GNSSController)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ZalriVia.GNSS.GNSSController));
                window.GnssController.gnssAccelerometer = accelerometer;
                var screen = new ZalriVia.MainMenu.Settings.SensorSettings.AveragingInternalPRCalibrationForm(window, 0) { Visible = true };
                Press(screen, "PlussButton");
                Press(screen, "FactorySettingsButton");

                Assert.Equal(FileInputOutputConstants.iNumberOfTimesToAverageInitialValue, (int)Field(Field(accelerometer, "accX"), "iNumberOfElements"));
            }
            finally
            {
                window.GnssController = null;
                CloseAll(window);
            }
        }
            // The new-sensor wizard's serial number (radio sensors): at least 7 characters and not the
        // serial of an installed sensor, or it tells so; a right one is asked to be confirmed.
        [Theory]
        [InlineData("123456", false)]
        [InlineData("1234567", false)]
        [InlineData("7654321", true)]
        public void TheNewSensorWizardTakesOnlyALongEnoughSerialNotInUse(string serial, bool confirmationAsked)
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                window.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);
                window.ex.StoreSensorSerialNumber(window.ex.BoomSensorString, window.ConvertDecimalSerialNumberToHex("1234567"));
                var store = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_TemporaryStore
                {
                    SensorName = window.ex.ArmLaserSensorString, SensorType = enumTypeOfSensor.ArmLaserSensor
                };
                var step = new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_SensorSerialNumber(window, store) { Visible = true };
                object keyboard = Field(step, "keyboard");
                string[] digits = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
                foreach (char key in serial)
                    Press(keyboard, digits[key - '0'] + "Button");
                Press(step, "NextButton");

                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                Assert.Equal(confirmationAsked, open.Any(form => form is TorlaLin.Forms.Sensor.NewSensorWizard.SensorSerialCorrectYesNoForm));
                Assert.Equal(!confirmationAsked, open.Any(form => form is TorlaLin.Forms.TellThingsHaveBeenChosenForm));
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Back on the new sensor wizard's calibration, opened by Recalibrate, goes back to that step with the wizard's
        // store (it went to the sensor list).
        [Fact]
        public void BackOnTheNewSensorWizardsCalibrationGoesBackToTheRecalibrateStep()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var store = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_TemporaryStore
                {
                    SensorName = window.ex.BoomSensorString, SensorType = enumTypeOfSensor.BoomSensor
                };
                Press(new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step3_CalibrationValueExistsForm(window, store) { Visible = true }, "ReCalibrateButton");
                Press(Application.OpenForms.OfType<TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm>().Single(), "BackButton");

                var step = Application.OpenForms.OfType<TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step3_CalibrationValueExistsForm>().Single();
                Assert.Same(store, Field(step, "newSensorWizard_TemporaryStore"));
            }
            finally
            {
                CloseAll(window);
            }
        }

        // Set date and time: the clock is the Windows host's (stubs/kernel32's SetLocalTime, which the test build
        // puts beside the program); month 13 is named, a valid date is taken and recorded.
        [Fact]
        public void TheDateAndTimeScreenNamesMonth13AndTakesAValidDate()
        {
            MainMenuForm window = MakeMainWindow("");
            try
            {
                var screen = new TorlaLin.Forms.Settings.SystemTimeForm(window, TorlaLin.Forms.Settings.SystemTimeForm.ComeFrom.RegionalSet) { Visible = true, sText_Month = "13" };
                Press(screen, "SaveButton");
                Assert.Equal(window.allTextStrings.ProgramSettings_Month + " " + window.allTextStrings.Navigation_NotAValidFirstPart,
                    Field(Application.OpenForms.OfType<TorlaLin.Forms.TellThingsHaveBeenChosenForm>().Single(), "sFirstLine"));
                screen.sText_Month = "12";
                Press(screen, "SaveButton");
                Assert.True(new ExcavatorSettingsIO().ReadDateTimeSet());
                Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is TorlaLin.Forms.Settings.RegionalSettingsForm);
            }
            finally
            {
                CloseAll(window);
            }
        }

        // The other settings jobs: change and delete from their screens, the bucket bottom, backup and
        // import, and the program update (the screens' own calls, in the order their buttons make them).

        [Fact]
        public void AMachineChangedOnItsScreenKeepsTheNewLengthAndItsNameRowMakesACopy()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveMachine(ex, "Volvo EC220", "5.9", "2.8", GNSSMode.Excavator2D);

            // EnterMachineForm, Boom: the length form saves the typed text.
            Assert.True(ex.WriteBoomLength("Cat 320", "6.1"));
            // EnterMachineForm, Name: the name form copies the machine under the new name and makes it current.
            Assert.True(ex.CopyExcavatorFromCurrentToNew("Cat 325", "Cat 320"));
            Assert.True(ex.StoreCurrentExcavator("Cat 325", GNSSMode.Excavator2D));

            var nextStart = new ExcavatorSettingsIO();
            string[] names = new string[0];
            nextStart.GetAllMachinesNames(ref names);
            Assert.Equal(new[] { "Cat 320", "Volvo EC220", "Cat 325" }, names);
            Assert.Equal("Cat 325", nextStart.GetCurrentExcavatorName);
            Assert.Equal(6.1f, nextStart.ReadBoomLength("Cat 320", true, null), 3);
            Assert.Equal(6.1f, nextStart.ReadBoomLength("Cat 325", true, null), 3);
            Assert.Equal(2.9f, nextStart.ReadArmLength("Cat 325", true), 3);
            Assert.Equal(5.9f, nextStart.ReadBoomLength("Volvo EC220", true, null), 3);
            Assert.False(nextStart.CopyExcavatorFromCurrentToNew("volvo ec220", "Cat 320"));
            Assert.False(nextStart.CopyExcavatorFromCurrentToNew("Cat 326", "Komatsu PC210"));
        }

        [Fact]
        public void ADeletedBucketIsGoneOnTheNextStartAndItsNameFreeAgain()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveBucket(ex, "Ditch 2000", "0.5", "1.2", "2.0");
            SaveBucket(ex, "Digging 900", "0.4", "1.0", "0.9");

            Assert.True(ex.DeleteBucket("Ditch 2000"));

            var nextStart = new ExcavatorSettingsIO();
            string[] buckets = new string[0];
            nextStart.GetAllBucketNames(ref buckets);
            Assert.Equal(new[] { "Digging 900" }, buckets);
            Assert.Equal(0.9f, nextStart.ReadBuWidthLength("Digging 900"), 3);
            Assert.False(nextStart.DoesBucketAlreadyExist("Ditch 2000"));
            Assert.False(nextStart.DeleteBucket("Ditch 2000"));
        }

        [Fact]
        public void TheBucketBottomCalibrationIsKeptForItsBucketOnly()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveBucket(ex, "Ditch 2000", "0.5", "1.2", "2.0");
            SaveBucket(ex, "Digging 900", "0.4", "1.0", "0.9");

            // CalibrateBucketBottomForm's OK: the arm and bucket angles of the moment, then the flag.
            Assert.True(ex.WriteBucketBottomCalibration_ArmAngle("Digging 900", -0.8f));
            Assert.True(ex.WriteBucketBottomCalibration_BucketAngle("Digging 900", 1.9f));
            Assert.True(ex.WriteBoolBucketBottomCalibrated("Digging 900", true));

            var nextStart = new ExcavatorSettingsIO();
            Assert.True(nextStart.ReadBoolBucketBottomCalibrated("Digging 900"));
            Assert.Equal(-0.8f, nextStart.ReadBucketBottomCalibration_ArmAngle("Digging 900"), 4);
            Assert.Equal(1.9f, nextStart.ReadBucketBottomCalibration_BucketAngle("Digging 900"), 4);
            Assert.False(nextStart.ReadBoolBucketBottomCalibrated("Ditch 2000"));
        }

        [Fact]
        public void ABackupOfTwoMachinesIsImportedBackAfterTheyAreDeleted()
        {
            var ex = new ExcavatorSettingsIO();
            SaveMachine(ex, "Cat 320", "5.7", "2.9", GNSSMode.Excavator2D);
            SaveBucket(ex, "Ditch 2000", "0.5", "1.2", "2.0");
            SaveMachine(ex, "Volvo EC220", "5.9", "2.8", GNSSMode.Excavator2D);
            string stick = Path.Combine(dataHome, "stick") + "/";
            Directory.CreateDirectory(stick);
            var menu = MainProgramWindow.Make(ex, false);
            string backup;
            try
            {
                // PrepareSystemBackupForm: the backup to the stick.
                backup = UseFulIOMethods.TakeBackupToFolder(stick, menu, false);
            }
            finally
            {
                menu.Dispose();
            }
            Assert.True(ex.DeleteExcavator("Cat 320"));
            Assert.True(ex.DeleteExcavator("Volvo EC220"));

            // ExcavatorImportForm's Use, for each machine file the search finds in the backup folder: the
            // imported machine becomes current.
            Assert.True(ex.ImportExcavatorFromUSB("Volvo EC220", backup, Path.Combine(backup, "Excavator2.dat")));
            Assert.True(ex.StoreCurrentExcavator("Volvo EC220", GNSSMode.Excavator2D));
            Assert.True(ex.ImportExcavatorFromUSB("Cat 320", backup, Path.Combine(backup, "Excavator1.dat")));
            Assert.True(ex.StoreCurrentExcavator("Cat 320", GNSSMode.Excavator2D));
            Assert.False(ex.ImportExcavatorFromUSB("Komatsu PC210", backup, Path.Combine(backup, "Excavator3.dat")));

            var nextStart = new ExcavatorSettingsIO();
            string[] names = new string[0];
            nextStart.GetAllMachinesNames(ref names);
            Assert.Equal(new[] { "Volvo EC220", "Cat 320" }, names);
            Assert.Equal(5.9f, nextStart.ReadBoomLength("Volvo EC220", true, null), 3);
            string[] buckets = new string[0];
            nextStart.GetAllBucketNames(ref buckets);
            Assert.Equal(new[] { "Ditch 2000" }, buckets);
            Assert.Equal(1.2f, nextStart.ReadBuFrontLength("Ditch 2000"), 3);
        }

        [Fact]
        public void ANewerProgramOnTheStickIsHandedToTheUpdatersFolder()
        {
            string stick = Path.Combine(dataHome, "stick") + "/";
            // Where WixSoftwareUpdate.CheckForUpdate looks for a newer program on the stick.
            string newer = StartupPaths.ZalriViaNormalExePathOnUsb(stick);
            Directory.CreateDirectory(Path.GetDirectoryName(newer));
            File.Copy(typeof(FactAttribute).Assembly.Location, newer);

            string workingFolder = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(Path.Combine(dataHome, "program"));
            Directory.SetCurrentDirectory(Path.Combine(dataHome, "program"));
            try
            {
                var update = new WixSoftwareUpdate { UsbFilePath = Path.GetDirectoryName(newer), IsNewVersionNotAvailableinUsb = false };
                Assert.True(update.SoftwareUpdateAsync(null, System.Threading.CancellationToken.None).Wait(TimeSpan.FromSeconds(30)));
                Assert.True(File.Exists(Path.Combine(BribeNia.PathsNeededForStartup.SoftwareUpdateFolder, "ZalriVia.exe")));
                Assert.True(File.Exists(BribeNia.PathsNeededForStartup.AllFilesCopiedAndReadyForUpdate));
            }
            finally
            {
                Directory.SetCurrentDirectory(workingFolder);
            }
        }
    }
}
