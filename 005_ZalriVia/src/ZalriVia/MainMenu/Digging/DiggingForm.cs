/*
 * Runs the live digging screen. Each NewSensorData event from the serial port supervisor replaces
 * the picture with a new bitmap from DrawImageClass. A Windows Forms timer pulses the RTS line of
 * a COM port to drive a beeper from the height alarm, laser hits or bucket height. Setup reads the
 * saved settings once, picks bucket or laser referencing, and builds DrawImageClass before the
 * buttons, because button visibility reads its state. Referencing and changing-point steps hide
 * the menu, show OK/Cancel and record the pending action so OKButton_Pressed can move it on. The
 * shared bDraw and bFinishedDrawing flags pause redraws and let other code wait out a redraw
 * before swapping the image or closing.
 */
using TorlaLin.Forms.Verification;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Digging 
{
    #region Digging Form
    /// <summary>
    /// Displays bucket relative to ramp face
    /// </summary>
    internal class DiggingForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Constants and fields

        /// <summary>
        /// Its Tick runs the sound logic. It starts at 10 ms, and MakeSound replaces the interval
        /// with 50 or 100 ms. Because each "on" tick is followed by an "off" tick, the interval
        /// sets the beep rhythm.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// A toggle that MakeSound flips on every call. While true, the next call raises RTS and
        /// beeps; while false, the next call lowers RTS. Starting true means the first call beeps.
        /// </summary>
        private bool bSoundheightAlarm = true;
        private bool bFinishedDrawing = true;

        /// <summary>
        /// While false, sensor events do not redraw, so a fixed step picture (reference bucket,
        /// change point or laser window) stays on screen. The end of each step and the Cancel
        /// button set it back to true.
        /// </summary>
        private bool bDraw = true;
        internal bool bNanBecauseOfBucketValuesCalled;

        /// <summary>
        /// Filled by Read_OneTouchMenu. When true, the reference button stays visible with the menu
        /// closed. In bucket mode, pressing it sets the reference at once, with no OK/Cancel step.
        /// </summary>
        private bool bOneTouchReferencing;
        /// <summary>
        /// When true, the length reference button stays visible with the menu closed. It also shows
        /// that button in the open states even when ShowDigLengthButton returns false.
        /// </summary>
        private bool bOneTouchLengthReferencing;

        /// <summary>
        /// The port chosen in AddControlsAndCreateObjects by GNSS mode. Only its RTS line is driven
        /// here, as the on/off signal for the beeper. Most RTS writes sit in try/catch, so a port
        /// that failed to open does not stop the sound loop.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// Set once by SetSoundSettings. It picks which bucket height produces beeps in
        /// LetTheSoundsFlyWhenDigging when no alarm, measuring or laser referencing takes priority.
        /// </summary>
        private SoundSetting soundSettingEnum;

        //******Menu Buttons*******
        private TorlaLin.Controls.MenuPictureBoxButton MenuButton;
        /// <summary>
        /// ButtonSettings creates every button field, the menu helpers show and hide them, and
        /// DisposeAndClose unhooks and disposes them. The out-of-memory path in
        /// AddControlsAndCreateObjects also disposes whichever ones already exist.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton MainMenuButton;
        private TorlaLin.Controls.PictureBoxButton CancelsButton;
        private TorlaLin.Controls.PictureBoxButton ReferenceButton;
        private TorlaLin.Controls.PictureBoxButton ReferenceLengthButton;
        private TorlaLin.Controls.PictureBoxButton DiggingSettingsButton;
        private TorlaLin.Controls.PictureBoxButton QuickBucketButton;
        private TorlaLin.Controls.PictureBoxButton PreferencesButton;
        private TorlaLin.Controls.PictureBoxButton LogSystemButton;
        private TorlaLin.Controls.MenuPictureBoxButton MeasureButton;
        private TorlaLin.Controls.MenuPictureBoxButton QuickRefPointBucketButton;
        private TorlaLin.Controls.PictureBoxButton ChangingPointButton;
        private TorlaLin.Controls.PictureBoxButton VerifyButton;
        /// <summary>
        /// Shown only while ReadExtendableArmActive returns true for the current excavator.
        /// MenuButton_OpenButtons and Visible_ButtonsExceptOKCancel check this each time the menu
        /// opens.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton ExtendableArmButton;
        private TorlaLin.Controls.PictureBoxButton OKButton;

        //menu
        private System.Drawing.Bitmap MenuOpenPicture;
        /// <summary>
        /// MenuButton shows MenuOpenPicture when the menu is closed and MenuClosePicture when it is
        /// open. The swap happens only in the Regular colour scheme; the Dark and Darker cases
        /// leave the image as it is.
        /// </summary>
        private System.Drawing.Bitmap MenuClosePicture;

        //system state of program
        private DrawImageClass drawImageClass;
        /// <summary>
        /// The steps of the changing-point workflow. NotActive moves to First when the button is
        /// pressed, First moves to Second on the first OK, and Second returns to NotActive on the
        /// second OK. Cancel returns it to NotActive from any step.
        /// </summary>
        private enum ChangingPointGoing
        {
            ChangingPointFirstSequence,
            ChangingPointSecondSequenxe,
            ChangingPointNotActive
        }

        /// <summary>
        /// Starts as ChangingPointNotActive in AddControlsAndCreateObjects.
        /// ChangingPointButton_Pressed ignores presses while a sequence is running.
        /// </summary>
        private ChangingPointGoing changingPointGoingEnum;

        /// <summary>
        /// Records which action opened the OK/Cancel pair, so OKButton_Pressed knows what to
        /// confirm. Only ReferenceButton_Pressed and ChangingPointButton_Pressed have OK handling;
        /// every other value makes OK do nothing.
        /// </summary>
        private enum enumTypeOfButtonPressed
        {
            MenuButton_Pressed, MainMenuButton_Pressed, ReferenceButton_Pressed,
            ReferenceLengthButton_Pressed, DiggingDisplaySettingsButton_Pressed, SoundSettingsButton_Pressed, DiggingSettingsButton_Pressed, QuickBucketButton_Pressed,
            CancelButton_Pressed, MeasureButton_Pressed, QuickRefPointBucketButton_Pressed, ChangingPointButton_Pressed,
            VerifyButton_Pressed
        }

        /// <summary>
        /// Decided once during setup. It is RefLaser only when laser hardware is included and the
        /// mode's saved setting differs from DiggingReferenceModeBucket; otherwise it is RefBucket.
        /// It is passed to DrawImageClass and picks the reference button image and the Reference
        /// path.
        /// </summary>
        private enumReferenceMode ReferenceMode;

        /// <summary>
        /// Toggled by MeasureButton_Pressed. While true, LetTheSoundsFlyWhenDigging keeps RTS low
        /// unless the height alarm is active.
        /// </summary>
        private bool bMeasureMode;

        private enumTypeOfButtonPressed TypeOfButtonPressed;

        /// <summary>
        /// Read once at setup. It decides which buttons exist and where they sit, whether a
        /// changing point is allowed, and whether laser referencing takes one OK or two.
        /// </summary>
        private Possible_Projects_OneDTwoD selectedDiggingMode;

        /// <summary>
        /// Read once at setup. In single grade, dual grade and bucket-defined modes it decides
        /// whether a real changing-point button is built, and so whether the reference buttons take
        /// slots 4 and 5 or 3 and 4.
        /// </summary>
        private bool bCompassIncluded;

        private static Byte[] DataByteArray = new Byte[256];

        /// <summary>
        /// Holds the press position on MouseDown. MouseUp overwrites it with the drag offset when
        /// the press was long.
        /// </summary>
        Point pMouseDownPoint = new Point();
        /// <summary>
        /// Restarted on every MouseDown. At MouseUp, more than 0.5 time units elapsed counts as a
        /// drag; anything shorter counts as a tap.
        /// </summary>
        TimerClass timerClass;

        /// <summary>
        /// The two OK steps of laser referencing in profile, canal and wall modes. The first OK
        /// captures the laser height, and the second sets the reference point from that height.
        /// </summary>
        enum PartOfLaserReference
        {
            GetLaserBeam,
            SetBucketTip,
        }
        PartOfLaserReference partOfLaserReferenceEnum;
        /// <summary>
        /// True while the quick bucket-tip mode is active. In that mode a tap on the picture
        /// chooses the part of the bucket tip instead of toggling the bucket view size.
        /// </summary>
        private bool bQuickRefBucket;
        /// <summary>
        /// The big-bucket-view setting saved when quick bucket-tip mode starts. It is put back when
        /// the mode ends, but only if it changed.
        /// </summary>
        bool bPrevoisBigBucket;


        #endregion //Constants and fields

        #region Constructors and destructors
        /// <summary>
        /// mainMenuForm must be assigned first, because the colour read and all of setup go through
        /// it. The colour is set before the buttons are built, so MenuButton_CloseButtons during
        /// setup already sees the digging window's scheme. DisposeAndClose sets it back to Regular.
        /// </summary>
        internal DiggingForm(MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;

            //Decide what colour setting to use, will be set to dark only if this form is created as a dark or darker colour
            mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);

            // The designer settings are applied before AddControlsAndCreateObjects adds the
            // buttons and bitmaps on top of them.
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the form in a set order. It reads settings, decides ReferenceMode, creates
        /// DrawImageClass (which needs ReferenceMode), builds the buttons (which read
        /// drawImageClass), closes the menu and shows the first frame. It then prompts for
        /// referencing, opens the beeper port, starts the timer and subscribes to sensor data. On
        /// OutOfMemoryException it disposes what already exists, forces a collection and calls
        /// itself again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                
                // Created before the mouse handlers are attached at the end, so MouseDown always
                // finds a timer to restart.
                timerClass = new TimerClass();

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Both one-touch flags must be read before ButtonSettings and
                // MenuButton_CloseButtons, which decide button visibility from them.
                mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);

                // The laser sequence starts at its first step. A later Reference call resets it
                // again before each new attempt.
                partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;

                changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;

                // Read only here, so a sound setting changed elsewhere takes effect the next time
                // a DiggingForm is created.
                SetSoundSettings();

                // Together with bCompassIncluded below, this fixes the button layout for the life
                // of the form.
                selectedDiggingMode = mainMenuForm.ex.GetDiggingMode;

                bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();

                //reading out which mode that should be used the first time when participating this form
                string sLaserToUse = "";

                // C# evaluates arguments left to right. In each case below, the ReturnPath call
                // writes bLengthMeasurement through its out parameter before the second argument
                // reads that field, so DigSet_ReturnStringValue receives the value that the same
                // call just produced. Every mode passes the same first argument, 2, to its own
                // path method.
                if (mainMenuForm.ex.ReadLaserIncluded())
                {
                    switch (selectedDiggingMode)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            sLaserToUse = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                    }

                    // Only an exact match with DiggingReferenceModeBucket selects bucket
                    // referencing. Any other returned string, including one from a mode missing
                    // from the switch, selects laser referencing.
                    if (sLaserToUse == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceMode = enumReferenceMode.RefBucket;
                    }
                    else
                    {
                        ReferenceMode = enumReferenceMode.RefLaser;
                    }
                }
                else
                {
                    // Without laser hardware, bucket referencing is the only choice, whatever the
                    // saved setting says.
                    ReferenceMode = enumReferenceMode.RefBucket;
                }
                //********

                //create objects
                drawImageClass = new DrawImageClass(new System.Drawing.Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ReferenceMode);

                LabelSettings();

                // Must run after DrawImageClass is created, because it reads bShowDiggingLength
                // and partOfBucketTipToUse to decide whether the length button is shown.
                ButtonSettings();

                // Opens in the collapsed state: MenuButton plus any one-touch buttons, with
                // OK/Cancel hidden.
                MenuButton_CloseButtons();

                // Shows a first frame at once instead of waiting for the first sensor event.
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();

                // In laser mode, an illegal laser position flag from drawImageClass hands control
                // to IllegalLaserPosCalcForm. This form is disabled and hidden but not closed, and
                // the new form receives a reference to it. In bucket mode, and in laser mode
                // without the flag, the user is prompted to reference.
                if (ReferenceMode == enumReferenceMode.RefLaser)
                {
                    if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
                    {
                        base.Enabled = false;
                        Visible = false;
                        IllegalLaserPosCalcForm illegalLaserPosCalcForm = new IllegalLaserPosCalcForm(this, mainMenuForm);
                        illegalLaserPosCalcForm.Visible = true;
                        illegalLaserPosCalcForm.Activate();
                    }
                    else
                    {
                        TellUserToReferenceOnStartup();
                    }
                }
                else
                {
                    TellUserToReferenceOnStartup();
                }

                //This try catch is supposedly too make the form retreve data from serial port when the user reenter this form
                try
                {
                    // Every GNSS mode listed here puts the beeper on COM2; all other modes use
                    // COM1. Any failure in creating or opening the port is swallowed, so the
                    // digging view still opens without sound.
                    switch (mainMenuForm.gpsOrRegularModeEnum)
                    {
                        case TorlaLin.Enums.GNSSMode.Zaltetro:
                        case TorlaLin.Enums.GNSSMode.Excavator3D:
                        case TorlaLin.Enums.GNSSMode.Belrobex:
                        case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                        case TorlaLin.Enums.GNSSMode.WheelLoader:
                        case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                        case TorlaLin.Enums.GNSSMode.DemoDoser:
                        case TorlaLin.Enums.GNSSMode.Doser:
                        case TorlaLin.Enums.GNSSMode.Dredger:
                        case TorlaLin.Enums.GNSSMode.DemoDredger:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                            serialPort = new System.IO.Ports.SerialPort("COM2");
                            break;
                        default:
                            serialPort = new System.IO.Ports.SerialPort("COM1");
                            break;
                    }
                    // RTS starts low, so the beeper is silent until the first MakeSound call
                    // raises it.
                    serialPort.RtsEnable = false;
                    serialPort.Open();
                }
                catch
                {
                }

                // The timer is enabled before its interval is set, so it starts at the default
                // interval and then switches to 10 ms. MakeSound changes it again on its first
                // beep.
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Interval = 10;

                // Redraws are driven by this event. DisposeAndClose removes the handler, and so do
                // several navigation handlers before they wait for the handler to finish.
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

                // The handlers are attached last, after drawImageClass and timerClass exist,
                // because both handlers use them.
                PictureBox_ZalriViaForm.MouseDown += new MouseEventHandler(PictureBox_ZalriViaForm_MouseDown);
                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(PictureBox_ZalriViaForm_MouseUp);
            }
            catch (System.OutOfMemoryException e)
            {
                // Recovery shows two message boxes, the second with the current managed memory
                // total, before releasing anything.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                unchecked
                {
                    System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                }

                //Dispose of components that were created in the try block
                //Below are created the components created in this windows

                //******Menu Buttons*******
                if (MenuButton != null) MenuButton.Dispose();
                // The exception can be thrown partway through setup, so each field is disposed
                // only if it was already created. Anything created after the failing point is
                // still null.
                if (MainMenuButton != null) MainMenuButton.Dispose();
                if (CancelsButton != null) CancelsButton.Dispose();
                if (ReferenceButton != null) ReferenceButton.Dispose();
                if (ReferenceLengthButton != null) ReferenceLengthButton.Dispose();
                if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
                if (QuickBucketButton != null) QuickBucketButton.Dispose();
                if (PreferencesButton != null) PreferencesButton.Dispose();
                if (LogSystemButton != null) LogSystemButton.Dispose();
                if (MeasureButton != null) MeasureButton.Dispose();
                if (QuickRefPointBucketButton != null) QuickRefPointBucketButton.Dispose();
                if (ChangingPointButton != null) ChangingPointButton.Dispose();
                if (VerifyButton != null) VerifyButton.Dispose();
                if (ExtendableArmButton != null) ExtendableArmButton.Dispose();
                if (OKButton != null) OKButton.Dispose();

                //menu
                if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
                if (MenuClosePicture != null) MenuClosePicture.Dispose();

                //system state of program
                if ( drawImageClass != null ) drawImageClass.Dispose();

                // Waiting for pending finalizers after the collection lets bitmaps released above
                // free their memory before setup runs again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();
                //Now restart the method
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Records where the press started and restarts the press timer. MouseUp uses both to tell
        /// a drag from a tap.
        /// </summary>
        void PictureBox_ZalriViaForm_MouseDown(object sender, MouseEventArgs e)
        {
            pMouseDownPoint.X = e.X;
            pMouseDownPoint.Y = e.Y;

            // Only the field timer is restarted here. The local TimerClass instances in other
            // handlers do not affect press timing.
            timerClass.ResetStartTime();
        }

        /// <summary>
        /// The form is disabled while the release is handled and enabled again at the end. A press
        /// longer than 0.5 pans the 2D view by the drag. A shorter tap chooses a bucket-tip part in
        /// quick mode, or otherwise toggles the bucket view when it lands inside the bucket view
        /// area.
        /// </summary>
        void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            Enabled = false;

            // Only press time decides; a long press without movement still goes to MoveTwoD, with
            // a zero offset.
            if (timerClass.TimeElapsed() > 0.5)
            {
                // The field is reused to hold the offset from the press to the release.
                pMouseDownPoint.X = e.X - pMouseDownPoint.X;
                pMouseDownPoint.Y = e.Y - pMouseDownPoint.Y;

                float fFactorX = (Math.Abs(pMouseDownPoint.X) * 100f) / mainMenuForm.ComputerScreenResolution.Width;
                float fFactorY = (Math.Abs(pMouseDownPoint.Y) * 100f) / mainMenuForm.ComputerScreenResolution.Height;

                // The offset is scaled to percent of screen width and height, and the two
                // percentages are averaged. Example on an 800×600 screen: a drag of (200, 0) gives
                // 25 and 0, so the magnitude is 12.5. Atan2 takes X first here, so the angle is
                // measured from the Y axis: Atan2(200, 0) = π/2.
                drawImageClass.MoveTwoD((float)Math.Atan2(pMouseDownPoint.X, pMouseDownPoint.Y), (fFactorY + fFactorX) / 2);
            }
            else if (bQuickRefBucket)
            {
                // Tip positions are in bucket-view screen coordinates, so they can be compared
                // directly with the tap position.
                Point pLeft = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Left);
                Point pMiddle = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Middle);
                Point pRight = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);

                // The current choice is copied before any branch overwrites it, so tapping the
                // part that is already chosen can be detected.
                PartOfBucketTipToUse partOfBucketTipToUseLocal = drawImageClass.updateExcavator.partOfBucketTipToUse;

                // The tap is assigned to Left if it is nearer Left than Middle, else to Right if
                // nearer Right than Middle, else to Middle. Tapping the part already chosen widens
                // the choice to LeftAndRight and forces the length display on. Otherwise that part
                // becomes the choice and the length display goes back to shared setting 23. Each
                // choice is saved for the current excavator.
                if (UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), pLeft) <
                    UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), pMiddle))
                {
                    // Example: with Left chosen, another tap near Left gives LeftAndRight. With
                    // LeftAndRight chosen, a tap near Left gives Left again.
                    if (partOfBucketTipToUseLocal == PartOfBucketTipToUse.Left)
                    {
                        drawImageClass.bShowDiggingLength = true;
                        drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                        mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
                    }
                    else
                    {
                        // The same left-to-right argument order as in setup applies: the out write
                        // happens before bLengthMeasurement is read as the second argument.
                        drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Left;
                        mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left);
                    }
                }
                else if (UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), pRight) <
                    UsefulMathMethods.GetDistanceBetweenPoints(new Point(e.X, e.Y), pMiddle))
                {
                    // The mirror of the Left branch. It is reached only when the tap is not nearer
                    // Left than Middle.
                    if (partOfBucketTipToUseLocal == PartOfBucketTipToUse.Right)
                    {
                        drawImageClass.bShowDiggingLength = true;
                        drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                        mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
                    }
                    else
                    {
                        drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Right;
                        mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Right);
                    }
                }

                else if (partOfBucketTipToUseLocal == PartOfBucketTipToUse.Middle)
                {
                    // Reached when the tap is nearer Middle than either side and Middle is already
                    // chosen. A LeftAndRight choice does not match here, so it falls to the branch
                    // below and becomes Middle.
                    drawImageClass.bShowDiggingLength = true;
                    drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
                }
                else
                {
                    drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                    drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Middle;
                    mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Middle);
                }
            }
            else if (UsefulBoolMethods.InsideRectangle(e.X, e.Y, drawImageClass.OriginalBucketViewSize))
            {
                // Outside quick mode, a tap inside OriginalBucketViewSize flips between the big
                // and small bucket view. bRecalcBucketView then tells drawImageClass to rebuild
                // that view's layout.
                if (drawImageClass.bBigBucketView)
                {
                    drawImageClass.bBigBucketView = false;
                }
                else
                {
                    drawImageClass.bBigBucketView = true;
                }

                drawImageClass.bRecalcBucketView = true;
            }

            // Re-enabled on every path, including taps that match no branch.
            Enabled = true;
        }

        /// <summary>
        /// Compares the saved string with the enum names. A value that matches none of the three
        /// sound modes, or a missing one, gives NoSound.
        /// </summary>
        private void SetSoundSettings ()
        {
            //Sound Settings, apparently dont have to read this more than once, since it does not have to update when reentering form
            string sSoundSetting = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

            //Reading out "Downward soundsignal" and set variable
            if (sSoundSetting == SoundSetting.SoundWhenBelowTarget.ToString())
            {
                soundSettingEnum = SoundSetting.SoundWhenBelowTarget;
            }
            else if (SoundSetting.SoundBothBelowAndOn.ToString() == sSoundSetting)
            {
                soundSettingEnum = SoundSetting.SoundBothBelowAndOn;
            }
            else if (sSoundSetting == SoundSetting.SoundWhenOnTarget.ToString())
            {
                soundSettingEnum = SoundSetting.SoundWhenOnTarget;
            }
            else
            {
                soundSettingEnum = SoundSetting.NoSound;
            }
        }

        /// <summary>
        /// Every tick reevaluates the sound state, so a change in bucket height takes effect within
        /// one interval.
        /// </summary>
        private void windowsFormsTimer_Tick(Object sender, System.EventArgs e)
        {
            LetTheSoundsFlyWhenDigging();
        }

        #region Sound
        /// <summary>
        /// Sound priority runs in this order: height alarm first, then silence while measuring,
        /// then laser-hit beeps in laser reference mode, then the depth-based setting. Every branch
        /// that does not beep drives RTS low so the external beeper stops.
        /// </summary>
        private void LetTheSoundsFlyWhenDigging()
        {
            //Priority one, height alarm
            if (drawImageClass.updateExcavator.bSoundHeightAlarm)
            {
                // Runs even in measuring mode. It pulses at the 100 ms rhythm set for code 0.
                MakeSound(0);
            }
            else if (!bMeasureMode)
            {
                // While a laser reference is in progress, only laser hits beep, at the 50 ms
                // rhythm of code 2. The bucket-height setting is not consulted until the reference
                // ends.
                if (drawImageClass.bLaserReferenceMode)
                {
                    if (drawImageClass.bLaserHitThisTime)
                    {
                        MakeSound(2);
                    }
                    else
                    {
                        //Turn off regardless because of begin in referencing mode
                        try
                        {
                            serialPort.RtsEnable = false;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Maps bucket height to a sound code. SoundBothBelowAndOn uses code 1 (100 ms)
                    // below target and code 3 (50 ms) on target, so the two rhythms can be told
                    // apart. The single-condition settings use code 3 for their one beeping case.
                    switch (soundSettingEnum)
                    {
                        case ZalriVia.SoundSetting.SoundBothBelowAndOn:
                            {
                                if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget)
                                {
                                    MakeSound(1);
                                }
                                else if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget)
                                {
                                    MakeSound(3);//Display a good tone
                                }
                                else if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OverTarget)
                                {
                                    serialPort.RtsEnable = false;
                                }
                                else
                                {
                                    try
                                    {
                                        serialPort.RtsEnable = false;
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            }
                        case ZalriVia.SoundSetting.SoundWhenBelowTarget:
                            {
                                // In this setting the good tone means the bucket is below target.
                                // Any other height, or an undetermined one, lowers RTS.
                                if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget)
                                {
                                    MakeSound(3);//Display a good tone
                                }
                                else
                                {
                                    try
                                    {
                                        serialPort.RtsEnable = false;
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            }
                        case ZalriVia.SoundSetting.SoundWhenOnTarget:
                            {

                                // Only on target beeps. Above and below target are both silent.
                                if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget)
                                {
                                    MakeSound(3);//Display a good tone
                                }
                                else
                                {
                                    try
                                    {
                                        serialPort.RtsEnable = false;
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            }
                        // NoSound still writes RTS low on every tick, so a beep left on from an
                        // earlier state stops.
                        case ZalriVia.SoundSetting.NoSound:
                            serialPort.RtsEnable = false;
                            break;
                    }
                }
            }
            else
            {
                try
                {
                    serialPort.RtsEnable = false;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts at Int32.MaxValue so the first MakeSound call always sets an interval. After
        /// that, the timer interval is rewritten only when the sound code changes, not on every
        /// beep.
        /// </summary>
        int previousInterVall = Int32.MaxValue;

        /// <summary>
        /// Alternates on each call. An "on" call sets the interval for a new code, sounds the
        /// computer beep and raises RTS; the next call lowers RTS. Called once per tick, code 0 or
        /// 1 gives 100 ms on and 100 ms off, and code 2 or 3 gives 50 ms on and 50 ms off. A branch
        /// that lowers RTS directly does not reset the toggle, so the next MakeSound may start with
        /// an "off" call.
        /// </summary>
        private void MakeSound(int iChoseInterVall)
        {
            if (bSoundheightAlarm)
            {
                bSoundheightAlarm = false;

                // Only codes 0 to 3 change the interval. Any other code is still stored as the
                // previous one, but the timer keeps its current rate.
                if (iChoseInterVall != previousInterVall)
                {
                    switch (iChoseInterVall)
                    {
                        case 0:
                            {//downlower alarm
                                windowsFormsTimer.Interval = 100;
                                break;
                            }
                        case 1:
                            {//too downlower alarm

                                windowsFormsTimer.Interval = 100;
                                break;
                            }
                        case 2:
                            {//Laser hit

                                windowsFormsTimer.Interval = 50;
                                break;

                            }
                        case 3:
                            {//On target
                                windowsFormsTimer.Interval = 50;
                                break;
                            }
                    }

                    // Stored only on "on" calls, because "off" calls never reach this block.
                    previousInterVall = iChoseInterVall;
                }

                // Sounds the computer's own beep alongside the RTS line, passing the main form's
                // ComputerType through.
                UseFulIOMethods.InternalComputerMessageBeep(10, mainMenuForm.ComputerType);

                try
                {
                    serialPort.RtsEnable = true;
                }
                catch
                {
                }
            }
            else
            {
                // The "off" half of the pulse. It re-arms the toggle so the next call beeps again.
                bSoundheightAlarm = true;
                try
                {
                    serialPort.RtsEnable = false;
                }
                catch
                {
                }
            }
        }
        #endregion //Sound

        /// <summary>
        /// This window is opened directly after program start, and the user should be prompted to do a referencing
        /// </summary>
        private void TellUserToReferenceOnStartup()
        {
            // Prompts only when digging settings exist but no reference point is set yet.
            // Otherwise the form opens straight into normal digging.
            if ((drawImageClass.DiggingSettingsSet && !drawImageClass.ReferencePointSet))
            {
                // In bucket mode the live redraw stops so the bucket reference picture stays up.
                // In laser mode drawing continues, so laser hits keep showing while the user waits
                // for the beam.
                if (ReferenceMode == enumReferenceMode.RefBucket)
                {
                    bDraw = false;
                }
                // Set before Reference so that the OK press which follows confirms a reference.
                TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                Reference();
            }
        }

        /// <summary>
        /// Eliminates certain variables when the window closes (i.e. the buttons), and calls the base DisposeAndClose().
        /// </summary>
        public override void DisposeAndClose()
        {
            // The colour goes back to Regular so the next form does not inherit the digging
            // window's dark scheme. The timer is then stopped so no further ticks touch the port
            // while it closes.
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            //Turn of timer which sends laser signal
            windowsFormsTimer.Enabled = false;

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            //wait for windows to upates belong this method, Cancel or OK
            do { } while (!bFinishedDrawing);

            // The preceding loop has already waited for any redraw to finish, so nothing is using
            // the port or drawImageClass during the teardown below. RTS is lowered before the port
            // closes, so the beeper line is left low.
            try
            {
                serialPort.RtsEnable = false;
                serialPort.Close();
            }
            catch
            {
            }

            //Frigör alla processorer som lagrats under perioden som detta fönster används
            if (serialPort != null) serialPort.Dispose();

            // The timer is disposed only after it has been stopped and its Tick handler removed
            // above.
            if (windowsFormsTimer != null) windowsFormsTimer.Dispose();

            //******Menu Buttons*******
            if (MenuButton != null) MenuButton.Dispose();
            if (MainMenuButton != null) MainMenuButton.Dispose();
            if (CancelsButton != null) CancelsButton.Dispose();
            if (ReferenceButton != null) ReferenceButton.Dispose();
            if (ReferenceLengthButton != null) ReferenceLengthButton.Dispose();
            if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
            if (QuickBucketButton != null) QuickBucketButton.Dispose();
            if (PreferencesButton != null) PreferencesButton.Dispose();
            if (LogSystemButton != null) LogSystemButton.Dispose();
            if (MeasureButton != null) MeasureButton.Dispose();
            if (QuickRefPointBucketButton != null) QuickRefPointBucketButton.Dispose();
            if (ChangingPointButton != null) ChangingPointButton.Dispose();
            if (VerifyButton != null) VerifyButton.Dispose();
            if (OKButton != null) OKButton.Dispose();

            //menu
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();

            //system state of program
            if (drawImageClass != null) drawImageClass.Dispose(); //Frigör minne

            // Removing a handler that is not attached has no effect in C#. Repeated removals
            // below, and a removal already done by a navigation handler, are therefore harmless.
            if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

            if (mainMenuForm != null)
            {
                // Unhooking from the supervisor stops new sensor events from reaching this form
                // once it is disposed.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            //******Menu Buttons*******
            if (MenuButton != null) MenuButton.Pressed -= new EventHandler(MenuButton_Pressed);
            if (MeasureButton != null) MeasureButton.Pressed -= new EventHandler(MeasureButton_Pressed);
            if (QuickRefPointBucketButton != null) QuickRefPointBucketButton.Pressed -= new EventHandler(QuickRefPointBucketButton_Pressed);
            if (ChangingPointButton != null) ChangingPointButton.Pressed -= new EventHandler(ChangingPointButton_Pressed);
            if (ReferenceButton != null) ReferenceButton.Pressed -= new EventHandler(ReferenceButton_Pressed);

            if (ChangingPointButton != null) ChangingPointButton.Pressed -= new EventHandler(ChangingPointButton_Pressed);
            if (ReferenceButton != null) ReferenceButton.Pressed -= new EventHandler(ReferenceButton_Pressed);
            if (ChangingPointButton != null) ChangingPointButton.Pressed -= new EventHandler(ChangingPointButton_Pressed);
            if (ReferenceButton != null) ReferenceButton.Pressed -= new EventHandler(ReferenceButton_Pressed);
            if (ChangingPointButton != null) ChangingPointButton.Pressed -= new EventHandler(ChangingPointButton_Pressed);
            if (ReferenceButton != null) ReferenceButton.Pressed -= new EventHandler(ReferenceButton_Pressed);
            if (ChangingPointButton != null) ChangingPointButton.Pressed -= new EventHandler(ChangingPointButton_Pressed);
            if (ReferenceButton != null) ReferenceButton.Pressed -= new EventHandler(ReferenceButton_Pressed);
            if (ReferenceLengthButton != null) ReferenceLengthButton.Pressed -= new EventHandler(ReferenceLengthButton_Pressed);
            if (MainMenuButton != null) MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
            if (CancelsButton != null) CancelsButton.Pressed -= new EventHandler(CancelButton_Pressed);
            if (PreferencesButton != null) PreferencesButton.Pressed -= new EventHandler(DiggingDisplaySettingsButton_Pressed);
            if (LogSystemButton != null) LogSystemButton.Pressed -= new EventHandler(DiggingDisplaySettingsButton_Pressed);

            if (DiggingSettingsButton != null) DiggingSettingsButton.Pressed -= new EventHandler(DiggingSettingsButton_Pressed);
            if (VerifyButton != null) VerifyButton.Pressed -= new EventHandler(VerifyButton_Pressed);
            if (QuickBucketButton != null) QuickBucketButton.Pressed -= new EventHandler(QuickBucketButton_Pressed);
            if (OKButton != null) OKButton.Pressed -= new EventHandler(OKButton_Pressed);

            // The disposals repeat the round above. Each control and bitmap is already released by
            // then.
            if (MenuButton != null) MenuButton.Dispose();
            if (MainMenuButton != null) MainMenuButton.Dispose();
            if (CancelsButton != null) CancelsButton.Dispose();
            if (ReferenceButton != null) ReferenceButton.Dispose();
            if (ReferenceLengthButton != null) ReferenceLengthButton.Dispose();
            if (DiggingSettingsButton != null) DiggingSettingsButton.Dispose();
            if (QuickBucketButton != null) QuickBucketButton.Dispose();
            if (PreferencesButton != null) PreferencesButton.Dispose();
            if (LogSystemButton != null) LogSystemButton.Dispose();
            if (MeasureButton != null) MeasureButton.Dispose();
            if (QuickRefPointBucketButton != null) QuickRefPointBucketButton.Dispose();
            if (ChangingPointButton != null) ChangingPointButton.Dispose();
            if (VerifyButton != null) VerifyButton.Dispose();
            if (OKButton != null) OKButton.Dispose();

            //menu
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();

            //system state of program
            if (drawImageClass != null) drawImageClass.Dispose();


            // The form itself is closed and disposed last, after all of its own resources are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion //Constructors and destructors

        #region Event Functions

        /// <summary>
        /// Clears bNewSensorData_ActionsFinished for the whole handler, so navigation handlers can
        /// wait for it. A new frame is drawn only when drawing is allowed and no other redraw is
        /// running. If drawImageClass reports a semi-automatic laser reference, the reference is
        /// completed as if OK were pressed.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(Object sender, System.EventArgs e)
        {
            mainMenuForm.bNewSensorData_ActionsFinished = false;

            // bFinishedDrawing is set false before any work starts, so a second event arriving
            // meanwhile skips its redraw instead of overlapping this one.
            if (bDraw && bFinishedDrawing)
            {
                bFinishedDrawing = false;

                PictureBox_ZalriViaForm.Image = (System.Drawing.Bitmap)drawImageClass.ReturnScreenBitmap();

                // The flag and the laser hit record are cleared after the reference completes, so
                // the same hits cannot trigger it again on the next event.
                if (drawImageClass.bSemiAutomaticLaserReferenced)
                {
                    ToDoWhenLaserVerified();
                    drawImageClass.bSemiAutomaticLaserReferenced = false;
                    drawImageClass.fLaserHits.Reset();
                }

                // Refresh paints at once, before bFinishedDrawing is released, so waiting code
                // sees a frame that is already on screen.
                PictureBox_ZalriViaForm.Refresh();
                bFinishedDrawing = true;
            }

            // Set true even when the redraw was skipped, so waiting code never stalls on a frame
            // that was never drawn.
            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }
        #endregion //Event Functions

        #region Designing things
        private void LabelSettings()
        {
        }

        /// <summary>
        /// Builds every button and attaches its handler. The digging mode and the compass decide
        /// which buttons are real and which bottom-right slots the reference and length buttons
        /// take. The length button's visibility then follows the length display state or the
        /// one-touch flag.
        /// </summary>
        private void ButtonSettings()
        {
            // Loaded once and swapped onto MenuButton by the open and close helpers.
            MenuOpenPicture = CalriLio.PNGImageNamed.MenuOpenArrow();
            MenuClosePicture = CalriLio.PNGImageNamed.MenuCloseArrow();

            //*******Pushbuttons******
            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture, mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += new System.EventHandler(MenuButton_Pressed);

            MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), CalriLio.PNGImageNamed.MeasuringTape(), mainMenuForm.allTextStrings.Digging_Measure);
            MeasureButton.Pressed += new System.EventHandler(MeasureButton_Pressed);

            // The image is the bucket-width picture drawn into a 128×128 area with a 5 border.
            QuickRefPointBucketButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2), mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm), new Rectangle(0, 0, 128, 128), 5), mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
            QuickRefPointBucketButton.Pressed += new System.EventHandler(QuickRefPointBucketButton_Pressed);

            // Plane digging, and grade or bucket-defined modes with a compass, put the changing
            // point in slot 3, reference in slot 4 and length in slot 5. The other modes put
            // reference in slot 3 and length in slot 4, and get a bare PictureBoxButton. The
            // show/hide helpers set ChangingPointButton.Visible with no null check, so that bare
            // button keeps them working.
            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    // Plane digging always gets a working changing-point button, whatever the
                    // compass setting.
                    ChangingPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), CalriLio.PNGImageNamed.ChangePointButtonPicture(), mainMenuForm.allTextStrings.Digging_ChangingPoint);
                    ChangingPointButton.Pressed += new System.EventHandler(ChangingPointButton_Pressed);

                    ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);

                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefBucket:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                        case enumReferenceMode.RefLaser:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                    }

                    ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:

                    // With a compass, these modes get the same layout as plane digging.
                    if (bCompassIncluded)
                    {

                        ChangingPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), CalriLio.PNGImageNamed.ChangePointButtonPicture(), mainMenuForm.allTextStrings.Digging_ChangingPoint);
                        ChangingPointButton.Pressed += new System.EventHandler(ChangingPointButton_Pressed);

                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefBucket:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                            case enumReferenceMode.RefLaser:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                        }

                        ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
                        ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);
                    }
                    else
                    {
                        //If compass is off no ChangingPointButton will exist, this is a bit scary since its not possible to switch off compass...
                        ChangingPointButton = new TorlaLin.Controls.PictureBoxButton();

                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefBucket:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                            case enumReferenceMode.RefLaser:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                        }
                        ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);

                        //If no compass active the reference length button will appear in the third spot (for less calculations)
                        ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    //If no compass active the reference length button will appear in the third spot (for less calculations)
                    ChangingPointButton = new TorlaLin.Controls.PictureBoxButton();

                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefBucket:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.RefBucketButton_128x128(), mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                        case enumReferenceMode.RefLaser:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ZalriVia.Presentation.Components.ImageFileRetriever.RefLaserButton_111x111(), mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                    }

                    ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ZalriVia.Presentation.Components.ImageFileRetriever.RefLengthButton_128x128(), mainMenuForm.allTextStrings.Digging_ReferenceLength);
                    ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);

                    break;
            }

            //Only visible if length measurement is activated
            if (UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse) || bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = mainMenuForm.graphicParameters.MenuButtonVisible;
            }
            else ReferenceLengthButton.Visible = false;

            // Attached once, after the switch, so every mode's length button gets exactly one
            // handler.
            ReferenceLengthButton.Pressed += new System.EventHandler(ReferenceLengthButton_Pressed);

            //*********

            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // The back button returns to the main menu through MainMenuButton_Pressed.
            MainMenuButton.Pressed += new System.EventHandler(MainMenuButton_Pressed);

            CancelsButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelsButton.Pressed += new System.EventHandler(CancelButton_Pressed);

            PreferencesButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), CalriLio.PNGImageNamed.preferences(), mainMenuForm.allTextStrings.Navigation_Settings);
            // The preferences button opens PreferenceForm through
            // DiggingDisplaySettingsButton_Pressed.
            PreferencesButton.Pressed += new System.EventHandler(DiggingDisplaySettingsButton_Pressed);

            // The log button is hidden unless ShowLogButtonInDiggingWindow is set when the menu
            // opens.
            LogSystemButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, true);
            LogSystemButton.Pressed += new System.EventHandler(LogSystemButton_Pressed);

            DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.worker_128x128(), mainMenuForm.allTextStrings.Digging_ChooseWork);
            DiggingSettingsButton.Pressed += new System.EventHandler(DiggingSettingsButton_Pressed);

            VerifyButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Verify_128x128(), mainMenuForm.allTextStrings.Digging_TroubleShoot);
            VerifyButton.Pressed += new System.EventHandler(VerifyButton_Pressed);

            // The button shows the current bucket seen from above, scaled to 128×128, with text
            // from GetBucketText.
            QuickBucketButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3), UsefulBitmapMethods.GetBitmaipInSize(UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm), new System.Drawing.Size(128, 128)), UsefulStringMethods.GetBucketText(mainMenuForm));
            QuickBucketButton.Pressed += new System.EventHandler(QuickBucketButton_Pressed);

            // The arm illustration has the background colour removed and is then scaled to
            // 128×128.
            ExtendableArmButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), UsefulBitmapMethods.GetBitmaipInSize(UsefulBitmapMethods.MakeColorGoAway(CalriLio.PNGImageNamed.ArmLength_Illustration_252x270(), ColorDP.BackGroundColorSomePictures), new System.Drawing.Size(128, 128)), mainMenuForm.allTextStrings.Machine_Arm);
            ExtendableArmButton.Pressed += new System.EventHandler(ExtendableArmButton_Pressed);

            // Hidden until a referencing or changing-point step calls OKCancelVisible.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new System.EventHandler(OKButton_Pressed);
        }

        #endregion //Designing things

        #region Button functionality

        /// <summary>
        /// Opens the arm form and then closes this one. Unlike the settings handlers, it does not
        /// wait for a sensor redraw to finish; DisposeAndClose's own loop does that.
        /// </summary>
        private void ExtendableArmButton_Pressed(Object sender, System.EventArgs e)
        {
            CurrentExtendableArmForm currentExtendableArmForm = new CurrentExtendableArmForm(mainMenuForm, true);
            currentExtendableArmForm.Visible = true;
            currentExtendableArmForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Opens the log naming form for a system-state log, then closes this form.
        /// </summary>
        private void LogSystemButton_Pressed(Object sender, System.EventArgs e)
        {
            ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation.LogNameForm logNameForm = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation.LogNameForm(mainMenuForm, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation.LogNameForm.WhatToLog.SystemState);
            logNameForm.Visible = true;
            logNameForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Opens the quick bucket change form, then closes this form. A new DiggingForm rereads the
        /// bucket state.
        /// </summary>
        private void QuickBucketButton_Pressed(Object sender, System.EventArgs e)
        {
            QuickChangeBucketForm quickChangeBucketForm = new QuickChangeBucketForm(mainMenuForm);
            quickChangeBucketForm.Visible = true;
            quickChangeBucketForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// DiggingSettingsButton is visible only while the menu is open, so its visibility tells
        /// which way to toggle.
        /// </summary>
        private void MenuButton_Pressed(Object sender, System.EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.MenuButton_Pressed;

            // Opening reapplies every visibility rule, and closing hides all but the collapsed
            // set, so the two calls fully undo each other.
            if (!DiggingSettingsButton.Visible)
            {
                MenuButton_OpenButtons();
            }
            else
            {
                MenuButton_CloseButtons();
            }
        }

        /// <summary>
        /// In laser mode with an illegal position flag, control goes to IllegalLaserPosCalcForm, as
        /// at startup. Otherwise laser mode starts the OK/Cancel reference. In bucket mode,
        /// one-touch referencing sets the reference at once; without it, the OK/Cancel step starts.
        /// </summary>
        private void ReferenceButton_Pressed(Object sender, System.EventArgs e)
        {
            if (ReferenceMode == enumReferenceMode.RefLaser)
            {
                // This form is hidden and disabled but stays subscribed to sensor data while the
                // other form is shown.
                if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
                {
                    base.Enabled = false;
                    Visible = false;
                    IllegalLaserPosCalcForm illegalLaserPosCalcForm = new IllegalLaserPosCalcForm(this, mainMenuForm);
                    illegalLaserPosCalcForm.Visible = true;
                    illegalLaserPosCalcForm.Activate();
                }
                else
                {

                    TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                    Reference();
                }
            }
            else
            {
                // One-touch skips the reference picture and the OK press, and sets the bucket
                // reference at the current position.
                if (bOneTouchReferencing)
                {
                    OK_Button_Pressed_RefBucket();
                }
                else
                {
                    TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                    Reference();
                }
            }
        }

        /// <summary>
        /// Sets the length reference at once, with no confirmation step and no change to the menu.
        /// </summary>
        private void ReferenceLengthButton_Pressed(Object sender, System.EventArgs e)
        {
            drawImageClass.updateExcavator.SetLengthReferencePoint();
        }

        /// <summary>
        /// Unsubscribes first so no new redraw can start, opens the sound settings form, waits up
        /// to 10 time units for any redraw in progress to finish, then closes.
        /// DiggingDisplaySettingsButton_Pressed, DiggingSettingsButton_Pressed,
        /// VerifyButton_Pressed and MainMenuButton_Pressed follow the same pattern.
        /// </summary>
        private void SoundSettingsButton_Pressed(Object sender, System.EventArgs e)
        {
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            mainMenuForm.colorToSHow = ColorToShow.Regular;
            DiggingSoundSettingsForm diggingSoundSettingsForm = new DiggingSoundSettingsForm(mainMenuForm, 0);
            diggingSoundSettingsForm.Visible = true;
            diggingSoundSettingsForm.Activate();

            // This local TimerClass hides the field, so the wait does not disturb the mouse press
            // timing.
            TimerClass timerClass = new TimerClass();

            // If the handler has not finished within the limit, the wait gives up and the form
            // closes anyway.
            while (mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timerClass.TimeElapsed() > 10.0)
                {
                    break;
                }
            }

            DisposeAndClose();
        }

        /// <summary>
        /// The colour is reset before the preferences form is built, so it opens in the Regular
        /// scheme.
        /// </summary>
        private void DiggingDisplaySettingsButton_Pressed(Object sender, System.EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            PreferenceForm preferenceForm = new PreferenceForm(mainMenuForm);
            preferenceForm.Visible = true;
            preferenceForm.Activate();

            TimerClass timerClass = new TimerClass();

            while (mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timerClass.TimeElapsed() > 10.0)
                {
                    break;
                }
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Abandons any changing-point or laser reference step, brings back the full menu without
        /// OK/Cancel, and resumes live drawing. Because TypeOfButtonPressed becomes Cancel, a later
        /// OK does nothing. partOfLaserReferenceEnum is left as it is; Reference resets it on the
        /// next attempt.
        /// </summary>
        private void CancelButton_Pressed(Object sender, System.EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.CancelButton_Pressed;

            changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;
            drawImageClass.bLaserReferenceMode = false;
            MenuButton_OpenButtons();
            OKCancelInVisible();
            bDraw = true;
        }

        /// <summary>
        /// Puts the sensors to sleep and shows the sleep form on top. This form stays open and
        /// subscribed.
        /// </summary>
        private void SleepButton_Pressed(Object sender, System.EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.EnterSleepMode();

            SleepModeForm sleepModeForm = new SleepModeForm(mainMenuForm);
            sleepModeForm.Visible = true;
            sleepModeForm.Activate();
        }

        /// <summary>
        /// The settings form is opened for the current digging mode, read fresh through
        /// GetDiggingMode.
        /// </summary>
        private void DiggingSettingsButton_Pressed(Object sender, System.EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode);
            diggingSettingsForm.Visible = true;
            diggingSettingsForm.Activate();

            TimerClass timerClass = new TimerClass();

            while (mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timerClass.TimeElapsed() > 10.0)
                {
                    break;
                }
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Toggles measuring mode. Entering it hides every other button, including OK/Cancel, and
        /// leaves only MeasureButton so the user can leave. Leaving it restores the menu and normal
        /// digging.
        /// </summary>
        private void MeasureButton_Pressed(Object sender, System.EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.MeasureButton_Pressed;

            // Leaving measuring mode does not touch OK/Cancel, which were hidden on entry.
            if (bMeasureMode)
            {
                Visible_ButtonsExceptOKCancel();
                drawImageClass.SetModeToNormalDigging();
                bMeasureMode = false;
            }
            else
            {
                Invisible_ButtonsExceptOKCancel();
                OKCancelInVisible();
                MeasureButton.Visible = true;
                drawImageClass.SetModeToMeasure();
                bMeasureMode = true;
            }
        }

        /// <summary>
        /// Entering quick bucket-tip mode forces the 2D view and the big bucket view, saving the
        /// previous view size, and leaves only this button visible. Pressing it again reopens the
        /// menu and restores the saved size.
        /// </summary>
        private void QuickRefPointBucketButton_Pressed(Object sender, System.EventArgs e)
        {


            if (bQuickRefBucket)
            {
                MenuButton_OpenButtons();

                bQuickRefBucket = false;

                // The size is restored only if it actually changed, which avoids a needless
                // rebuild of the bucket view.
                if (drawImageClass.bBigBucketView != bPrevoisBigBucket)
                {
                    drawImageClass.bBigBucketView = bPrevoisBigBucket;
                    drawImageClass.bRecalcBucketView = true;
                }

            }
            else
            {
                // The 2D view is forced, but it is not restored when the mode ends.
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;

                //Byter vy så att man kan ändra olika typer i bucketview
                bPrevoisBigBucket = drawImageClass.bBigBucketView;
                if (!drawImageClass.bBigBucketView)
                {
                    drawImageClass.bBigBucketView = true;
                    drawImageClass.bRecalcBucketView = true;
                    drawImageClass.bBigBucketView = true;
                }


                MenuButton_CloseButtons();
                QuickRefPointBucketButton.Visible = true;
                MenuButton.Visible = false;

                bQuickRefBucket = true;
            }
        }

        /// <summary>
        /// Works only once both a reference point and digging settings exist, and it ignores
        /// presses while a sequence is running. Starting a sequence hides the menu, stops live
        /// drawing, waits up to 10 time units for a redraw to finish, then shows the first
        /// change-point picture with OK/Cancel.
        /// </summary>
        private void ChangingPointButton_Pressed(Object sender, System.EventArgs e)
        {
            if (drawImageClass.ReferencePointSet && drawImageClass.DiggingSettingsSet)
            {
                TypeOfButtonPressed = enumTypeOfButtonPressed.ChangingPointButton_Pressed;
                // The empty branch ignores presses during an active sequence. The button is hidden
                // at that point anyway.
                if(changingPointGoingEnum == ChangingPointGoing.ChangingPointFirstSequence || changingPointGoingEnum == ChangingPointGoing.ChangingPointSecondSequenxe)
                {
                    
                }
                else if (changingPointGoingEnum == ChangingPointGoing.ChangingPointNotActive)
                {
                    changingPointGoingEnum = ChangingPointGoing.ChangingPointFirstSequence;
                    Invisible_ButtonsExceptOKCancel();
                    bDraw = false;
                    TimerClass timerClass = new TimerClass();

                    while (!bFinishedDrawing)
                    {
                        if (timerClass.TimeElapsed() > 10)
                        {
                            break;
                        }
                    }

                    // The static picture is shown only after the wait, so a redraw finishing late
                    // cannot overwrite it; bDraw is already false.
                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnFirstChangePointWindow();
                    OKCancelVisible();
                }
            }
        }

        /// <summary>
        /// Opens the verification window with the same unsubscribe-and-wait pattern before closing.
        /// </summary>
        private void VerifyButton_Pressed(Object sender, System.EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            MainVerificationWindow mainVerificationWindow = new MainVerificationWindow(mainMenuForm);
            mainVerificationWindow.Visible = true;
            mainVerificationWindow.Activate();

            TimerClass timerClass = new TimerClass();

            while (mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timerClass.TimeElapsed() > 10.0)
                {
                    break;
                }
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Advances whichever action TypeOfButtonPressed records. A reference press completes a
        /// bucket reference or the next laser step; a changing-point press moves the changing-point
        /// sequence on one step. Any other value, such as after Cancel or Measure, makes OK do
        /// nothing.
        /// </summary>
        private void OKButton_Pressed(Object sender, System.EventArgs e)
        {
            switch (TypeOfButtonPressed)
            {
                default:
                    break;
                case enumTypeOfButtonPressed.ReferenceButton_Pressed:
                    {
                        switch (ReferenceMode)
                        {
                            default:
                                break;
                            case enumReferenceMode.RefBucket:
                                OK_Button_Pressed_RefBucket();
                                break;
                            case enumReferenceMode.RefLaser:
                                ToDoWhenLaserVerified();
                                break;
                        }
                        break;
                    }
                case enumTypeOfButtonPressed.ChangingPointButton_Pressed:
                    {
                        switch (changingPointGoingEnum)
                        {
                            default:
                                break;
                            case ChangingPointGoing.ChangingPointFirstSequence:
                                // The first OK stores the first change point and swaps in the
                                // second picture. Live drawing stays off.
                                changingPointGoingEnum = ChangingPointGoing.ChangingPointSecondSequenxe;
                                drawImageClass.SetFirstChangePoint();
                                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnSecondChangePointWindow();

                                break;
                            case ChangingPointGoing.ChangingPointSecondSequenxe:
                                // The second OK stores the second point, resumes live drawing and
                                // reopens the menu. Since OKButton_Pressed sees NotActive after
                                // this, a further OK does nothing.
                                changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;
                                drawImageClass.SetSecondChangePoint();
                                bDraw = true;
                                MenuButton_OpenButtons();
                                break;
                            case ChangingPointGoing.ChangingPointNotActive:
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Called from OK in laser mode, or by the sensor handler when drawImageClass reports a
        /// semi-automatic reference. Single-step modes set the reference and return to normal
        /// digging with the menu closed. Profile, canal and wall modes need two calls: the first
        /// captures the laser height, and the second sets the reference from it.
        /// </summary>
        private void ToDoWhenLaserVerified()
        {
            // The laser is switched off only when the coordinator connection has been confirmed.
            if (mainMenuForm.bCoordinatorConnectionConfirmed)
            {
                //Turns of laser by sending zeros
                mainMenuForm.serialPortSupervisor.Turn_OFF_Laser();
            }

            switch (selectedDiggingMode)
            {
                default:
                    break;
                case Possible_Projects_OneDTwoD.PlaneDigging:
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    // The reference is set before leaving laser reference mode, so laser-hit beeps
                    // stop on the next tick.
                    drawImageClass.SetReferencePointLaser();
                    drawImageClass.SetModeToNormalDigging();
                    drawImageClass.bLaserReferenceMode = false;
                    bDraw = true;
                    MenuButton_CloseButtons();
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    // partOfLaserReferenceEnum stays at SetBucketTip after the second step; the
                    // next Reference call resets it.
                    switch (partOfLaserReferenceEnum)
                    {
                        default:
                            break;
                        case PartOfLaserReference.GetLaserBeam:
                            // The first step freezes live drawing and stores the laser height. It
                            // then waits out any redraw before showing the laser window, so that
                            // window stays up until the second OK.
                            bDraw = false;
                            partOfLaserReferenceEnum = PartOfLaserReference.SetBucketTip;
                            drawImageClass.SetReferenceHeightForLaserProfileWallCanal();
                            TimerClass timerClass = new TimerClass();

                            while (!bFinishedDrawing)
                            {
                                if (timerClass.TimeElapsed() > 10)
                                {
                                    break;
                                }
                            }

                            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefLaserWindow();
                            break;
                        case PartOfLaserReference.SetBucketTip:
                            {
                                // Uses the height captured in the first step, so the reference
                                // refers to the same laser plane.
                                drawImageClass.SetReferencePointLaser(drawImageClass.fLaserHeightForProfileCanalAndWall);
                                drawImageClass.SetModeToNormalDigging();
                                drawImageClass.bLaserReferenceMode = false;
                                bDraw = true;
                                MenuButton_OpenButtons();
                                break;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the bucket reference, returns to normal digging, resumes drawing and closes the
        /// menu. It is used by both one-touch referencing and OK.
        /// </summary>
        private void OK_Button_Pressed_RefBucket()
        {
            drawImageClass.SetReferencePointBucket();
            drawImageClass.SetModeToNormalDigging();
            bDraw = true;
            MenuButton_CloseButtons();
        }

        /// <summary>
        /// Disables this form, unsubscribes, waits for any redraw to finish, and only then shows
        /// and enables the main menu before closing.
        /// </summary>
        private void MainMenuButton_Pressed(Object sender, System.EventArgs e)
        {
            Enabled = false;
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            TimerClass timerClass = new TimerClass();

            while (mainMenuForm.bNewSensorData_ActionsFinished == false)
            {
                if (timerClass.TimeElapsed() > 10.0)
                {
                    break;
                }
            }

            // The main menu is made visible and active before this form closes, so a window is on
            // screen at all times.
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Asks the supervisor to reset the sensors and the coordinator. The form's own state is
        /// not changed.
        /// </summary>
        private void RESETButton_Pressed(Object sender, System.EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.ResetSensorsAndCoordinator();
        }
        #endregion //Button functionality

        #region Help functions
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Hides the menu and shows OK/Cancel. Laser mode resets the laser counter and stored
        /// positions, switches the laser on and restarts at the beam step, while live drawing
        /// continues so hits show up. Bucket mode stops drawing, waits for the current redraw, and
        /// shows the static bucket reference picture.
        /// </summary>
        private void Reference()
        {
            Invisible_ButtonsExceptOKCancel();
            OKCancelVisible();

            // The laser branch leaves bDraw untouched, so the live view keeps updating during a
            // laser reference.
            if (ReferenceMode == enumReferenceMode.RefLaser)
            {
                //Sätt hjälpvariabeln
                drawImageClass.counterSinceLaserTurnedOn = 0;

                // The laser is switched on before the stored positions are cleared, so hits from
                // an earlier reference cannot carry over.
                mainMenuForm.serialPortSupervisor.Turn_ON_Laser();

                partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;

                //Nollar alla laser positionslagringar
                drawImageClass.SetFreshLaserValues();
            }
            else
            {
                // Drawing is stopped before the wait, so no new redraw can start and overwrite the
                // reference picture.
                bDraw = false;

                while (!bFinishedDrawing)
                {
                    TimerClass timerClass = new TimerClass();

                    if (timerClass.TimeElapsed() > 10)
                    {
                        break;                        
                    }
                }
                // The static picture replaces the live frame only after the loop, once
                // bFinishedDrawing is true.
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefBucketWindow();
            }
        }

        /// <summary>
        /// Shows OK and Cancel only; every other button keeps its current state.
        /// </summary>
        private void OKCancelVisible()
        {
            OKButton.Visible = true;
            CancelsButton.Visible = true;
        }

        /// <summary>
        /// Hides every button except OK and Cancel, whose visibility it does not change.
        /// </summary>
        private void Invisible_ButtonsExceptOKCancel()
        {
            MainMenuButton.Visible = false;
            ReferenceButton.Visible = false;

            ReferenceLengthButton.Visible = false;

            QuickBucketButton.Visible = false;
            DiggingSettingsButton.Visible = false;

            ExtendableArmButton.Visible = false;

            MenuButton.ButtonPressed = false;
            MeasureButton.Visible = false;
            QuickRefPointBucketButton.Visible = false;
            ChangingPointButton.Visible = false;
            VerifyButton.Visible = false;
            PreferencesButton.Visible = false;

            LogSystemButton.Visible = false;

            MenuButton.Visible = false;
        }

        /// <summary>
        /// Hides OK and Cancel only.
        /// </summary>
        private void OKCancelInVisible()
        {
            OKButton.Visible = false;
            CancelsButton.Visible = false;
        }

        /// <summary>
        /// Applies the same visibility rules as MenuButton_OpenButtons but leaves OK/Cancel and the
        /// menu image unchanged. The length button is only ever turned on here: when the rule
        /// fails, it keeps whatever state it had.
        /// </summary>
        private void Visible_ButtonsExceptOKCancel()
        {
            MainMenuButton.Visible = true;
            ReferenceButton.Visible = true;

            // Shown when the length display and bucket-tip choice allow it, or when one-touch
            // length referencing is on.
            if (UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse) || bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = true;
            }

            QuickBucketButton.Visible = true;
            DiggingSettingsButton.Visible = true;

            MenuButton.ButtonPressed = true;
            MeasureButton.Visible = true;
            QuickRefPointBucketButton.Visible = true;

            // The changing point is visible only in plane digging, or in the grade and
            // bucket-defined modes when a compass is included.
            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:

                    ChangingPointButton.Visible = true;
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:

                    if (bCompassIncluded)
                    {
                        ChangingPointButton.Visible = true;
                    }
                    else
                    {
                        ChangingPointButton.Visible = false;
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    ChangingPointButton.Visible = false;
                    break;
            }

            // Read each time the menu opens, so a change to the arm setting shows up without
            // rebuilding the form.
            if (mainMenuForm.ex.ReadExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName))
            {
                ExtendableArmButton.Visible = true;
            }
            else
            {
                ExtendableArmButton.Visible = false;
            }

            VerifyButton.Visible = true;
            PreferencesButton.Visible = true;


            if (mainMenuForm.ShowLogButtonInDiggingWindow) LogSystemButton.Visible = true;

            MenuButton.Visible = true;
        }

        /// <summary>
        /// Collapses the menu. MenuButton stays visible with the open arrow in the Regular scheme,
        /// the reference and length buttons stay only when their one-touch flags are set, and
        /// everything else, including OK/Cancel, is hidden.
        /// </summary>
        private void MenuButton_CloseButtons()
        {
            // Only the Regular scheme changes the image; the Dark and Darker cases leave it as it
            // is.
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuOpenPicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }

            MainMenuButton.Visible = false;
            MenuButton.Visible = true;

            // With one-touch off, the reference button is reached only by opening the menu.
            if (bOneTouchReferencing)
            {
                ReferenceButton.Visible = true;
            }
            else
            {
                ReferenceButton.Visible = false;
            }

            if (bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = true;
            }
            else
            {
                ReferenceLengthButton.Visible = false;
            }

            DiggingSettingsButton.Visible = false;
            QuickBucketButton.Visible = false;

            MenuButton.ButtonPressed = false;
            MeasureButton.Visible = false;
            QuickRefPointBucketButton.Visible = false;
            ChangingPointButton.Visible = false;
            VerifyButton.Visible = false;
            PreferencesButton.Visible = false;

            LogSystemButton.Visible = false;

            ExtendableArmButton.Visible = false;

            OKCancelInVisible();
        }

        /// <summary>
        /// Expands the menu. Every shared button is shown, while the changing-point, length, arm
        /// and log buttons follow their own conditions, and OK/Cancel are hidden. In the Regular
        /// scheme, MenuButton switches to the close arrow.
        /// </summary>
        private void MenuButton_OpenButtons()
        {
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuClosePicture;
                    break;
                case ColorToShow.Dark:
                    break;
                case ColorToShow.Darker:
                    break;
            }

            MainMenuButton.Visible = true;
            MenuButton.Visible = true;
            ReferenceButton.Visible = true;
            // As in Visible_ButtonsExceptOKCancel, the length button is only turned on here and is
            // otherwise left as it was.
            if (UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse) || bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = true;
            }

            DiggingSettingsButton.Visible = true;
            QuickBucketButton.Visible = true;

            MenuButton.ButtonPressed = true;
            MeasureButton.Visible = true;
            QuickRefPointBucketButton.Visible = true;

            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    ChangingPointButton.Visible = true;
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    if (bCompassIncluded)
                    {
                        ChangingPointButton.Visible = true;
                    }
                    else
                    {
                        ChangingPointButton.Visible = false;
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    ChangingPointButton.Visible = false;
                    break;
            }
            VerifyButton.Visible = true;

            if (mainMenuForm.ex.ReadExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName))
            {
                ExtendableArmButton.Visible = true;
            }
            else
            {
                ExtendableArmButton.Visible = false;
            }

            PreferencesButton.Visible = true;


            if (mainMenuForm.ShowLogButtonInDiggingWindow) LogSystemButton.Visible = true;


            OKCancelInVisible();
        }

        /// <summary>
        /// Shows OK alone and hides every other button, including Cancel and MenuButton.
        /// </summary>
        private void OnlyOkButtonVisible()
        {
            OKButton.Visible = true;
            CancelsButton.Visible = false;

            MainMenuButton.Visible = false;
            ReferenceButton.Visible = false;

            ReferenceLengthButton.Visible = false;

            DiggingSettingsButton.Visible = false;

            QuickBucketButton.Visible = false;
            MenuButton.ButtonPressed = false;
            MeasureButton.Visible = false;
            QuickRefPointBucketButton.Visible = false;
            ChangingPointButton.Visible = false;
            VerifyButton.Visible = false;
            ExtendableArmButton.Visible = false;
            PreferencesButton.Visible = false;

            LogSystemButton.Visible = false;

            MenuButton.Visible = false;
        }
        #endregion //Help functions
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The buttons, bitmaps, port, timer and
            // drawImageClass are released by DisposeAndClose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingForm";
            this.Text = "DiggingForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        #endregion //Windows Form Dispose
        #endregion //Dispose
    }
    #endregion //Digging Form
}
