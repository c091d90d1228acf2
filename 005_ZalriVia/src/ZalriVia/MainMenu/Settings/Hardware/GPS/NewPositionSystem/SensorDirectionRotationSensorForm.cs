/*
 * Shows a live arrow for a rotation sensor's turning so the user can see whether it counts the
 * normal or the reverse way, then stores that choice. The constructor records the sensor's
 * direction on entry, and AddControlsAndCreateObjects starts the angle reading and a 200 ms timer.
 * Each tick redraws the arrow from the angle moved since the first nonzero reading. Normal and
 * Reverse set the direction and go through SaveAndExit, which rewrites the stored sensor only if
 * the direction differs from the entry one. DisposeAndClose stops the timer and the sensor reading
 * again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.MainMenu.Settings.Hardware.WholeSystem;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class SensorDirectionRotationSensorForm : ZalriViaForm
    {
        #region Kode der er tilføjet af designeren

        private System.ComponentModel.IContainer components = null;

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
            // AutoScaleDimensions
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

        private PictureBoxButton BackButton;
        private PictureBoxButton NormalButton, ReverseButton;
        /// <summary>
        /// Keeps the timer handler from starting a new drawing pass while one is running, and lets
        /// DisposeAndClose wait for a pass to finish.
        /// </summary>
        private bool finishedDrawing = true;
        private SensorDirectionRotationSensorForm.WindowComeFromEnum windowComeFrom;

        private RotationSensorClass rotationSensor;
        /// <summary>
        /// Direction the sensor had when the form opened; SaveAndExit compares against it to decide
        /// whether the stored sensor must be rewritten.
        /// </summary>
        private RotationSensorClass.EncoderDirectionEnum turnModeOnEnter;
       
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Set once the first nonzero raw angle has been seen; from then on firstAngle is the zero
        /// point of the arrow.
        /// </summary>
        private bool firstAngleSet = false;
        private float firstAngle;

        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
        internal enum WindowComeFromEnum { EnterSensor }
        /// <summary>
        /// mainMenuForm and rotationSensor must be assigned before AddControlsAndCreateObjects,
        /// which uses both, and turnModeOnEnter is read before any button can change the direction.
        /// </summary>
        internal SensorDirectionRotationSensorForm(MainMenuForm mainMenuFormIncoming, SensorDirectionRotationSensorForm.WindowComeFromEnum windowComeFromIncoming,
            RotationSensorClass rotationSensor)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            turnModeOnEnter = this.rotationSensor.EncoderDirection;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //labels
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //knapper
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NormalButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Normal);
            NormalButton.Pressed += new EventHandler(NormalButton_Pressed);

            ReverseButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Reverse);
            ReverseButton.Pressed += new EventHandler(ReverseButton_Pressed);

            // Starts the sensor's angle reading; both exits from this form call DisposeAndClose,
            // which stops it again.
            rotationSensor.StartReadingAngles();

            timer = new Timer();

            // Redraws five times a second.
            timer.Interval = 200;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (finishedDrawing == true)
            {
                // A raw reading of exactly zero is not taken as the zero point, so until a nonzero
                // angle arrives firstAngle stays 0 and the arrow follows the raw angle.
                if (firstAngleSet == false && (Convert.ToSingle(rotationSensor.RawAngle) != 0))
                {
                    firstAngleSet = true;
                    firstAngle = Convert.ToSingle(rotationSensor.RawAngle);
                }

                // Degrees moved since the zero point, e.g. a first reading of 30 and a current one
                // of 120 give 90.
                float angle = Convert.ToSingle(rotationSensor.RawAngle) - firstAngle;

                finishedDrawing = false;
                // The background is painted first so the previous text and arrow are wiped before
                // the new ones are drawn.
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                StringBuilder sb = new StringBuilder();
                sb.Append(mainMenuForm.allTextStrings.Sensor_Direction);
                sb.Append(": ");
                sb.Append(mainMenuForm.gmc.getStringsMethods.GetDirection(rotationSensor.EncoderDirection));
                sb.Append("\r\n");
                sb.Append(mainMenuForm.allTextStrings.Sensor_Status);
                sb.Append(": ");
                sb.Append(mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus));

                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(sb.ToString(), Graphics_ZalriViaForm);
                // Converts degrees to radians for the arrow, e.g. 90 * (pi / 180) gives about
                // 1.5708, and places it within the whole form's bounds.
                mainMenuForm.gmc.graphBitmapMet.DrawArrowDirection(Graphics_ZalriViaForm, angle * ((float)Math.PI / 180), new Rectangle(0, 0, this.Width, this.Height));
                // Drawing goes to the form's graphics; Refresh makes the picture box show the new
                // frame.
                PictureBox_ZalriViaForm.Refresh();
                finishedDrawing = true;
            }
        }

        void ReverseButton_Pressed(object sender, EventArgs e)
        {
            // Reverse stores CounterClockWise and Normal stores ClockWise; both then leave through
            // SaveAndExit.
            rotationSensor.EncoderDirection = RotationSensorClass.EncoderDirectionEnum.CounterClockWise;
            SaveAndExit();
        }

        void NormalButton_Pressed(object sender, EventArgs e)
        {
            rotationSensor.EncoderDirection = RotationSensorClass.EncoderDirectionEnum.ClockWise;
            SaveAndExit();
        }

        void SaveAndExit()
        {
            // Only a real change is saved, so pressing the button that matches the entry direction
            // skips this block. On a change the sensor is marked uncalibrated, and the sensor at
            // index 0 of the current excavator is deleted and added again with the new direction.
            if (turnModeOnEnter != rotationSensor.EncoderDirection)
            {
                rotationSensor.Calibrated = false;
                mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
            }

            // The sensor screen is reopened with the same sensor object, so it sees the chosen
            // direction whether or not it was rewritten.
            ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterRotationSensorForm enterSensorForm = new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterRotationSensorForm(mainMenuForm, rotationSensor);
            enterSensorForm.Visible = true;
            enterSensorForm.Activate();
            DisposeAndClose();
            return;
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only EnterSensor is handled; the direction has not been changed on this path, so
            // nothing is saved.
            switch (windowComeFrom)
            {
                case SensorDirectionRotationSensorForm.WindowComeFromEnum.EnterSensor:
                    {
                        ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterRotationSensorForm enterSensorForm = new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterRotationSensorForm(mainMenuForm, rotationSensor);
                        enterSensorForm.Visible = true;
                        enterSensorForm.Activate();
                        DisposeAndClose();
                        return;
                    }
            }
        }

        internal override void DisposeAndClose()
        {
            // The tick handler is detached first so no new drawing pass can start, then the loop
            // spins until finishedDrawing is true again before the timer is disposed.
            timer.Tick -= new EventHandler(timer_Tick);
            do
            {
            } while (finishedDrawing == false);

            timer.Dispose();
            // Pairs with StartReadingAngles in AddControlsAndCreateObjects.
            rotationSensor.StopReadingAngles();

            // Button handlers are detached before the buttons themselves are disposed.
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NormalButton != null)
                NormalButton.Pressed -= new EventHandler(NormalButton_Pressed);
            if (ReverseButton != null)
                ReverseButton.Pressed -= new EventHandler(ReverseButton_Pressed);
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (ReverseButton != null)
                ReverseButton.Dispose();
            if (NormalButton != null)
                NormalButton.Dispose();
            // The form itself is closed and released last, after its parts.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
