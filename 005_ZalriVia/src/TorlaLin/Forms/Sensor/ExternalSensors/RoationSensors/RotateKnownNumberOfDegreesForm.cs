/*
 * Measures how far the cutter head turns by sampling the rotation sensor's raw angle at two
 * presses of one button. The first press stores the start angle, starts a 200 ms timer that
 * redraws the live angle change and connection status, and relabels the button Stop. The second
 * press stores the end angle and stops the timer. Equal angles are rejected; otherwise the sensor
 * is marked calibrated and the MathLibrary.GetAngleDiff result is handed to the form where the
 * operator enters the real degrees. Back returns to the sensor entry form, and DisposeAndClose
 * stops the angle reading.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System.Windows.Forms.VisualStyles;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors
{
    public class RotateKnownNumberOfDegreesForm : ZalriViaForm
    {
        /// <summary>
        /// Names the screen that opened this one; both calibration forms use it to choose where
        /// Back and Save lead.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFromEnum { EnterSensor, }



        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Controls.PictureBoxButton CalibrateButton;


        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Cleared while a tick is drawing and set again afterwards, so a tick that arrives
        /// mid-draw is skipped instead of drawing over the previous one.
        /// </summary>
        private bool finishedDrawing = true;
        private WindowComeFromEnum windowComeFrom;
        private RotationSensorClass rotationSensor;

        /// <summary>
        /// Raw angles read at the first and second calibrate press; their difference is the
        /// measured rotation.
        /// </summary>
        private double firstAngle;
        private double secondAngle;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// False until the first calibrate press, so the same button acts as Start the first time
        /// and Stop after that.
        /// </summary>
        private bool startedCalibrating = false;

        public RotateKnownNumberOfDegreesForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Reading starts here and is stopped in DisposeAndClose, so leaving through that
            // method ends the reading this form began.
            rotationSensor.StartReadingAngles();
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensors_PushCalibrateThenRotateCutterHeadKnownNumber, Graphics_ZalriViaForm);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
            CalibrateButton.Pressed += new System.EventHandler(this.CalibrateButton_Pressed);

            // The timer is created disabled. The first calibrate press enables it, so nothing is
            // redrawn before a start angle exists.
            timer = new Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            if (finishedDrawing)
            {
                finishedDrawing = false;

                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                int iCountY = 0;

                // The live value is a plain subtraction: a raw angle of 130.5 after a start of 100
                // shows 30.5. The value passed on at Stop comes from GetAngleDiff instead.
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_Angle.ToLower(), (rotationSensor.RawAngle - firstAngle).ToString(), ref iCountY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

                // Any status other than OK is drawn with the NotOK condition. The text comes from
                // the status value in both cases.
                if (rotationSensor.ConnectionStatus != RotationSensorClass.ConnectionStatusEnum.OK)
                {
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_Status, mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus), ref iCountY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.NotOK);
                }
                else
                {
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Sensor_Status, mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus), ref iCountY, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                }


                // Refresh shows the redrawn bitmap before the drawing guard is released.
                PictureBox_ZalriViaForm.Refresh();
                finishedDrawing = true;
            }
        }

        private void CalibrateButton_Pressed(object sender, EventArgs e)
        {
            if (!startedCalibrating)
            {
                startedCalibrating = true;
                // The start angle is taken at the press itself, not at the first timer tick.
                firstAngle = rotationSensor.RawAngle;


                timer.Enabled = true;

                CalibrateButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);
            }
            else
            {
                secondAngle = rotationSensor.RawAngle;

                timer.Enabled = false;
                // The handler is detached here and again in DisposeAndClose; removing a handler
                // that is no longer attached does nothing.
                timer.Tick -= new System.EventHandler(this.timer_Tick);




                // Exactly equal readings mean no measurable turn, which would make the later
                // divisor zero. After the error, startedCalibrating stays true and the timer stays
                // off, so the next press reads a new end angle against the same start angle.
                if (firstAngle == secondAngle)
                {
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NotValid, mainMenuForm.allTextStrings.Sensor_Angle + " 1 = " + mainMenuForm.allTextStrings.Sensor_Angle + " 2\r\n");
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                }
                else
                {
                    MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, MessageBoxDP.Buttons.OK);
                    // ShowDialog blocks until the message is dismissed, so Calibrated is set and
                    // the next form opens only after that.
                    messageBoxDP.ShowDialog();
                    rotationSensor.Calibrated = true;


                    // The next form is built, and calls StartReadingAngles, before this form's
                    // DisposeAndClose calls StopReadingAngles.
                    PunchInNumberOfDegreesRotatedRotationSensorForm punchInNumberOfDegreesRotatedRotationSensorForm = new PunchInNumberOfDegreesRotatedRotationSensorForm(mainMenuForm, windowComeFrom, rotationSensor, Mathematics.MathLibrary.GetAngleDiff(secondAngle, firstAngle));
                    punchInNumberOfDegreesRotatedRotationSensorForm.Show();
                    punchInNumberOfDegreesRotatedRotationSensorForm.Activate();
                    DisposeAndClose();
                }
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back applies nothing: the captured angles are dropped, and the sensor's Calibrated
            // flag and scale factor stay as they were.
            if (windowComeFrom == WindowComeFromEnum.EnterSensor)
            {
                EnterSensor.EnterRotationSensorForm enterSensorForm = new EnterSensor.EnterRotationSensorForm(mainMenuForm, rotationSensor);
                enterSensorForm.Show();
                enterSensorForm.Activate();
                DisposeAndClose();
            }
        }



        //+++++++++++++++++++++++++++++++++
        //"Destructor"
        public override void DisposeAndClose()
        {
            // Reading stops first. The timer is then disabled, unhooked and disposed, so no tick
            // draws on the drawing surface that is disposed below.
            rotationSensor.StopReadingAngles();

            if (timer != null)
            {
                timer.Enabled = false;
                timer.Tick -= new System.EventHandler(this.timer_Tick);
                timer.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }


            if (CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new System.EventHandler(this.CalibrateButton_Pressed);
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

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
