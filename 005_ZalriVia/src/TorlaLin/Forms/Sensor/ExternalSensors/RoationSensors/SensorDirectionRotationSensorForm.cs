/*
 * Lets the operator set which rotation direction counts as normal for a rotation sensor while
 * watching a live arrow. Setup starts angle reading on the sensor and a 200 ms timer. Each tick
 * redraws the background, the direction and connection status text, and an arrow turned by the
 * angle measured since the first nonzero reading. Normal sets ClockWise and Reverse sets
 * CounterClockWise. SaveAndExit then stores the sensor again if the direction changed and returns
 * to EnterRotationSensorForm; Back returns there without saving. DisposeAndClose detaches the
 * timer, stops angle reading and releases the controls.
 */
#region

using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;

#endregion

namespace TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors
{
    public class SensorDirectionRotationSensorForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NormalButton;
        private PictureBoxButton ReverseButton;
        /// <summary>
        /// Only EnterSensor exists, so Back has a single target.
        /// </summary>
        private WindowComeFromEnum windowComeFrom;
        private RotationSensorClass rotationSensor;
        /// <summary>
        /// Direction on entry; SaveAndExit compares it with the current direction to decide whether
        /// the sensor must be stored again.
        /// </summary>
        private RotationSensorClass.EncoderDirectionEnum turnModeOnEnter;

        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Cleared while a tick draws. A tick that finds it false skips drawing, and
        /// DisposeAndClose waits for it to become true.
        /// </summary>
        private bool finishedDrawing = true;
        /// <summary>
        /// Baseline is the first nonzero raw reading, so the arrow starts at zero. While every
        /// reading is zero, firstAngle stays 0.
        /// </summary>
        private bool firstAngleSet;
        private float firstAngle;

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFromEnum
        {
            EnterSensor,
        }

        public SensorDirectionRotationSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            // Read before setup, so turnModeOnEnter holds the direction the sensor had when the
            // screen opened.
            this.turnModeOnEnter = this.rotationSensor.EncoderDirection;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);//K_161128: OBS! Match changes with standard.

            NormalButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Normal);
            NormalButton.Pressed += new EventHandler(this.NormalButton_Pressed);//K_161128: OBS! Match changes with standard.

            ReverseButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Reverse);
            ReverseButton.Pressed += new EventHandler(this.ReverseButton_Pressed);//K_161128: OBS! Match changes with standard.

            // Reading starts before the timer so ticks have angles to show; DisposeAndClose stops
            // it with StopReadingAngles.
            rotationSensor.StartReadingAngles();

            // Enabled in the initializer, so ticks begin once the message loop runs; the handler
            // is attached on the same thread before any tick can fire.
            timer = new Timer
            {
                Interval = 200,
                Enabled = true,
            };
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.finishedDrawing)
            {
                // A raw reading of exactly 0 counts as not yet available.
                if (!firstAngleSet && System.Convert.ToSingle(rotationSensor.RawAngle) != 0) {
                    firstAngleSet = true;
                    firstAngle = System.Convert.ToSingle(rotationSensor.RawAngle);
                }
                // With a first reading of 30 and a current reading of 45 the arrow shows 15
                // degrees. Before the baseline is set, the raw angle is shown unchanged.
                Single imuAngleInDeg = System.Convert.ToSingle(rotationSensor.RawAngle) - firstAngle;
                this.finishedDrawing = false;
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(mainMenuForm.allTextStrings.Sensor_Direction);
                stringBuilder.Append(": ");
                stringBuilder.Append(mainMenuForm.gmc.getStringsMethods.GetDirection(rotationSensor.EncoderDirection));
                stringBuilder.Append("\r\n");
                stringBuilder.Append(mainMenuForm.allTextStrings.Sensor_Status);
                stringBuilder.Append(": ");
                stringBuilder.Append(mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus));

                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(stringBuilder.ToString(), Graphics_ZalriViaForm);

                // Degrees are converted to radians with fdeg2rad, so 15 degrees gives about 0.262.
                // The arrow is laid out over the whole form rectangle.
                mainMenuForm.gmc.graphBitmapMet.DrawArrowDirection(Graphics_ZalriViaForm, imuAngleInDeg * ZalriVia.UseFul_Constants.fdeg2rad, new Rectangle(0, 0, this.Width, this.Height));

                // Refresh pushes the finished drawing to the screen.
                PictureBox_ZalriViaForm.Refresh();
                finishedDrawing = true;
            }
        }

        private void ReverseButton_Pressed(object sender, EventArgs e)
        {
            this.rotationSensor.EncoderDirection = RotationSensorClass.EncoderDirectionEnum.CounterClockWise;
            this.SaveAndExit();
        }

        private void NormalButton_Pressed(object sender, EventArgs e)
        {
            this.rotationSensor.EncoderDirection = RotationSensorClass.EncoderDirectionEnum.ClockWise;
            this.SaveAndExit();
        }

        private void SaveAndExit()
        {
            // Stores the sensor again only when the direction differs from the one on entry: it is
            // marked uncalibrated, the stored rotation sensor at index 0 of the current machine is
            // deleted, and this one is added. Picking the same direction only returns.
            if (this.turnModeOnEnter != this.rotationSensor.EncoderDirection)
            {
                this.rotationSensor.Calibrated = false;
                this.mainMenuForm.ex.DeleteRotationSensor(0, this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
                this.mainMenuForm.ex.AddNewRotationSensor(this.rotationSensor, this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName);
            }
            new EnterRotationSensorForm(mainMenuForm, this.rotationSensor) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Leaves without saving. The chosen direction is only set on the sensor by the Normal
            // and Reverse buttons.
            switch (windowComeFrom)
            {
                case WindowComeFromEnum.EnterSensor:
                    new EnterRotationSensorForm(mainMenuForm, this.rotationSensor) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
            }
        }

        public override void DisposeAndClose()
        {
            // The handler is detached first so no new tick starts drawing. The loop then waits
            // while finishedDrawing is false, and only after that are the timer disposed and angle
            // reading stopped.
            this.timer.Tick -= new EventHandler(this.timer_Tick);
            while (!this.finishedDrawing) { }
            this.timer.Dispose();
            this.rotationSensor.StopReadingAngles();
            if (this.BackButton != null) {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NormalButton != null) {
                this.NormalButton.Pressed -= new EventHandler(this.NormalButton_Pressed);
            }
            if (this.ReverseButton != null) {
                this.ReverseButton.Pressed -= new EventHandler(this.ReverseButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null) {
                this.BackButton.Dispose();
            }
            if (this.ReverseButton != null) {
                this.ReverseButton.Dispose();
            }
            if (this.NormalButton != null) {
                this.NormalButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region "Windows Form Designer generated code "

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when disposing is true, then calls the base form.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //ChooseTypeOfZalriViaWorkForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
