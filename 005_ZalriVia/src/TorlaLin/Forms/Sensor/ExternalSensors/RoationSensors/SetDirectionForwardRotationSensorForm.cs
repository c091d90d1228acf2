/*
 * Calibrates a rotation sensor's straight-forward direction while the machine stands still. Setup
 * draws the instructions and a picture, then creates Back and Calibrate buttons and a disabled 200
 * ms timer. Calibrate enables the timer and runs CalibrateStraightForward on a thread-pool thread,
 * which sets calibrationSuccessful and then calibrationFinished. Until the UI-thread timer sees
 * calibrationFinished it draws a progress bar. Then it either marks the sensor calibrated, stores
 * it again and returns to the screen it came from, or opens an error form. Back is ignored while a
 * calibration runs.
 */
#region

using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Business.Kinematics;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using ZalriVia;

#endregion

namespace TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors
{
    public class SetDirectionForwardRotationSensorForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton CalibrateButton;
        /// <summary>
        /// Created disabled. Its Enabled state is the sign that a calibration has been started.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFromEnum
        {
            EnterSensor,
            DiggingWarining,
        }
        /// <summary>
        /// Chooses where the screen returns to after success or after Back.
        /// </summary>
        private WindowComeFromEnum windowComeFrom;
        private RotationSensorClass rotationSensor;
        /// <summary>
        /// The progress fraction is counter divided by maxCounts, so 25 of 100 gives 0.25.
        /// </summary>
        private int counter;
        private int maxCounts = 100;
        private bool finishedDrawing = true;
        /// <summary>
        /// Written by the worker thread and read by timer ticks. calibrationFinished is set only
        /// after calibrationSuccessful, so a tick that sees the run finished reads its result.
        /// </summary>
        private bool calibrationSuccessful;
        private bool calibrationFinished;

        public SetDirectionForwardRotationSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            this.rotationSensor = rotationSensor;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_RotationSensorDredge, Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(ZalriVia.Presentation.Components.ImageFileRetriever.DredgerPosAntRoll(), Graphics_ZalriViaForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);//K_161128: OBS! Match changes with standard.

            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
            CalibrateButton.Pressed += new EventHandler(this.CalibrateButton_Pressed);//K_161128: OBS! Match changes with standard.

            timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            // Only the handler is attached here; CalibrateButton_Pressed starts the timer.
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.finishedDrawing)
            {
                this.finishedDrawing = false;
                // The handler is detached before the message box, so ticks that fire during the
                // modal dialog do not run this branch again.
                if (calibrationFinished)
                {
                    this.Visible = false;
                    timer.Tick -= new EventHandler(timer_Tick);
                    if (calibrationSuccessful)
                    {
                        MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, MessageBoxDP.Buttons.OK);
                        messageBox.ShowDialog();
                        // The sensor is marked calibrated, the stored rotation sensor at index 0
                        // of the current machine is deleted, and this one is added.
                        rotationSensor.Calibrated = true;
                        mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
                        mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);

                        switch (windowComeFrom)
                        {
                            case WindowComeFromEnum.EnterSensor:
                                new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
                                this.DisposeAndClose();
                                break;
                            case WindowComeFromEnum.DiggingWarining:
                                // On the digging-warnings path the sensor object is disposed
                                // before DiggingWarningsForm checks the machine settings again.
                                rotationSensor.Dispose();
                                DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), System.String.Empty);
                                // Errors while showing the warnings form are ignored, and this
                                // form is closed afterwards anyway.
                                try
                                {
                                    diggingWarningsForm.Visible = true;
                                    diggingWarningsForm.Activate();
                                }
                                catch { }
                                this.DisposeAndClose();
                                break;
                        }
                    }
                    else
                    {
                        // On failure this hidden form becomes the owner of a GeneralErrorForm and
                        // is not disposed here.
                        new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
                    }
                }
                else
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    // Shows the progress fraction counter / maxCounts together with the sensor's
                    // connection status.
                    mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(Graphics_ZalriViaForm,(float)counter / maxCounts, mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, mainMenuForm.allTextStrings.Sensor_Status+" "+ mainMenuForm.gmc.getStringsMethods.GetString(rotationSensor.ConnectionStatus),counter,maxCounts, true, false);
                }
                this.finishedDrawing = true;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and ignores its state argument. It only sets the two flags
        /// and leaves all UI work to the timer.
        /// </summary>
        private void CalibrateSensor(object obj)
        {
            calibrationSuccessful = rotationSensor.CalibrateStraightForward();
            calibrationFinished = true;
        }

        private void CalibrateButton_Pressed(object sender, EventArgs e)
        {
            // A press while the timer is enabled does nothing. Because nothing here disables the
            // timer, only one calibration can be started per screen.
            if (timer.Enabled)
            {
                return;
            }
            timer.Enabled = true;
            // The timer is enabled before the work is queued, so the progress display starts right
            // away.
            ThreadPool.QueueUserWorkItem(CalibrateSensor);
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // While a calibration is running the timer handles leaving this screen.
            if (timer.Enabled && !calibrationFinished)
            {
                return;
            }
            switch (windowComeFrom)
            {
                case WindowComeFromEnum.EnterSensor:
                    new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
                // On this path DisposeAndClose runs inside the try, so it is skipped if showing
                // the warnings form throws.
                case WindowComeFromEnum.DiggingWarining:
                    rotationSensor.Dispose();
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), System.String.Empty);
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                        this.DisposeAndClose();
                    }
                    catch { }
                    return;
            }
        }

        /// <summary>
        /// Detaches the button handlers, disposes the picture box and the buttons, and hands the
        /// form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null) {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }if (this.CalibrateButton != null) {
                this.CalibrateButton.Pressed -= new EventHandler(this.CalibrateButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null) {
                this.BackButton.Dispose();
            }
            if (this.CalibrateButton != null) {
                this.CalibrateButton.Dispose();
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
