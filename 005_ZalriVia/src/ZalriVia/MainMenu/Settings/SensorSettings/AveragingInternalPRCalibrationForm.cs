/*
 * Lets the user adjust how many samples are averaged for the current machine's internal pitch/roll
 * sensor, in steps of 5, within the limits checked by Plus and Minus. The value is shown as a bar
 * on an off-screen bitmap. Each press of Plus, Minus or Factory writes the count through
 * mainMenuForm.ex, refreshes the bar values with SetDrawImageValuesFilter and calls SetAccStructs
 * on the GNSS accelerometer. The screen is redrawn from NewSensorData events; the form subscribes
 * to these during setup and unsubscribes in DisposeAndClose. Back returns to
 * AdvancedSensorSettingsForm.
 */
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    using System;
    using System.Drawing;

    using ZalriVia.DrawingClasses;
    using ZalriVia.GraphicClasses;

    using CalriLio;

    using MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;

    internal class AveragingInternalPRCalibrationForm : ZalriViaForm
    {
        #region Fields 
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Amount added or removed by each Plus or Minus press.
        /// </summary>
        private readonly int iValueToAddAverage = 5;
        /// <summary>
        /// Upper bound for the averaging count and the full length of the drawn bar. Plus refuses
        /// any step whose result would reach it.
        /// </summary>
        private readonly int iMaxAverage = 200;
        /// <summary>
        /// bStartDrawing and bDraw gate redrawing in the sensor data handler; within this class
        /// both stay true.
        /// </summary>
        private bool bStartDrawing = true;
        private bool bDraw = true;
        /// <summary>
        /// False only while a redraw is running. The sensor handler skips any event that arrives in
        /// the middle of a redraw, and DisposeAndClose waits for this to be true before disposing
        /// the drawing objects.
        /// </summary>
        private bool bFinishedDrawing = true;
        private DrawImageClass drawImageClass;
        private int iSelectedIndexIncoming;
        private PictureBoxButton BackButton, PlussButton, MinusButton, FactorySettingsButton;
        #endregion

        #region Constructors
        internal AveragingInternalPRCalibrationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexFromVarSet) {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Methods
        public override void AddControlsAndCreateObjects() {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The off-screen drawer is sized to the full screen resolution. It is switched to
            // variation calibration mode at the end of setup, after the values it draws have been
            // set.
            this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);
            this.ButtonSettings();
            this.LabelSettings();

            this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_SetAveraging + " " + this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName).ToString();
            this.SetDrawImageValuesFilter();

            // Subscribed only after drawImageClass and its bar values exist, because the handler
            // draws with them on the next sensor event.
            this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
            this.drawImageClass.SetModeToVariationCalibration();
        }
        #region Set
        private void ButtonSettings() {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this); this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.PlussButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), string.Empty); this.PlussButton.Pressed += new EventHandler(this.PlussButton_Pressed);
            this.MinusButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), string.Empty); this.MinusButton.Pressed += new EventHandler(this.MinusButton_Pressed);
            this.FactorySettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ZalriVia.Presentation.Components.ImageFileRetriever.Factory_128x128(), this.mainMenuForm.allTextStrings.Navigation_Factory); this.FactorySettingsButton.Pressed += new EventHandler(this.FactorySettingsButton_Pressed);
        }
        private void LabelSettings() {
        }
        /// <summary>
        /// Runs on each sensor data event. The main menu form's bNewSensorData_ActionsFinished flag
        /// is false while this handler works and is set back to true at the end, whichever branches
        /// ran.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e) {
            if (this.bStartDrawing) {
                this.mainMenuForm.bNewSensorData_ActionsFinished = false;
                if (this.bDraw) {
                    if (this.bFinishedDrawing) {
                        this.bFinishedDrawing = false;
                        // Renders the current bar into a new bitmap and repaints the picture box
                        // at once, instead of waiting for the message loop.
                        this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                        this.PictureBox_ZalriViaForm.Refresh();
                        this.bFinishedDrawing = true;
                    }
                }
            }
            this.mainMenuForm.bNewSensorData_ActionsFinished = true;
        }
        #endregion

        private void SetMaxVariationDrawImage() {
            this.drawImageClass.fLengthVariationCalibrationScale = this.iMaxAverage;
            this.drawImageClass.fVarianCalibrationValue = this.iMaxAverage - this.mainMenuForm.ex.ReadSensorMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName);
        }

        private void SetDrawImageValuesFilter() {
            this.drawImageClass.fLengthVariationCalibrationScale = this.iMaxAverage;
            // The bar value works out to the stored count itself. With a count of 50, the value is
            // 200 - (200 - 50) = 50 on a scale of 200, and the text ends in 50/200.
            this.drawImageClass.fVarianCalibrationValue = this.drawImageClass.fLengthVariationCalibrationScale - (this.iMaxAverage - (float)this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName));
            this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_SetAveraging + " " + this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName).ToString() + "/" + this.iMaxAverage.ToString();
        }

        private void FactorySettingsButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;

            // Reloads the accelerometer settings as Plus and Minus do, so the factory averaging
            // count applies at once.
            this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, ZalriVia.ReadWriteClasses.FileInputOutputConstants.iNumberOfTimesToAverageInitialValue);
            this.SetDrawImageValuesFilter();
            this.mainMenuForm.GnssController.gnssAccelerometer.SetAccStructs();

            this.Enabled = true;
        }
        private void MinusButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;

            // Refuses any step whose result would be 1 or less. From 10 the count goes to 5, but
            // from 6 the result 1 fails the > 1 check and the limit message is shown instead.
            if (this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) - this.iValueToAddAverage > 1) {
                this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) - this.iValueToAddAverage);
                this.SetDrawImageValuesFilter();

                // Called after the stored count and the bar have been updated, so the
                // accelerometer reads the count just written.
                this.mainMenuForm.GnssController.gnssAccelerometer.SetAccStructs();

                this.Enabled = true;
            }
            else {
                // The limit message leaves the stored count unchanged.
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
        }
        private void PlussButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;

            // Refuses any step that would reach the maximum. From 190 the count goes to 195, but
            // from 195 the sum of 200 is not below 200.
            if (this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.iValueToAddAverage < this.iMaxAverage) {
                this.mainMenuForm.ex.WriteSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.iValueToAddAverage);
                this.SetDrawImageValuesFilter();

                this.mainMenuForm.GnssController.gnssAccelerometer.SetAccStructs();

                this.Enabled = true;
            }
            else {
                TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e) {
            // Opens AdvancedSensorSettingsForm at index 0, then disposes this form.
            AdvancedSensorSettingsForm advancedSensorSettingsForm = new AdvancedSensorSettingsForm(this.mainMenuForm, 0);
            advancedSensorSettingsForm.Visible = true;
            advancedSensorSettingsForm.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose() {
            // Unsubscribes first so no new redraw can start. It then loops until any redraw
            // already running has finished, so drawImageClass and its bitmap are not disposed in
            // the middle of a draw.
            if (this.mainMenuForm != null) { this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData; }
            while (!this.bFinishedDrawing) { }
            if (this.drawImageClass != null) { this.drawImageClass.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.PlussButton != null) { this.PlussButton.Dispose(); }
            if (this.MinusButton != null) { this.MinusButton.Dispose(); }
            if (this.FactorySettingsButton != null) { this.FactorySettingsButton.Dispose(); }

            if (this.mainMenuForm != null) { this.mainMenuForm.serialPortSupervisor.NewSensorData -= this.serialPortSupervisor_NewSensorData; }
            if (this.BackButton != null) { this.BackButton.Pressed -= this.BackButton_Pressed; }
            if (this.PlussButton != null) { this.PlussButton.Pressed -= this.PlussButton_Pressed; }
            if (this.MinusButton != null) { this.MinusButton.Pressed -= this.MinusButton_Pressed; }
            if (this.FactorySettingsButton != null) { this.FactorySettingsButton.Pressed -= this.FactorySettingsButton_Pressed; }
            if (this.drawImageClass != null) { this.drawImageClass.Dispose(); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.PlussButton != null) { this.PlussButton.Dispose(); }
            if (this.MinusButton != null) { this.MinusButton.Dispose(); }
            if (this.FactorySettingsButton != null) { this.FactorySettingsButton.Dispose(); }

            // Closes and disposes the form itself once its drawing objects and buttons have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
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
            // AveragingInternalPRCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AveragingInternalPRCalibrationForm";
            this.Text = "AveragingInternalPRCalibrationForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
