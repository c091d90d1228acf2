/*
 * Runs the 2D digging screen: a full-screen picture redrawn from sensor data, a collapsible button
 * menu, the reference, changing-point and measure workflows, and a sound signal made by switching
 * a serial port's RTS line. Each NewSensorData event from the main menu's serial port supervisor
 * asks a DrawImageClass instance for a new screen bitmap. Separately, a Windows Forms timer runs
 * the sound logic, which raises and lowers RTS. A multi-step workflow hides the menu, shows OK and
 * Cancel, and records in TypeOfButtonPressed which workflow the OK button must finish. The bDraw
 * and bFinishedDrawing flags let a workflow freeze the live picture so a static instruction window
 * stays on screen, and bNewSensorData_ActionsFinished lets exit handlers wait for a running sensor
 * update before DisposeAndClose tears the form down.
 */
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation;

namespace TorlaLin.Forms.Digging
{
    /// <summary>
    /// Builds on ZalriViaForm, whose mainMenuForm field and PictureBox_ZalriViaForm picture box are
    /// used throughout. An instance stays open until a navigation handler shows another form and
    /// calls DisposeAndClose.
    /// </summary>
    public class DiggingForm2D : ZalriViaForm
    {
        /// <summary>
        /// Records which button started the current action, so OKButton_Pressed knows whether it is
        /// finishing a reference or a changing-point step. Only ReferenceButton_Pressed and
        /// ChangingPointButton_Pressed lead to any work there.
        /// </summary>
        enum enumTypeOfButtonPressed
        {
            MenuButton_Pressed,
            MainMenuButton_Pressed,
            ReferenceButton_Pressed,
            ReferenceLengthButton_Pressed,//Not usefull (never used)
            DiggingDisplaySettingsButton_Pressed,
            SoundSettingsButton_Pressed,
            DiggingSettingsButton_Pressed,
            QuickBucketButton_Pressed,
            CancelButton_Pressed,
            MeasureButton_Pressed,
            QuickRefPointBucketButton_Pressed,
            ChangingPointButton_Pressed,
            VerifyButton_Pressed,
        }

        /// <summary>
        /// Step of laser referencing for the profile, canal and wall modes: first the beam height
        /// is captured, then the bucket tip is set against it. The other digging modes finish in
        /// one call and never leave GetLaserBeam.
        /// </summary>
        enum PartOfLaserReference
        {
            GetLaserBeam,
            SetBucketTip
        }

        /// <summary>
        /// Two-point changing-point sequence. It stays NotActive until ChangingPointButton_Pressed
        /// starts it; each OK then moves First to Second and Second back to NotActive. Cancel
        /// returns to NotActive from either step.
        /// </summary>
        enum ChangingPointGoing
        {
            ChangingPointFirstSequence,
            ChangingPointSecondSequenxe,
            ChangingPointNotActive
        }

        private static byte[] DataByteArray = new byte[256];

        /// <summary>
        /// Measures how long the finger stays on the picture box between MouseDown and MouseUp,
        /// which tells a drag from a tap.
        /// </summary>
        ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer _highPerformanceTimer;

        /// <summary>
        /// Created in ButtonSettings. MenuButton's ButtonPressed state is set true when the menu is
        /// expanded and false when it collapses.
        /// </summary>
        MenuPictureBoxButton MenuButton;
        PictureBoxButton MainMenuButton;
        PictureBoxButton CancelsButton;
        PictureBoxButton ReferenceButton;
        PictureBoxButton ReferenceLengthButton;
        PictureBoxButton DiggingSettingsButton;
        PictureBoxButton QuickBucketButton;
        PictureBoxButton PreferencesButton;
        PictureBoxButton LogSystemButton;
        MenuPictureBoxButton MeasureButton;
        MenuPictureBoxButton QuickRefPointBucketButton;
        PictureBoxButton ChangingPointButton;
        PictureBoxButton VerifyButton;
        PictureBoxButton ExtendableArmButton;
        PictureBoxButton OKButton;

        /// <summary>
        /// Read once at start-up. In the SingleGrade, Bucketdefined and DualGrade modes it decides
        /// whether a real changing-point button is created and shown.
        /// </summary>
        bool bCompassIncluded;

        Bitmap MenuOpenPicture;
        Bitmap MenuClosePicture;

        /// <summary>
        /// Phase of the on/off toggle in MakeSound, which flips it on every call; true means the
        /// next call raises RTS. This is a different flag from updateExcavator.bSoundHeightAlarm.
        /// </summary>
        private bool bSoundheightAlarm = true;
        private DrawImageClass drawImageClass;

        /// <summary>
        /// One-touch flags read at start-up. They keep the reference and length-reference buttons
        /// visible while the menu is collapsed. One-touch referencing also lets bucket referencing
        /// skip the OK step.
        /// </summary>
        bool bOneTouchLengthReferencing;
        bool bOneTouchReferencing;

        ChangingPointGoing changingPointGoingEnum;
        PartOfLaserReference partOfLaserReferenceEnum;

        /// <summary>
        /// Set false while serialPortSupervisor_NewSensorData renders and shows a frame. The wait
        /// loops that run before showing a static window or disposing poll this flag, so the image
        /// is not swapped while a frame is being drawn.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// When false, the sensor handler skips rendering, so a static window (bucket reference,
        /// changing point, laser reference) stays on screen until its workflow ends.
        /// </summary>
        private bool bDraw = true;
        /// <summary>
        /// Opened on COM1 or COM2 depending on the GNSS mode; only its RTS line is used, as the
        /// sound output. Opening may fail, so most RTS writes sit inside empty catch blocks.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// The last pattern number passed to MakeSound. It starts at int.MaxValue so the first call
        /// always sets the timer interval; after that, Interval is only touched when the pattern
        /// changes.
        /// </summary>
        private int previousInterVall = int.MaxValue;
        /// <summary>
        /// Bucket or laser referencing, chosen once in AddControlsAndCreateObjects. It selects the
        /// reference button image and decides what Reference, ReferenceButton_Pressed and
        /// OKButton_Pressed do.
        /// </summary>
        enumReferenceMode ReferenceMode;

        private SoundSetting soundSettingEnum;
        /// <summary>
        /// True while measure mode is on. All other buttons are hidden and the grade sound is
        /// silenced, but the height alarm still sounds.
        /// </summary>
        private bool bMeasureMode;
        enumTypeOfButtonPressed TypeOfButtonPressed;
        /// <summary>
        /// Digging mode read once at start-up. It decides the button slots, which buttons may show,
        /// and whether laser referencing takes one call or two.
        /// </summary>
        Possible_Projects_OneDTwoD selectedDiggingMode;
        /// <summary>
        /// Holds the MouseDown position; on a long press, MouseUp overwrites it with the drag
        /// vector.
        /// </summary>
        Point pMouseDownPoint;

        /// <summary>
        /// True while quick bucket-tip choice is active. During that time, short taps pick the
        /// bucket tip instead of toggling the big bucket view.
        /// </summary>
        bool bQuickRefBucket;
        /// <summary>
        /// The big bucket view state saved when quick tip choice starts, so that leaving it can
        /// restore the user's previous view size.
        /// </summary>
        bool bPrevoisBigBucket;

        /// <summary>
        /// Its ticks call LetTheSoundsFlyWhenDigging, and MakeSound changes its interval to set how
        /// fast RTS toggles.
        /// </summary>
        Timer windowsFormsTimer;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Sets the inherited mainMenuForm first, because everything after it reads settings and
        /// objects through that form. The main menu's colour scheme is switched to the one stored
        /// for the current excavator's digging window; DisposeAndClose and every exit handler set
        /// it back to Regular.
        /// </summary>
        public DiggingForm2D(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.colorToSHow = mainMenuForm.ex.Read_DiggingWindowColor(mainMenuForm.ex.GetCurrentExcavatorName);

            // Designer setup runs before AddControlsAndCreateObjects, so the form exists before
            // buttons are placed on it.
            InitializeComponent();

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Tears the screen down in an order that keeps callbacks away from freed objects. The
        /// colour scheme returns to Regular, the sound timer stops, the running frame is awaited,
        /// and RTS is dropped before the port closes. Then buttons, bitmaps and the drawing object
        /// are disposed and handlers detached, before the shared helper closes the form. The button
        /// handlers in this class show their next form before calling this.
        /// </summary>
        public override void DisposeAndClose()
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            // Stopping the timer first means no sound tick runs during teardown. After that, the
            // loop waits until any frame in progress has finished before anything is released.
            windowsFormsTimer.Enabled = false;
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            }

            while (bFinishedDrawing == false) ;

            // RTS goes low before Close so the output is left off. Any failure here, including a
            // null port after a failed setup, is ignored so that disposal continues.
            try
            {
                serialPort.RtsEnable = false;
                serialPort.Close();
            }
            catch
            {

            }

            if (serialPort != null)
            {
                serialPort.Dispose();
            }

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Dispose();
            }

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
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            }

            // Removes the sensor-data subscription, so the supervisor stops calling into this form
            // once it is gone.
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            // Detaches the Pressed handlers attached in ButtonSettings; removing a handler that is
            // not attached has no effect.
            if (this.MenuButton != null)
            {
                this.MenuButton.Pressed -= new global::System.EventHandler(this.MenuButton_Pressed);
            }
            if (this.MeasureButton != null)
            {
                this.MeasureButton.Pressed -= new global::System.EventHandler(this.MeasureButton_Pressed);
            }
            if (this.QuickRefPointBucketButton != null)
            {
                this.QuickRefPointBucketButton.Pressed -= new System.EventHandler(this.QuickRefPointBucketButton_Pressed);
            }
            if (this.ChangingPointButton != null)
            {
                this.ChangingPointButton.Pressed -= new global::System.EventHandler(this.ChangingPointButton_Pressed);
            }
            if (this.ReferenceButton != null)
            {
                this.ReferenceButton.Pressed -= new global::System.EventHandler(this.ReferenceButton_Pressed);
            }
            if (this.ChangingPointButton != null)
            {
                this.ChangingPointButton.Pressed -= new global::System.EventHandler(this.ChangingPointButton_Pressed);
            }
            if (this.ReferenceButton != null)
            {
                this.ReferenceButton.Pressed -= new global::System.EventHandler(this.ReferenceButton_Pressed);
            }
            if (this.ChangingPointButton != null)
            {
                this.ChangingPointButton.Pressed -= new global::System.EventHandler(this.ChangingPointButton_Pressed);
            }
            if (this.ReferenceButton != null)
            {
                this.ReferenceButton.Pressed -= new global::System.EventHandler(this.ReferenceButton_Pressed);
            }
            if (this.ChangingPointButton != null)
            {
                this.ChangingPointButton.Pressed -= new global::System.EventHandler(this.ChangingPointButton_Pressed);
            }
            if (this.ReferenceButton != null)
            {
                this.ReferenceButton.Pressed -= new global::System.EventHandler(this.ReferenceButton_Pressed);
            }
            if (this.ReferenceLengthButton != null)
            {
                this.ReferenceLengthButton.Pressed -= new global::System.EventHandler(this.ReferenceLengthButton_Pressed);
            }
            if (this.MainMenuButton != null)
            {
                this.MainMenuButton.Pressed -= new global::System.EventHandler(this.MainMenuButton_Pressed);
            }
            if (this.CancelsButton != null)
            {
                this.CancelsButton.Pressed -= new global::System.EventHandler(this.CancelButton_Pressed);
            }

            if (this.PreferencesButton != null)
            {
                this.PreferencesButton.Pressed -= new System.EventHandler(this.DiggingDisplaySettingsButton_Pressed);
            }
            if (this.LogSystemButton != null)
            {
                this.LogSystemButton.Pressed -= new System.EventHandler(this.DiggingDisplaySettingsButton_Pressed);
            }

            if (this.DiggingSettingsButton != null)
            {
                this.DiggingSettingsButton.Pressed -= new System.EventHandler(DiggingSettingsButton_Pressed);
            }
            if (this.VerifyButton != null)
            {
                this.VerifyButton.Pressed -= new System.EventHandler(VerifyButton_Pressed);
            }
            if (this.QuickBucketButton != null)
            {
                this.QuickBucketButton.Pressed -= new System.EventHandler(this.QuickBucketButton_Pressed);
            }
            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed);
            }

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
            if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
            if (MenuClosePicture != null) MenuClosePicture.Dispose();
            if (drawImageClass != null) drawImageClass.Dispose();

            // Closes and disposes the form itself through the shared helper, after all its parts
            // have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Called by the serial port supervisor for each sensor update, possibly off the UI thread.
        /// In that case it re-enters itself through the main menu form's Invoke, which blocks until
        /// the UI thread has run it. An ObjectDisposedException from a form that is already gone is
        /// logged and dropped.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.mainMenuForm.Invoke(new MethodInvoker(delegate { serialPortSupervisor_NewSensorData(sender, e); }));
                }
                catch (ObjectDisposedException ex)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(ex);
                }
                return;
            }

            // Cleared for the whole update. The exit handlers spin on this flag, up to their
            // timeout, before they dispose the form.
            mainMenuForm.bNewSensorData_ActionsFinished = false;

            // If bDraw is false a static window is on screen, and if bFinishedDrawing is false a
            // frame is still being drawn; in either case this update only toggles the actions
            // flag.
            if (bDraw)
            {
                if (bFinishedDrawing)
                {
                    bFinishedDrawing = false;
                    // Renders the full screen for the current sensor state and shows it in the
                    // form's picture box.
                    PictureBox_ZalriViaForm.Image = (System.Drawing.Image)(drawImageClass.ReturnScreenBitmap());

                    // DrawImageClass can report a laser reference on its own. When it does, the
                    // same completion path as the OK button runs, and the flag and hit counter are
                    // then cleared so each report is handled once.
                    if (drawImageClass.bSemiAutomaticLaserReferenced)
                    {
                        ToDoWhenLaserVerified();

                        drawImageClass.bSemiAutomaticLaserReferenced = false;
                        drawImageClass.fLaserHits.Reset();
                    }

                    // Refresh repaints at once, so the new frame is on screen before
                    // bFinishedDrawing is released.
                    PictureBox_ZalriViaForm.Refresh();

                    bFinishedDrawing = true;
                }
            }

            mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        private void LabelSettings()
        {

        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Starts a reference workflow: the menu is swapped for OK and Cancel. OKButton_Pressed
        /// then finishes the workflow by ReferenceMode, which is why callers first set
        /// TypeOfButtonPressed to ReferenceButton_Pressed.
        /// </summary>
        private void Reference()
        {
            Invisible_ButtonsExceptOKCancel();
            OKCancelVisible();

            switch (ReferenceMode)
            {
                case enumReferenceMode.RefBucket:

                    // Stops live drawing, then waits until the running frame is done or
                    // TimeElapsed exceeds 10. This keeps the next sensor update from overwriting
                    // the bucket reference window.
                    bDraw = false;
                    ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer lateTimer = new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();
                    while (bFinishedDrawing == false)
                    {
                        if (lateTimer.TimeElapsed() > 10)
                        {
                            break;
                        }
                    }

                    PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefBucketWindow();
                    break;
                case enumReferenceMode.RefLaser:

                    // Laser referencing leaves live drawing as it is. It resets the counter since
                    // the laser was switched on, turns the laser on, restarts at the GetLaserBeam
                    // step and asks DrawImageClass for fresh laser values.
                    this.drawImageClass.counterSinceLaserTurnedOn = 0;
                    mainMenuForm.serialPortSupervisor.Turn_ON_Laser();
                    partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;

                    this.drawImageClass.SetFreshLaserValues();
                    break;
            }
        }

        /// <summary>
        /// Builds the whole screen in a fixed order. Settings are read first, then DrawImageClass
        /// is created, because ButtonSettings and the visibility helpers read its state. Next come
        /// the buttons, the first frame, any start-up reference prompt, the serial port and the
        /// timer. The sensor and mouse subscriptions come last, so no event reaches the form before
        /// the objects it uses exist.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                _highPerformanceTimer = new HighPerformanceTimer();

                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Both one-touch flags come back through out parameters.
                this.mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);

                // Each session begins with laser referencing at its first step and no
                // changing-point sequence running.
                partOfLaserReferenceEnum = PartOfLaserReference.GetLaserBeam;
                changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;

                SetSoundSettings();
                selectedDiggingMode = mainMenuForm.ex.GetDiggingMode;

                bCompassIncluded = mainMenuForm.ex.ReadCompassIncluded();

                // With a laser fitted, item 2 of the current mode's digging path decides the
                // reference mode: a value equal to DiggingReferenceModeBucket means bucket
                // referencing, and any other value means laser. Without a laser, bucket
                // referencing is forced.
                string refModeString = "";
                if (mainMenuForm.ex.ReadLaserIncluded())
                {
                    switch (selectedDiggingMode)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            refModeString = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            break;

                    }

                    if (refModeString == mainMenuForm.ex.DiggingReferenceModeBucket)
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
                    ReferenceMode = enumReferenceMode.RefBucket;
                }

                // Created at the full screen resolution with the chosen reference mode. This one
                // object supplies every live frame and every static window shown later.
                drawImageClass = new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm, ReferenceMode);

                LabelSettings();
                ButtonSettings();

                // The screen opens with the menu collapsed.
                MenuButton_CloseButtons();

                // The first frame is drawn directly, before any sensor update arrives.
                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
                // In laser mode, an illegal laser position calculation blocks this screen: it is
                // disabled and hidden, and IllegalLaserPosCalcForm is shown and given this form.
                // Otherwise, as in bucket mode, TellUserToReferenceOnStartup may start referencing
                // at once.
                if (ReferenceMode == enumReferenceMode.RefLaser)
                {
                    if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
                    {
                        this.Enabled = false;
                        this.Visible = false;

                        new IllegalLaserPosCalcForm(this, mainMenuForm)
                        {
                            Visible = true
                        }.Activate();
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

                try
                {
                    // The GNSS machine modes listed here use COM2 for the sound output, and every
                    // other mode uses COM1. RTS is set low before opening so the port starts off.
                    // An open failure is swallowed and the port stays closed.
                    switch (mainMenuForm.SelectedMode)
                    {
                        case GNSSMode.Belrobex:
                        case GNSSMode.Excavator3D:
                        case GNSSMode.DemoExcavator3D:
                        case GNSSMode.WheelLoader:
                        case GNSSMode.DemoWheelLoader:
                        case GNSSMode.DemoDoser:
                        case GNSSMode.Doser:
                        case GNSSMode.Dredger:
                        case GNSSMode.DemoDredger:
                        case GNSSMode.DoserWithAntennasOnBackTool:
                        case GNSSMode.DoserWithAntennasOnBackToolDemo:
                        case GNSSMode.DoserWithAntennasOnRoof:
                        case GNSSMode.DoserWithAntennasOnRoofDemo:
                        case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                        case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                            serialPort = new System.IO.Ports.SerialPort("COM2");
                            break;
                        default:
                            serialPort = new System.IO.Ports.SerialPort("COM1");
                            break;
                    }

                    serialPort.RtsEnable = false;
                    serialPort.Open();
                }
                catch
                {
                }

                // Starts the sound timer with a 10 ms interval; MakeSound later replaces it with
                // 100 or 50 ms.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new System.EventHandler(this.windowsFormsTimer_Tick);
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Interval = 10;

                // These subscriptions come last, so sensor updates and taps only arrive once
                // drawImageClass and every button exist.
                this.mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                this.PictureBox_ZalriViaForm.MouseDown += new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseDown);
                this.PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);
            }
            catch (OutOfMemoryException except)
            {
                // On OutOfMemoryException the user is told twice, with the memory in use shown.
                // Everything built so far is disposed, a full collection with pending finalizers
                // is forced, and the whole setup runs again from the start through a recursive
                // call.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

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
                if (ExtendableArmButton != null) ExtendableArmButton.Dispose();
                if (OKButton != null) OKButton.Dispose();
                if (MenuOpenPicture != null) MenuOpenPicture.Dispose();
                if (MenuClosePicture != null) MenuClosePicture.Dispose();
                if (drawImageClass != null) drawImageClass.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string blabla = except.ToString();
                AddControlsAndCreateObjects();
                return;
            }
        }

        /// <summary>
        /// Maps item 19 of the shared digging path to a SoundSetting by comparing it with each
        /// member's name. A value that matches none of the three sound modes gives NoSound.
        /// </summary>
        private void SetSoundSettings()
        {
            string strTemp = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(19, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
            if (strTemp == ZalriVia.SoundSetting.SoundWhenBelowTarget.ToString())
            {
                soundSettingEnum = ZalriVia.SoundSetting.SoundWhenBelowTarget;
            }
            else if (ZalriVia.SoundSetting.SoundBothBelowAndOn.ToString() == strTemp)
            {
                soundSettingEnum = ZalriVia.SoundSetting.SoundBothBelowAndOn;
            }
            else if (strTemp == ZalriVia.SoundSetting.SoundWhenOnTarget.ToString())
            {
                soundSettingEnum = ZalriVia.SoundSetting.SoundWhenOnTarget;
            }
            else
            {
                soundSettingEnum = ZalriVia.SoundSetting.NoSound;
            }
        }

        /// <summary>
        /// Remembers where and when the finger went down; MouseUp uses both.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseDown(object sender, MouseEventArgs e)
        {
            pMouseDownPoint.X = e.X;
            pMouseDownPoint.Y = e.Y;

            _highPerformanceTimer.ResetStartTime();
        }

        /// <summary>
        /// The form is disabled while the release is handled and enabled again at the end. A
        /// release after TimeElapsed exceeds 0.5 counts as a drag that moves the 2D view through
        /// MoveTwoD; a shorter one counts as a tap.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            this.Enabled = false;
            if (_highPerformanceTimer.TimeElapsed() > 0.5)
            {
                // Turns the stored down position into the drag vector in pixels, with Y growing
                // downward.
                pMouseDownPoint.X = e.X - pMouseDownPoint.X;
                pMouseDownPoint.Y = e.Y - pMouseDownPoint.Y;

                // Drag length per axis as a percentage of the screen size, averaged into one
                // amount. Example on an 800x600 screen: 80 px right and 60 px up gives dx 10 % and
                // dy 10 %, so the amount is 10. X is Atan2's first argument, so the angle is
                // measured from the +Y axis; here Atan2(80, -60) is about 2.21 rad.
                float dxInPercent = ((float)Math.Abs(pMouseDownPoint.X)) * 100 / mainMenuForm.ComputerScreenResolution.Width;
                float dyInPercent = ((float)Math.Abs(pMouseDownPoint.Y)) * 100 / mainMenuForm.ComputerScreenResolution.Height;

                drawImageClass.MoveTwoD((float)Math.Atan2(pMouseDownPoint.X, pMouseDownPoint.Y), (dyInPercent + dxInPercent) / 2);
            }
            else
            {
                if (bQuickRefBucket)
                {
                    // Quick tip choice compares the tap with the left, middle and right bucket tip
                    // points in the bucket view. Left wins if it is nearer than the middle;
                    // otherwise right wins if it is nearer than the middle; otherwise middle. A
                    // side that ties with the middle is never picked.
                    Point pLeftBucketTipInBucketView = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Left);
                    Point pMiddleBucketTipInBucketView = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Middle);
                    Point pRightBucketTipInBucketView = drawImageClass.updateExcavator.GetBucketTipPointBucketView(PartOfBucketTipToUse.Right);

                    PartOfBucketTipToUse partOfBucketTipTemp = drawImageClass.updateExcavator.partOfBucketTipToUse;

                    if (TorlaLin.Mathematics.MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), pLeftBucketTipInBucketView) <
                        TorlaLin.Mathematics.MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), pMiddleBucketTipInBucketView))//Tap is closest to left tipp
                    {
                        // Tapping the side already selected switches to both sides, which always
                        // shows the digging length. Tapping the other side selects it alone and
                        // takes the digging-length flag from shared item 23. Each choice is
                        // applied and also written for the current excavator.
                        if (partOfBucketTipTemp == PartOfBucketTipToUse.Left)
                        {
                            drawImageClass.bShowDiggingLength = true;

                            drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.LeftAndRight;
                            mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.LeftAndRight);
                        }
                        else
                        {
                            drawImageClass.bShowDiggingLength = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(23, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                            drawImageClass.updateExcavator.partOfBucketTipToUse = PartOfBucketTipToUse.Left;
                            mainMenuForm.ex.Write_PartOfBucket(mainMenuForm.ex.GetCurrentExcavatorName, PartOfBucketTipToUse.Left);
                        }
                    }
                    else if (TorlaLin.Mathematics.MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), pRightBucketTipInBucketView) <
                        TorlaLin.Mathematics.MathLibrary.GetDistanceBetweenPoints(new Point(e.X, e.Y), pMiddleBucketTipInBucketView))//Tap is closest to right tipp
                    {
                        // Same rule as the left side: a second tap on right gives LeftAndRight,
                        // and a first tap gives Right with the shared digging-length setting.
                        if (partOfBucketTipTemp == PartOfBucketTipToUse.Right)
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
                    else
                    {
                        // A middle tap keeps LeftAndRight if both sides are in use, and otherwise
                        // selects Middle. So only a side tap leaves the both-sides state, and it
                        // picks that side.
                        if (partOfBucketTipTemp == PartOfBucketTipToUse.LeftAndRight)
                        {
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
                }
                else
                {
                    // Outside quick tip choice, a tap inside the bucket view area toggles the big
                    // bucket view and marks it for recalculation; taps elsewhere do nothing.
                    if (ZalriVia.UsefulBoolMethods.InsideRectangle(e.X, e.Y, drawImageClass.OriginalBucketViewSize))
                    {
                        if (drawImageClass.bBigBucketView == true)
                        {
                            drawImageClass.bBigBucketView = false;
                        }
                        else
                        {
                            drawImageClass.bBigBucketView = true;
                        }
                        drawImageClass.bRecalcBucketView = true;
                    }
                }
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Each tick moves the sound pattern one step, so the timer interval sets the toggling
        /// rate.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
        {
            LetTheSoundsFlyWhenDigging();
        }

        /// <summary>
        /// Runs on every timer tick. The height alarm comes first and applies even in measure mode.
        /// Measure mode drives RTS low. During laser referencing the beep tracks laser hits only,
        /// and the return skips the grade sound setting.
        /// </summary>
        private void LetTheSoundsFlyWhenDigging()
        {
            if (drawImageClass.updateExcavator.bSoundHeightAlarm)
            {
                // Pattern 0 toggles RTS every 100 ms.
                MakeSound(0);
            }
            else
            {
                if (!bMeasureMode)
                {
                    if (drawImageClass.bLaserReferenceMode)
                    {
                        if (drawImageClass.bLaserHitThisTime)
                        {
                            // Pattern 2 toggles every 50 ms for as long as ticks keep seeing a
                            // laser hit.
                            MakeSound(2);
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
                        return;
                    }
                    // Grade sound according to the user's setting. With SoundBothBelowAndOn, below
                    // target uses pattern 1 (100 ms steps) and on target uses pattern 3 (50 ms
                    // steps), so the two states toggle at different rates. The single-state
                    // settings use pattern 3, and every state that is not chosen drives RTS low.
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
                                    MakeSound(3);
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
                                if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.BelowTarget)
                                {
                                    MakeSound(3);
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
                                if (drawImageClass.ReturnHeightOfBucket == HeightOfBucket.OnTarget)
                                {
                                    MakeSound(3);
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
                        case ZalriVia.SoundSetting.NoSound:
                            {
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
        }

        /// <summary>
        /// Makes the beep by flipping RTS on each call: one call raises it and the next lowers it,
        /// so steady calls keep the line high for one interval and low for the next. Example:
        /// pattern 3 sets 50 ms, giving a 100 ms cycle, while pattern 0 or 1 gives a 200 ms cycle.
        /// Interval is only written on a raising call whose pattern differs from previousInterVall,
        /// and it is not set back, so the timer keeps the last rate.
        /// </summary>
        private void MakeSound(int iChoseInterVall)
        {
            // The phase flag is only changed here, so when other code drops RTS the next beep may
            // start with a lowering call.
            if (bSoundheightAlarm == true)
            {
                bSoundheightAlarm = false;

                if (iChoseInterVall != previousInterVall)
                {
                    switch (iChoseInterVall)
                    {
                        case 0:
                            windowsFormsTimer.Interval = 100;
                            break;

                        case 1:
                            windowsFormsTimer.Interval = 100;
                            break;

                        case 2:
                            windowsFormsTimer.Interval = 50;
                            break;

                        case 3:
                            windowsFormsTimer.Interval = 50;
                            break;
                    }
                    previousInterVall = iChoseInterVall;
                }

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

        /// <summary>
        /// If the digging settings exist but no reference point does, the reference workflow starts
        /// at once, as if the Reference button had been pressed. In bucket mode drawing stops here
        /// as well, before Reference shows its static window.
        /// </summary>
        private void TellUserToReferenceOnStartup()
        {
            if (drawImageClass.DiggingSettingsSet)
            {
                if (drawImageClass.ReferencePointSet == false)
                {
                    if (ReferenceMode == enumReferenceMode.RefBucket)
                    {
                        bDraw = false;
                    }

                    TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                    Reference();
                }
            }
        }

        /// <summary>
        /// Creates every button and wires its handler. The two numbers passed to
        /// Rectangle_RegularButton_RightBottom and _LeftBottom pick a grid slot. When no
        /// changing-point button is placed, the reference and length-reference buttons move to
        /// slots 3 and 4. Modes without one get a bare PictureBoxButton, so the visibility helpers
        /// can set its Visible without null checks.
        /// </summary>
        private void ButtonSettings()
        {
            // Both arrow images are kept so that the menu helpers can switch MenuButton between
            // them.
            MenuOpenPicture = ImageFileRetriever.MenuOpenArrow();
            MenuClosePicture = ImageFileRetriever.MenuCloseArrow();

            MenuButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), MenuOpenPicture,
                mainMenuForm.allTextStrings.Digging_Menu);
            MenuButton.Pressed += new System.EventHandler(MenuButton_Pressed);

            MeasureButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2),
                ImageFileRetriever.MeasuringTape(),
                mainMenuForm.allTextStrings.Digging_Measure);
            MeasureButton.Pressed += new System.EventHandler(MeasureButton_Pressed);

            QuickRefPointBucketButton = mainMenuForm.gmc.buttonMet.GetMenuPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 2), mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlaceWBorder(ZalriVia.UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm),
                new Rectangle(0, 0, 128, 128), 5), mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
            QuickRefPointBucketButton.Pressed += new System.EventHandler(QuickRefPointBucketButton_Pressed);

            // Plane digging always has a changing-point button. The grade and bucket-defined modes
            // have one only with a compass, and the trench, profile, canal, wall and
            // trench-with-offset modes never do.
            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:


                    ChangingPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                    this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.ChangePointButtonPicture(),
                    mainMenuForm.allTextStrings.Digging_ChangingPoint);
                    ChangingPointButton.Pressed += new System.EventHandler(ChangingPointButton_Pressed);

                    ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                        this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ImageFileRetriever.RefLengthButton_128x128(),
                        mainMenuForm.allTextStrings.Digging_ReferenceLength);

                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefLaser:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefLaserButton_111x111(),
                            mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                        case enumReferenceMode.RefBucket:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefBucketButton_128x128(),
                            mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                    }
                    ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);
                    break;

                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    if (bCompassIncluded)
                    {
                        ChangingPointButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                        this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.ChangePointButtonPicture(),
                        mainMenuForm.allTextStrings.Digging_ChangingPoint);
                        ChangingPointButton.Pressed += new System.EventHandler(ChangingPointButton_Pressed);

                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefLaserButton_111x111(),
                                mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                            case enumReferenceMode.RefBucket:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefBucketButton_128x128(),
                                mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                        }

                        ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 5), ImageFileRetriever.RefLengthButton_128x128(),
                            mainMenuForm.allTextStrings.Digging_ReferenceLength);

                        ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);
                    }
                    else
                    {
                        ChangingPointButton = new PictureBoxButton();

                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.RefLaserButton_111x111(),
                                mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                            case enumReferenceMode.RefBucket:
                                ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.RefBucketButton_128x128(),
                                mainMenuForm.allTextStrings.Digging_Reference);
                                break;
                        }

                        ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);

                        ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefLengthButton_128x128(),
                            mainMenuForm.allTextStrings.Digging_ReferenceLength);
                    }

                    break;

                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    ChangingPointButton = new PictureBoxButton();

                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefLaser:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.RefLaserButton_111x111(),
                            mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                        case enumReferenceMode.RefBucket:
                            ReferenceButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                            this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.RefBucketButton_128x128(),
                            mainMenuForm.allTextStrings.Digging_Reference);
                            break;
                    }

                    ReferenceLengthButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                        this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 4), ImageFileRetriever.RefLengthButton_128x128(),
                        mainMenuForm.allTextStrings.Digging_ReferenceLength);

                    ReferenceButton.Pressed += new System.EventHandler(ReferenceButton_Pressed);
                    break;
            }

            // At start the length button shows only if ShowDigLengthButton allows it for the
            // current digging-length flag and tip choice, or with one-touch length referencing,
            // and even then only if graphicParameters.MenuButtonVisible is set. Its handler is
            // attached here once for every mode.
            if (ZalriVia.UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse)
                        || bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = mainMenuForm.graphicParameters.MenuButtonVisible;
            }
            else
            {
                ReferenceLengthButton.Visible = false;
            }
            ReferenceLengthButton.Pressed += new System.EventHandler(ReferenceLengthButton_Pressed);

            // The back, Cancel and OK buttons come from dedicated factory methods rather than a
            // grid slot.
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new System.EventHandler(MainMenuButton_Pressed);

            CancelsButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelsButton.Pressed += new System.EventHandler(CancelButton_Pressed);

            PreferencesButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ImageFileRetriever.preferences(),
                mainMenuForm.allTextStrings.Navigation_Settings);
            PreferencesButton.Pressed += new System.EventHandler(DiggingDisplaySettingsButton_Pressed);

            LogSystemButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, true);
            LogSystemButton.Pressed += new System.EventHandler(LogSystemButton_Pressed);



            DiggingSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.worker_128x128(),
                mainMenuForm.allTextStrings.Digging_ChooseWork);
            DiggingSettingsButton.Pressed += new System.EventHandler(DiggingSettingsButton_Pressed);

            VerifyButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ImageFileRetriever.Verify_128x128(),
                mainMenuForm.allTextStrings.Digging_TroubleShoot);
            VerifyButton.Pressed += new System.EventHandler(VerifyButton_Pressed);

            // The quick bucket and extendable-arm buttons show bitmaps scaled to 128x128: the
            // bucket seen from above, and the arm illustration with its background colour removed.
            QuickBucketButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3), ZalriVia.UsefulBitmapMethods.GetBitmaipInSize(ZalriVia.UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm), new Size(128, 128)),
                ZalriVia.UsefulStringMethods.GetBucketText(mainMenuForm));
            QuickBucketButton.Pressed += new System.EventHandler(QuickBucketButton_Pressed);

            ExtendableArmButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                    this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4), ZalriVia.UsefulBitmapMethods.GetBitmaipInSize(ZalriVia.UsefulBitmapMethods.MakeColorGoAway(ImageFileRetriever.ArmLength_Illustration_252x270(), TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.BackGroundColorSomePictures), new Size(128, 128)),
                    mainMenuForm.allTextStrings.Machine_Arm);

            ExtendableArmButton.Pressed += new System.EventHandler(ExtendableArmButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new System.EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Shows the current extendable arm form and then closes this screen through
        /// DisposeAndClose.
        /// </summary>
        private void ExtendableArmButton_Pressed(object sender, EventArgs e)
        {
            CurrentExtendableArmForm currentExtendableArmForm = new CurrentExtendableArmForm(this.mainMenuForm, true);

            currentExtendableArmForm.Visible = true;
            currentExtendableArmForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Shows the log name form, set to log the system state, and closes this screen.
        /// </summary>
        private void LogSystemButton_Pressed(object sender, EventArgs e)
        {
            LogNameForm logNameForm = new LogNameForm(this.mainMenuForm, LogNameForm.WhatToLog.SystemState);

            logNameForm.Visible = true;
            logNameForm.Activate();

            this.DisposeAndClose();
        }

        /// <summary>
        /// Shows the quick bucket change form and closes this screen.
        /// </summary>
        private void QuickBucketButton_Pressed(object sender, EventArgs e)
        {
            TorlaLin.Forms.Settings.BucketSettings.QuickChangeBucketForm qib = new TorlaLin.Forms.Settings.BucketSettings.QuickChangeBucketForm(mainMenuForm);
            qib.Visible = true;
            qib.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// DiggingSettingsButton's visibility stands for the menu state: hidden means collapsed, so
        /// the press opens the menu, and visible means expanded, so it closes.
        /// </summary>
        private void MenuButton_Pressed(object sender, EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.MenuButton_Pressed;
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
        /// Laser referencing is refused while the laser position calculation is illegal, and
        /// IllegalLaserPosCalcForm is shown instead. In bucket mode, one-touch referencing sets the
        /// reference at once without OK or Cancel; otherwise the reference workflow starts and OK
        /// completes it.
        /// </summary>
        private void ReferenceButton_Pressed(object sender, EventArgs e)
        {
            if (ReferenceMode == enumReferenceMode.RefLaser)
            {
                if (drawImageClass.updateExcavator.bIllegalLaserPosCalculation)
                {
                    this.Enabled = false;
                    this.Visible = false;
                    new IllegalLaserPosCalcForm(this, mainMenuForm)
                    {
                        Visible = true
                    }.Activate();
                }
                else
                {
                    TypeOfButtonPressed = enumTypeOfButtonPressed.ReferenceButton_Pressed;
                    Reference();
                }
            }
            else
            {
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
        /// Sets the length reference point directly, with no confirmation step.
        /// </summary>
        private void ReferenceLengthButton_Pressed(object sender, EventArgs e)
        {
            drawImageClass.updateExcavator.SetLengthReferencePoint();
        }

        /// <summary>
        /// Exit to the sound settings. The sensor subscription is dropped first so no new update
        /// starts. The handler then waits until a running update reports done, or TimeElapsed
        /// exceeds 10, before disposing. The display settings, digging settings and verification
        /// exits use the same order.
        /// </summary>
        private void SoundSettingsButton_Pressed(object sender, EventArgs e)
        {
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            new DiggingSoundSettingsForm(mainMenuForm, 0)
            {
                Visible = true
            }.Activate();


            HighPerformanceTimer timer = new HighPerformanceTimer();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (timer.TimeElapsed() > 10) break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Same exit order as the sound settings handler, showing PreferenceForm.
        /// </summary>
        private void DiggingDisplaySettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }

            new PreferenceForm(mainMenuForm)
            {
                Visible = true
            }.Activate();

            var lateTimer = new HighPerformanceTimer();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (lateTimer.TimeElapsed() > 10) break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Abandons whichever workflow OK and Cancel were serving: any changing-point sequence and
        /// laser reference mode end, the menu reopens and live drawing resumes. TypeOfButtonPressed
        /// becomes CancelButton_Pressed, which OKButton_Pressed ignores.
        /// </summary>
        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.CancelButton_Pressed;
            changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;
            drawImageClass.bLaserReferenceMode = false;
            MenuButton_OpenButtons();
            OKCancelInVisible();
            this.bDraw = true;
        }

        /// <summary>
        /// Puts the sensors into sleep mode and shows SleepModeForm without closing this form.
        /// </summary>
        private void SleepButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.EnterSleepMode();
            SleepModeForm sleepModeForm = new SleepModeForm(mainMenuForm);
            sleepModeForm.Visible = true;
            sleepModeForm.Activate();
        }

        /// <summary>
        /// Same exit order as the sound settings handler, showing DiggingSettingsForm for the
        /// current digging mode.
        /// </summary>
        private void DiggingSettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }

            new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode)
            {
                Visible = true
            }.Activate();

            HighPerformanceTimer lateTimer = new HighPerformanceTimer();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (lateTimer.TimeElapsed() > 10) break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Toggles measure mode. Entering hides every other button, including OK and Cancel, and
        /// leaves only MeasureButton, so pressing it again is the only way out. Leaving restores
        /// the expanded menu but does not touch OK or Cancel.
        /// </summary>
        private void MeasureButton_Pressed(object sender, EventArgs e)
        {
            TypeOfButtonPressed = enumTypeOfButtonPressed.MeasureButton_Pressed;
            if (bMeasureMode == true)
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
        /// Toggles quick bucket-tip choice. Entering forces the 2D view and the big bucket view,
        /// remembering the previous size. It also collapses the menu and hides the menu button, so
        /// only this button remains and picture taps go to the tip choice in MouseUp. Leaving
        /// reopens the menu and restores the remembered view size if it differs.
        /// </summary>
        private void QuickRefPointBucketButton_Pressed(object sender, EventArgs e)
        {
            if (bQuickRefBucket == true)
            {
                MenuButton_OpenButtons();
                bQuickRefBucket = false;

                if (drawImageClass.bBigBucketView != bPrevoisBigBucket)
                {
                    drawImageClass.bBigBucketView = bPrevoisBigBucket;
                    drawImageClass.bRecalcBucketView = true;
                }
            }
            else
            {
                drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TwoD;

                bPrevoisBigBucket = drawImageClass.bBigBucketView;
                if (drawImageClass.bBigBucketView == false)
                {
                    drawImageClass.bBigBucketView = true;
                    drawImageClass.bRecalcBucketView = true;
                    drawImageClass.bBigBucketView = true;
                }

                MenuButton_CloseButtons();
                this.QuickRefPointBucketButton.Visible = true;
                this.MenuButton.Visible = false;
                bQuickRefBucket = true;
            }
        }

        /// <summary>
        /// Starts only when a reference point and digging settings exist, and only from NotActive;
        /// a press during a running sequence does nothing. Starting stops live drawing, waits for
        /// the current frame, shows the first changing-point window and offers OK and Cancel.
        /// </summary>
        private void ChangingPointButton_Pressed(object sender, EventArgs e)
        {
            if (drawImageClass.ReferencePointSet && drawImageClass.DiggingSettingsSet)
            {
                TypeOfButtonPressed = enumTypeOfButtonPressed.ChangingPointButton_Pressed;
                switch (changingPointGoingEnum)
                {
                    case ChangingPointGoing.ChangingPointFirstSequence:
                    case ChangingPointGoing.ChangingPointSecondSequenxe:
                        {
                            break;
                        }
                    case ChangingPointGoing.ChangingPointNotActive:
                        {
                            changingPointGoingEnum = ChangingPointGoing.ChangingPointFirstSequence;
                            Invisible_ButtonsExceptOKCancel();
                            this.bDraw = false;
                            HighPerformanceTimer lateTimer = new HighPerformanceTimer();
                            while (bFinishedDrawing == false)
                            {
                                if (lateTimer.TimeElapsed() > 10)
                                {
                                    break;
                                }
                            }
                            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnFirstChangePointWindow();
                            OKCancelVisible();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Same exit order as the sound settings handler, showing MainVerificationWindow.
        /// </summary>
        private void VerifyButton_Pressed(object sender, EventArgs e)
        {
            this.mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }

            MainVerificationWindow mainVerificationWindow = new MainVerificationWindow(mainMenuForm);

            mainVerificationWindow.Visible = true;
            mainVerificationWindow.Activate();

            var lateTimer = new HighPerformanceTimer();
            while (!mainMenuForm.bNewSensorData_ActionsFinished)
            {
                if (lateTimer.TimeElapsed() > 10) break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Finishes the workflow recorded in TypeOfButtonPressed. A changing point takes two OKs:
        /// the first stores the first point and shows the second window; the second stores the
        /// second point, resumes drawing and reopens the menu. Any other recorded button does
        /// nothing.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            switch (TypeOfButtonPressed)
            {
                case enumTypeOfButtonPressed.ReferenceButton_Pressed:
                    switch (ReferenceMode)
                    {
                        case enumReferenceMode.RefLaser:

                            ToDoWhenLaserVerified();

                            break;
                        case enumReferenceMode.RefBucket:
                            OK_Button_Pressed_RefBucket();
                            break;
                    }

                    break;
                case enumTypeOfButtonPressed.ChangingPointButton_Pressed:
                    switch (changingPointGoingEnum)
                    {
                        case ChangingPointGoing.ChangingPointFirstSequence:
                            {
                                changingPointGoingEnum = ChangingPointGoing.ChangingPointSecondSequenxe;
                                drawImageClass.SetFirstChangePoint();
                                PictureBox_ZalriViaForm.Image = drawImageClass.ReturnSecondChangePointWindow();

                                break;
                            }
                        case ChangingPointGoing.ChangingPointSecondSequenxe:
                            {
                                changingPointGoingEnum = ChangingPointGoing.ChangingPointNotActive;
                                drawImageClass.SetSecondChangePoint();
                                this.bDraw = true;
                                MenuButton_OpenButtons();
                                break;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// Finishes laser referencing, either from OK or when DrawImageClass reports a
        /// semi-automatic reference. The laser is switched off only if the coordinator connection
        /// is confirmed. The plane, grade, trench and bucket-defined modes finish in one call and
        /// collapse the menu; the profile, canal and wall modes need two calls.
        /// </summary>
        private void ToDoWhenLaserVerified()
        {
            if (mainMenuForm.bCoordinatorConnectionConfirmed)
            {
                mainMenuForm.serialPortSupervisor.Turn_OFF_Laser();
            }

            switch (selectedDiggingMode)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.TrenchDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    drawImageClass.SetReferencePointLaser();
                    drawImageClass.SetModeToNormalDigging();
                    drawImageClass.bLaserReferenceMode = false;
                    this.bDraw = true;
                    MenuButton_CloseButtons();
                    break;

                case Possible_Projects_OneDTwoD.ProfileDigging:
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    switch (partOfLaserReferenceEnum)
                    {
                        case PartOfLaserReference.GetLaserBeam:
                            // First call: stores the laser height and freezes live drawing. It
                            // then waits for the running frame to finish before showing the laser
                            // reference window, so the window is not overwritten.
                            this.bDraw = false;
                            this.partOfLaserReferenceEnum = PartOfLaserReference.SetBucketTip;
                            drawImageClass.SetReferenceHeightForLaserProfileWallCanal();
                            ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer lateTimer = new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();
                            while (bFinishedDrawing == false)
                            {
                                if (lateTimer.TimeElapsed() > 10)
                                {
                                    break;
                                }
                            }
                            PictureBox_ZalriViaForm.Image = drawImageClass.ReturnRefLaserWindow();

                            break;
                        // Second call: sets the reference point from the stored laser height,
                        // returns to normal digging with live drawing, and opens the menu.
                        case PartOfLaserReference.SetBucketTip:
                            drawImageClass.SetReferencePointLaser(drawImageClass.fLaserHeightForProfileCanalAndWall);
                            drawImageClass.SetModeToNormalDigging();
                            drawImageClass.bLaserReferenceMode = false;
                            this.bDraw = true;
                            MenuButton_OpenButtons();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the reference from the current bucket position, then returns to normal digging with
        /// live drawing and a collapsed menu. OK uses it in bucket mode, and one-touch referencing
        /// calls it directly.
        /// </summary>
        private void OK_Button_Pressed_RefBucket()
        {
            drawImageClass.SetReferencePointBucket();
            drawImageClass.SetModeToNormalDigging();
            this.bDraw = true;
            MenuButton_CloseButtons();
        }

        /// <summary>
        /// Returns to the main menu form, which is shown, activated and enabled before this screen
        /// is disposed.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.colorToSHow = ColorToShow.Regular;

            if (mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }

            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;

            DisposeAndClose();
        }

        /// <summary>
        /// Asks the supervisor to reset the sensors and coordinator; this screen stays open.
        /// </summary>
        private void RESETButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.ResetSensorsAndCoordinator();
        }

        private void OKCancelVisible()
        {
            OKButton.Visible = true;
            CancelsButton.Visible = true;
        }

        /// <summary>
        /// Hides every button except OK and Cancel, leaving their state unchanged, and clears
        /// MenuButton's pressed state.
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

        private void OKCancelInVisible()
        {
            OKButton.Visible = false;
            CancelsButton.Visible = false;
        }

        /// <summary>
        /// Shows the expanded menu by the same rules as MenuButton_OpenButtons, but leaves the menu
        /// image and OK/Cancel unchanged. The length and log buttons are only ever switched on
        /// here, so when their rule fails they keep whatever state they had.
        /// </summary>
        private void Visible_ButtonsExceptOKCancel()
        {
            MainMenuButton.Visible = true;
            ReferenceButton.Visible = true;
            if (ZalriVia.UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse)
                    || bOneTouchLengthReferencing)
            {
                ReferenceLengthButton.Visible = true;
            }
            QuickBucketButton.Visible = true;
            DiggingSettingsButton.Visible = true;
            MenuButton.ButtonPressed = true;
            MeasureButton.Visible = true;
            QuickRefPointBucketButton.Visible = true;

            // Same mode and compass rule that ButtonSettings used to decide whether a real
            // changing-point button was created.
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
            // The extendable arm setting is read again for the current excavator each time the
            // menu is shown.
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
            if (mainMenuForm.ShowLogButtonInDiggingWindow)
            {
                LogSystemButton.Visible = true;
            }
            MenuButton.Visible = true;
        }

        /// <summary>
        /// Collapsed menu: only MenuButton stays visible, plus the reference and length-reference
        /// buttons when their one-touch flags are set, and OK and Cancel are hidden. In the Regular
        /// colour scheme the menu button shows the open arrow; in White and Black its image stays
        /// as it is.
        /// </summary>
        private void MenuButton_CloseButtons()
        {
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuOpenPicture;
                    break;
                case ColorToShow.White:
                    break;
                case ColorToShow.Black:
                    break;
            }
            MainMenuButton.Visible = false;
            MenuButton.Visible = true;
            // One-touch buttons stay reachable with the menu collapsed.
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
        /// Expanded menu: shows the back button and the working buttons by the same rules as
        /// Visible_ButtonsExceptOKCancel and hides OK and Cancel. In the Regular scheme the menu
        /// button shows the close arrow.
        /// </summary>
        private void MenuButton_OpenButtons()
        {
            switch (mainMenuForm.colorToSHow)
            {
                case ColorToShow.Regular:
                    MenuButton.Image = MenuClosePicture;
                    break;
                case ColorToShow.White:
                    break;
                case ColorToShow.Black:
                    break;
            }
            MainMenuButton.Visible = true;
            MenuButton.Visible = true;
            ReferenceButton.Visible = true;
            if (ZalriVia.UsefulBoolMethods.ShowDigLengthButton(drawImageClass.bShowDiggingLength, drawImageClass.updateExcavator.partOfBucketTipToUse)
                    || bOneTouchLengthReferencing)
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
            if (mainMenuForm.ShowLogButtonInDiggingWindow)
            {
                LogSystemButton.Visible = true;
            }
            OKCancelInVisible();
        }

        /// <summary>
        /// Leaves only OK visible; Cancel and every other button are hidden.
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

        /// <summary>
        /// Designer disposal of the components container, which InitializeComponent never fills.
        /// The buttons and other resources are released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup: DPI autoscaling at 96 dpi and a default client size. Window settings are
        /// applied afterwards in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingForm2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingForm2D";
            this.Text = "DiggingForm2D";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
