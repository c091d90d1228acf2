/*
 * Shows a battery status screen with one row per detected sensor: its name and a battery icon,
 * redrawn every second until OK is pressed or the serial port supervisor raises one of its two
 * fault events. AddControlsAndCreateObjects works out which sensors are present from the names
 * reported by mainMenuForm.ex, and drops the articulated boom and tilt sensors when their disabled
 * flag reads true. It then creates one BatteryPowerIcon per included sensor in a fixed order,
 * draws once and starts the timer. DrawScreen walks the same flags in the same order, so each text
 * row lines up with the icon built for it. All paths out go through DisposeAndClose, which unhooks
 * the events and timer, disposes the drawing objects and closes the form.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Sensor
{
    /// <summary>
    /// Modal-style status screen built on ZalriViaForm, whose shared bitmap, Graphics_ZalriViaForm
    /// and PictureBox_ZalriViaForm it draws into.
    /// </summary>
    public class BatteryWarningForm : ZalriViaForm
    {
        #region Class variables
        /// <summary>
        /// Receive the out value of each sensor's battery voltage getter and are overwritten each
        /// time that sensor is read.
        /// </summary>
        private short BoomLQI;
        private short ArmLQI;
        private short BucketLQI;
        private short PitchRollCompassLQI;
        private short ArticBoomLQI;
        private short TiltBucketLQI;
        /// <summary>
        /// Row index for the current layout pass; it is reset to 0 before each pass and incremented
        /// once per included sensor, so the Nth included sensor gets index N-1.
        /// </summary>
        private int iNumberOfSensorsBatteryDrawn;

        private Color ScreenBitmapBackGroundColor;

        private PictureBoxButton OKButton;

        /// <summary>
        /// White brush used for every string on this screen; it is released in DisposeAndClose.
        /// </summary>
        private SolidBrush DiggingHeightBrush;
        private Timer windowsFormsTimer;
        /// <summary>
        /// Hold only the reading of the sensor handled most recently, because each row overwrites
        /// them before passing them to ReturnBatteryPowerStatus.
        /// </summary>
        private float fBatteryVoltage = -500.0f;
        private float fTemperatureCelcius = -500.0f;

        string sBoomSensorString;
        string sPitchRollSensorString;
        string sArmSensorString;
        string sBucketSensorString;
        string sArticBoomSensorString;
        string sTiltSensorString;

        private BatteryPowerIcon Boom_PowerIcon;
        private BatteryPowerIcon Arm_PowerIcon;
        private BatteryPowerIcon Bucket_PowerIcon;
        private BatteryPowerIcon PitchRoll_PowerIcon;
        private BatteryPowerIcon ArticBoom_PowerIcon;
        private BatteryPowerIcon Tilt_PowerIcon;

        /// <summary>
        /// Decide which icons are created and which rows are drawn; an icon field is only used when
        /// its flag is true, so the flags must not change after setup.
        /// </summary>
        bool bPitchRollIncluded = false;
        bool bArmIncluded = false;
        bool bBoomIncluded = false;
        bool bTiltIncluded = false;
        bool bArticBoomIncluded = false;
        bool bBucketIncluded = false;

        private System.ComponentModel.IContainer components = null;
        #endregion Class variables

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because every string,
        /// sensor reading and helper there is reached through it.
        /// </summary>
        public BatteryWarningForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        #region BUTTON METHODS

        #region OKButton_Pressed
        /// <summary>
        /// Closing is the only action on this screen.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            DisposeAndClose();
        }
        #endregion OKButton_Pressed

        #endregion BUTTON METHODS

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Builds all state in one pass: text strings, sensor flags, window and button setup, event
        /// subscriptions, timer, icons, then the first drawing.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                DiggingHeightBrush = new SolidBrush(DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);

                // Sensor labels are read once here and reused on every redraw.
                sBoomSensorString = mainMenuForm.allTextStrings.Sensor_Boom;
                sBucketSensorString = mainMenuForm.allTextStrings.Sensor_Bucket;
                sArmSensorString = mainMenuForm.allTextStrings.Sensor_Arm;
                sPitchRollSensorString = mainMenuForm.allTextStrings.Sensor_PitchRoll;
                sArticBoomSensorString = mainMenuForm.allTextStrings.Sensor_ArticBoom;
                sTiltSensorString = mainMenuForm.allTextStrings.Sensor_TiltBucket;

                // Each reported name is compared with the supervisor's known names. Two different
                // names both map to the arm, and two map to pitch/roll. Unmatched names are
                // ignored, and a repeated name just sets the same flag again.
                string[] StringOfDetectedSensors = mainMenuForm.ex.GetAllSensorNamesSystem();
                for (int i = 0; i < StringOfDetectedSensors.Length; i++)
                {
                    if (StringOfDetectedSensors[i] == mainMenuForm.ex.ArmLaserSensorString)
                        bArmIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.ArmSensorString)
                        bArmIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.BoomSensorString)
                        bBoomIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.TiltBucketSensorString)
                        bTiltIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                        bPitchRollIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.PitchRollSensorString)
                        bPitchRollIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.ArticBoomSensorString)
                        bArticBoomIncluded = true;
                    else if (StringOfDetectedSensors[i] == mainMenuForm.ex.BucketSensorString)
                        bBucketIncluded = true;
                }
                // Both flags start as true, so unless the read sets them to false, these two
                // sensors are treated as disabled and left off the screen.
                bool bIsArticBoomDisabled = true; // default is disabled
                bool bIsTiltDisabled = true; // default is disabled
                mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bIsArticBoomDisabled);
                mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bIsTiltDisabled);
                // This step can only remove a detected sensor; a disabled flag of false never adds
                // one that was not reported.
                if (bIsArticBoomDisabled && bArticBoomIncluded)
                    bArticBoomIncluded = false;
                if (bIsTiltDisabled && bTiltIncluded)
                    bTiltIncluded = false;
                // The standard window settings are applied before the OK button is created on this
                // form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;

                LabelSettings();

                // Through these delegates the supervisor keeps a reference to this form until
                // DisposeAndClose removes them. Either event closes the screen.
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException += new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException);
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);

                // Ticks once per second; it is only enabled after the first DrawScreen at the end
                // of setup.
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 1000;

                // Starts the icon layout at the first row.
                iNumberOfSensorsBatteryDrawn = 0;

                // The order Boom, Arm, ArticBoom, Bucket, PitchRoll, Tilt must match DrawScreen.
                // Icons sit at x 300 and y 110 + 50n, so if Boom is absent, Arm takes n 0 at y
                // 110, and a third included sensor lands at y 210.
                if (bBoomIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);
                    // Temperature is read before voltage. Both feed ReturnBatteryPowerStatus for
                    // the icon's initial state, and the icon keeps the Graphics object and the
                    // fixed position it is given here.
                    Boom_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }
                if (bArmIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);
                    Arm_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }
                if (bArticBoomIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);
                    ArticBoom_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }
                if (bBucketIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);
                    Bucket_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }
                if (bPitchRollIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                    PitchRoll_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }
                if (bTiltIncluded)
                {
                    fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                    fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);
                    Tilt_PowerIcon = new BatteryPowerIcon(true, mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius), Graphics_ZalriViaForm, new Point(300, 110 + 40 * iNumberOfSensorsBatteryDrawn + 10 * iNumberOfSensorsBatteryDrawn));  // Create status indicator
                    iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
                }

                // Draws before the timer starts, so the screen is filled at once rather than after
                // the first second.
                DrawScreen();
                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException OOMne)
            {
                // On out-of-memory, reports the total managed memory, disposes the form's picture
                // box, forces a collection and waits for finalizers, then reruns the whole setup
                // and returns.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Dispose image to free resources to attempt to prevent memory issue
                PictureBox_ZalriViaForm.Dispose();
                // attempt to free memory
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOMne.ToString();
                // Now try a restart of add controls and objects
                AddControlsAndCreateObjects();
                return;
            }
            catch (Exception e)
            {
                // Any other exception ends setup at the step that threw, with no message shown.
                // Because the timer is enabled last, the screen is then not refreshed.
                e.ToString();
            }
        }
        #endregion AddControlsAndCreateObjects

        #region serialPortSupervisor_SerialPortReadTimeOutException
        /// <summary>
        /// A serial read timeout from the supervisor closes this screen.
        /// </summary>
        private void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            DisposeAndClose();
        }
        #endregion serialPortSupervisor_SerialPortReadTimeOutException

        #region serialPortSupervisor_SensorsNotRespondingException

        /// <summary>
        /// Sensors not responding also closes this screen, through the same path as OK.
        /// </summary>
        private void serialPortSupervisor_SensorsNotRespondingException(object sender, EventArgs e)
        {
            DisposeAndClose();
        }
        #endregion serialPortSupervisor_SensorsNotRespondingException

        #region windowsFormsTimer_Tick
        /// <summary>
        /// Each second the rows are re-read and redrawn, and the form is brought to the front and
        /// given focus so it stays on top.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            DrawScreen();
            this.BringToFront();
            this.Focus();
        }
        #endregion windowsFormsTimer_Tick

        #region DisposeAndClose
        /// <summary>
        /// Teardown order: unhook the supervisor events, stop and unhook the timer, release the
        /// picture box, OK button and brush, then close the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region mainMenuForm & serialPortSupervisor Exceptions / Timers, Events

            if (mainMenuForm != null)
            {
                // Removal with a new delegate instance works because delegates compare equal when
                // target and method match.
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException -= new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException);
            }

            // Other used timers, events etc.
            windowsFormsTimer.Enabled = false;
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            #endregion mainMenuForm & serialPortSupervisor Exceptions / Timers, Events

            // Picture boxes

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Buttons
            if (OKButton != null)
                OKButton.Dispose();

            // Button events
            #region Remove button events
            if (OKButton != null)
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            #endregion Remove button events

            // Other picture boxes
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Other buttons
            if (OKButton != null)
                OKButton.Dispose();

            // Other graphics objects
            if (DiggingHeightBrush != null)
                DiggingHeightBrush.Dispose();

            // Final close and dispose of the form itself through the shared helper.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose

        #region LabelSettings
        private void LabelSettings()
        {
            
        }
        #endregion LabelSettings

        #region DrawScreen
        /// <summary>
        /// Redraws the whole screen from scratch: clear, scaled background, header at (30, 30),
        /// then one row per included sensor with fresh readings.
        /// </summary>
        private void DrawScreen()
        {
            // The clear colour is covered at once by the background image, which fills the whole
            // bitmap.
            Graphics_ZalriViaForm.Clear(Color.Red);

            // The untouched background bitmap from the main menu is scaled from its full size onto
            // the full form bitmap, erasing the previous frame's rows.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel); // Draws new background

            // Resetting the counter restarts the rows at the top, matching the positions given to
            // the icons at creation.
            iNumberOfSensorsBatteryDrawn = 0;

            // The header is drawn in a 24-point font; the sensor rows below use a 20-point font
            // adjusted to the screen size.
            Graphics_ZalriViaForm.DrawString ( mainMenuForm.allTextStrings.Sensor_BatteryStatus + ":", FontClass.Font_Regular_24f, DiggingHeightBrush, 30.0f, 30.0f);

            if ( bBoomIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);
                // Text y is 100 + 50n, 10 pixels above the icon's y of 110 + 50n. For n 1 the
                // label is at 150 and the icon at 160.
                Graphics_ZalriViaForm.DrawString(sBoomSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                // The icon draws at its stored position; only the status passed here changes
                // between frames.
                Boom_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }
            if (bArmIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);
                Graphics_ZalriViaForm.DrawString(sArmSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                Arm_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }
            if (bArticBoomIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);
                Graphics_ZalriViaForm.DrawString(sArticBoomSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                ArticBoom_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }
            if (bBucketIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);
                Graphics_ZalriViaForm.DrawString(sBucketSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                Bucket_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }
            if (bPitchRollIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                Graphics_ZalriViaForm.DrawString(sPitchRollSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                PitchRoll_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }
            if (bTiltIncluded)
            {
                fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);
                Graphics_ZalriViaForm.DrawString(sTiltSensorString, FontClass.Font_Regular_20f.AdjustToScreenSize(), DiggingHeightBrush, 30.0f, 100 + 40.0f * iNumberOfSensorsBatteryDrawn + 10.0f * iNumberOfSensorsBatteryDrawn);
                Tilt_PowerIcon.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));  // Draw the icon
                iNumberOfSensorsBatteryDrawn++; // Increase the number of sensor displaying a battery icon
            }

            // The picture box is refreshed so the new bitmap contents appear.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion DrawScreen

        #region ButtonSettings
        /// <summary>
        /// Gets the OK button from the shared button helper with localized text; the Pressed
        /// handler added here is removed in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        #endregion ButtonSettings

        #region Dispose
        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// Designer layout: DPI auto-scaling at 96, scrolling enabled, client area 638 by 455.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "BatteryWarningForm";
            this.Text = "BatteryWarningForm";
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent

    }
}
