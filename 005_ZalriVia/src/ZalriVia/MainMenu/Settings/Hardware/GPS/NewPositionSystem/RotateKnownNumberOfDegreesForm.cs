/*
 * Runs a two-press calibration of a rotation sensor. The constructor starts the sensor's angle
 * reading. The first Calibrate press stores the raw angle as a baseline and starts a 200 ms timer,
 * which redraws the live angle relative to that baseline plus the connection status. The second
 * press stores the end angle and stops the timer. Equal readings open an error form; otherwise the
 * sensor is flagged calibrated and the next form gets the GetAngleDiff result. Every exit goes
 * through DisposeAndClose, which stops the angle reading.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.Properties;
using System.ComponentModel;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class RotateKnownNumberOfDegreesForm : ZalriViaForm
    {
        readonly private IContainer components = null;
        PictureBoxButton BackButton;
        PictureBoxButton CalibrateButton;
        Timer timer;

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WindowComeFromEnum
        {
            EnterSensor,
        }
        /// <summary>
        /// Decides where Back leads, and is passed on to the next form after a successful
        /// calibration.
        /// </summary>
        WindowComeFromEnum windowComeFrom;

        RotationSensorClass rotationSensor;

        /// <summary>
        /// Raw angle at the first Calibrate press; the timer shows readings relative to it.
        /// </summary>
        double firstAngle;
        /// <summary>
        /// Raw angle at the second press; it is compared with firstAngle before the difference is
        /// taken.
        /// </summary>
        double secondAngle;
        /// <summary>
        /// False until the first press and then never reset. After an error, further presses keep
        /// re-reading secondAngle against the same baseline.
        /// </summary>
        bool startedCalibrating;

        /// <summary>
        /// Set false while a tick redraws, so a tick that comes before the previous redraw returns
        /// skips drawing instead of overlapping it.
        /// </summary>
        private bool finishedDrawing = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        internal RotateKnownNumberOfDegreesForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming,
            RotationSensorClass rotationSensor)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // Angle reading starts here, before any button exists; DisposeAndClose holds the
            // matching stop.
            rotationSensor.StartReadingAngles();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                            mainMenuForm.allTextStrings.Sensors_PushCalibrateThenRotateCutterHeadKnownNumber, Graphics_ZalriViaForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
            CalibrateButton.Pressed += new EventHandler(CalibrateButton_Pressed);

            // The timer is created disabled and is only enabled by the first Calibrate press, so
            // no live angle is drawn before a baseline exists.
            timer = new Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (finishedDrawing)
            {
                finishedDrawing = false;
                // The background is repainted first so the previous status text is cleared before
                // the new lines are drawn.
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                int posX = 0;
                // Shows RawAngle minus firstAngle without wrapping: a baseline of 10 and a reading
                // of 55.5 show 45.5. posX is passed by reference so the next status line is laid
                // out after this one.
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + 
                    mainMenuForm.allTextStrings.Sensor_Angle.ToLower(),
                    (rotationSensor.RawAngle - firstAngle).ToString(), ref posX, mainMenuForm,
                    Graphics_ZalriViaForm, StatusLineCondition.OK);

                // Both branches draw the same label and status text; only the condition differs,
                // marking any status other than OK as NotOK.
                if (rotationSensor.ConnectionStatus != ZalriVia.GraphicClasses.ZalriViaForm.ConnectionStatus.OK)
                {
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_Status,
                        mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus), ref posX, mainMenuForm,
                        Graphics_ZalriViaForm, StatusLineCondition.NotOK);
                }
                else
                {
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_Status,
                        mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus), ref posX, mainMenuForm,
                        Graphics_ZalriViaForm, StatusLineCondition.OK);
                }

                PictureBox_ZalriViaForm.Refresh();
                finishedDrawing = true;
            }
        }

        void CalibrateButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm nextForm;

            if (!startedCalibrating)
            {
                startedCalibrating = true;
                // The baseline is captured before the timer starts, so the first tick already
                // shows a difference near zero.
                firstAngle = rotationSensor.RawAngle;
                timer.Enabled = true;
                CalibrateButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);
            }
            else
            {
                secondAngle = rotationSensor.RawAngle;
                timer.Enabled = false;
                // Detaching the tick handler as well as disabling the timer freezes the screen on
                // the last reading. DisposeAndClose detaches it again, which has no effect once it
                // is removed.
                timer.Tick -= new EventHandler(timer_Tick);
                // Exact equality of the two doubles means no rotation was registered. The message
                // reads as angle 1 equals angle 2, and this form stays open.
                if (firstAngle == secondAngle)
                {
                    nextForm = new GeneralErrorForm(this, ErrorState.NotValid, mainMenuForm.allTextStrings.Sensor_Angle + " 1 = " +
                        mainMenuForm.allTextStrings.Sensor_Angle + " 2\r\n");
                    nextForm.Visible = true;
                    nextForm.Activate();
                }
                else
                {
                    MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm,
                        mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,MessageBoxDP.Buttons.OK);
                    // ShowDialog blocks, so the Calibrated flag and the next form follow only
                    // after the message box is closed.
                    messageBox.ShowDialog();

                    rotationSensor.Calibrated = true;
                    
                    // GetAngleDiff gets secondAngle first and firstAngle second; this form closes
                    // only after the next form is shown.
                    nextForm = new PunchInNumberOfDegreesRotatedRotationSensorForm(mainMenuForm, windowComeFrom,
                        rotationSensor, IxraVo.UsefulMathMethods.GetAngleDiff(secondAngle,firstAngle));
                    nextForm.Visible = true;
                    nextForm.Activate();

                    DisposeAndClose();
                }
            }

        }
        
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only EnterSensor has a target; any other value leaves this form open.
            switch (windowComeFrom)
            {
                case WindowComeFromEnum.EnterSensor:
                    {
                        EnterRotationSensorForm backToForm
                        = new MainMenu.Settings.SensorSettings.EnterSensor.EnterRotationSensorForm(mainMenuForm, rotationSensor);
                        backToForm.Visible = true;
                        backToForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                default:
                    break;
            }
        }

        internal override void DisposeAndClose()
        {
            // Reading stops before the controls are released. The null checks cover objects that
            // setup never created.
            rotationSensor.StopReadingAngles();

            if (timer != null)
            {
                timer.Enabled = false;
                timer.Tick -= new EventHandler(timer_Tick);
                timer.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }

            if (CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (CalibrateButton != null)
            {
                CalibrateButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

    }
}
