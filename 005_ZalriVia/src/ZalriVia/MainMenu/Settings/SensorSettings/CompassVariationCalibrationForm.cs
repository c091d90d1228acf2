/*
 * Adjusts one of two compass settings for the current machine, chosen by the PointInSequence value
 * passed to the constructor: the minimum new-value filter constant, or the maximum variation,
 * which is held in radians. Plus and Minus step the chosen value within limits, and Factory writes
 * the machine's initial value. Each of them writes through mainMenuForm.ex, refreshes the bar with
 * SetMaxVariationDrawImage or SetDrawImageValuesFilter, and then calls
 * SetVariationAndFilterConstants on the serial port supervisor. Plus lowers the stored value and
 * Minus raises it, because each bar is drawn as its maximum minus the stored value. Redrawing is
 * driven by NewSensorData events, and Back returns to AdvancedSensorSettingsForm.
 */
namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    using System;
    using System.Drawing;

    using ZalriVia.DrawingClasses;
    using ZalriVia.GraphicClasses;

    using CalriLio;

    using MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;

    internal class CompassVariationCalibrationForm : ZalriViaForm
    {
        #region Fields 
        /// <summary>
        /// Used to place Plus at position 3 and Minus at position 4 through
        /// Rectangle_RegularButton_RightBottom; Factory is at position 1.
        /// </summary>
        private const int count_CompassVariationCalibrationForm = 4;
        /// <summary>
        /// Filter constant step for each press.
        /// </summary>
        private readonly float fValueToAddFilterConstant = 0.025f;
        /// <summary>
        /// Maximum variation step: 5 degrees converted to radians, about 0.0873.
        /// </summary>
        private readonly float fValueToAddVariation = 5.0f * (float)Math.PI / 180;
        /// <summary>
        /// Upper limit for the maximum variation and the full length of its bar: 70 degrees, about
        /// 1.2217 radians.
        /// </summary>
        private readonly float fMaxVariaton = 70f * (float)Math.PI / 180;
        private bool bStartDrawing = true;
        private bool bDraw = true;
        private bool bFinishedDrawing = true;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// Returned to AdvancedSensorSettingsForm when Back is pressed.
        /// </summary>
        private int iSelectedIndexIncoming;
        /// <summary>
        /// Selects the setting that every handler works on. Any value other than the two handled
        /// cases leaves the text and bar values unset, and Plus, Minus and Factory then write
        /// nothing.
        /// </summary>
        private PointInSequence pointInSequenceEnum;
        private PictureBoxButton BackButton, PlussButton, MinusButton, FactorySettingsButton;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        internal CompassVariationCalibrationForm(MainMenuForm mainMenuFormIncoming, PointInSequence pointInSequenceEnumIncoming, int iSelectedIndexFromVarSet) {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iSelectedIndexIncoming = iSelectedIndexFromVarSet;
            this.pointInSequenceEnum = pointInSequenceEnumIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The drawer is created before ButtonSettings and the switch, because the switch writes
        /// its text and bar values.
        /// </summary>
        internal override void AddControlsAndCreateObjects() {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.drawImageClass = new DrawImageClass(new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket);
            this.ButtonSettings();
            this.LabelSettings();

            switch (this.pointInSequenceEnum) {
                case PointInSequence.FilterConstantCalibration:
                    this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariation;
                    this.SetDrawImageValuesFilter();
                    break;
                case PointInSequence.KickInValueCalibration:
                    this.drawImageClass.sVariationCalibrationText = this.mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariation;
                    this.SetMaxVariationDrawImage();
                    break;
            }

            // Subscribed only after the bar values are set, because the handler draws them on the
            // next sensor event.
            this.mainMenuForm.serialPortSupervisor.NewSensorData += this.serialPortSupervisor_NewSensorData;
            this.drawImageClass.SetModeToVariationCalibrationCompass();
            // Pushes the stored constants to the supervisor when the screen opens, in the same way
            // the buttons do after each change.
            this.mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }
        #region Set
        /// <summary>
        /// Each button comes from the shared button factory and is wired to its handler here;
        /// DisposeAndClose detaches these handlers.
        /// </summary>
        private void ButtonSettings() {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this); this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.PlussButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, count_CompassVariationCalibrationForm - 1, 1), PNGImageNamed.Navigate_plus128x128(), string.Empty); this.PlussButton.Pressed += new EventHandler(this.PlussButton_Pressed);
            this.MinusButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, count_CompassVariationCalibrationForm, 1), PNGImageNamed.Navigate_minus_128x128(), string.Empty); this.MinusButton.Pressed += new EventHandler(this.MinusButton_Pressed);
            this.FactorySettingsButton = this.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, this.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), PNGImageNamed.Factory_128x128(), this.mainMenuForm.allTextStrings.Navigation_Factory); this.FactorySettingsButton.Pressed += new EventHandler(this.FactorySettingsButton_Pressed);
        }
        private void LabelSettings() {
        }
        /// <summary>
        /// bNewSensorData_ActionsFinished on the main menu form is cleared while this handler works
        /// and set again at the end. A redraw is skipped if the previous one has not finished.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e) {
            if (this.bStartDrawing) {
                this.mainMenuForm.bNewSensorData_ActionsFinished = false;
                if (this.bDraw) {
                    if (this.bFinishedDrawing) {
                        this.bFinishedDrawing = false;
                        // Renders a fresh bitmap of the bar and repaints the picture box at once.
                        this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                        this.PictureBox_ZalriViaForm.Refresh();
                        this.bFinishedDrawing = true;
                    }
                }
            }
            this.mainMenuForm.bNewSensorData_ActionsFinished = true;
        }
        #endregion

        #region Dispose
        internal override void DisposeAndClose() {
            // Unsubscribes first so no new redraw can start. It then loops until bFinishedDrawing
            // is true, so drawImageClass is not disposed while a bitmap is being produced.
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
            // Closes and disposes the form itself once the drawer and the buttons have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        private void PlussButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            switch (this.pointInSequenceEnum) {
                case PointInSequence.FilterConstantCalibration:
                    // Lowers the filter constant by 0.025 while it is above 0.03. For example,
                    // 0.05 becomes 0.025; at 0.025 the check fails, and the bar, 1 - 0.025 =
                    // 0.975, is full.
                    if (this.mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName) > 0.03) {
                        this.mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName) - this.fValueToAddFilterConstant);
                        this.SetDrawImageValuesFilter();
                        this.Enabled = true;
                    }
                    else {
                        TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                        tellThingsHaveBeenChosenForm.Visible = true;
                        tellThingsHaveBeenChosenForm.Activate();
                    }
                    break;
                case PointInSequence.KickInValueCalibration:
                    // Both sides are rounded to 3 decimals, so a value that float arithmetic left
                    // just under 0.0873 still rounds to 0.087 and passes. The step then takes it
                    // to about zero, and anything below 0.087 after rounding is refused.
                    if ((float)Math.Round(this.mainMenuForm.ex.ReadCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName), 3) >= (float)Math.Round(this.fValueToAddVariation, 3)) {
                        this.mainMenuForm.ex.WriteCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName) - this.fValueToAddVariation);
                        this.SetMaxVariationDrawImage();

                        this.Enabled = true;
                    }
                    else {
                        TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                        tellThingsHaveBeenChosenForm.Visible = true;
                        tellThingsHaveBeenChosenForm.Activate();
                    }
                    break;
            }
            // Runs whether or not the step was refused, so the supervisor always gets the
            // currently stored constants.
            this.mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }
        private void SetMaxVariationDrawImage() {
            this.drawImageClass.fLengthVariationCalibrationScale = this.fMaxVariaton;
            // The bar grows as the stored maximum variation falls. With 20 degrees stored, the
            // value is 70 - 20 = 50 degrees, in radians, on a 70-degree scale.
            this.drawImageClass.fVarianCalibrationValue = this.fMaxVariaton - this.mainMenuForm.ex.ReadCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName);
        }
        private void SetDrawImageValuesFilter() {
            // The scale equals 1 - 0.025, the bar drawn at the lowest constant Plus normally
            // reaches. A constant of 0.5 draws 0.5 on this scale.
            this.drawImageClass.fLengthVariationCalibrationScale = 0.975f;
            this.drawImageClass.fVarianCalibrationValue = 1.0f - this.mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName);
        }
        /// <summary>
        /// Writes the machine's initial value back for the active setting only and, like Plus and
        /// Minus, pushes it to the serial port supervisor.
        /// </summary>
        private void FactorySettingsButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            switch (this.pointInSequenceEnum) {
                case PointInSequence.FilterConstantCalibration:
                    // The factory value comes from a field on ex, not from a constant in this
                    // form.
                    this.mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.fFilterConstantInitialValueCompass);
                    this.SetDrawImageValuesFilter();
                    break;
                case PointInSequence.KickInValueCalibration:
                    this.mainMenuForm.ex.WriteCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.fMaxVariationCompassInitialValue);
                    this.SetMaxVariationDrawImage();
                    break;
            }
            this.Enabled = true;
            // Sends the restored value to the supervisor after the form has been enabled again.
            this.mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }
        private void MinusButton_Pressed(object sender, EventArgs e) {
            this.Enabled = false;
            switch (this.pointInSequenceEnum) {
                case PointInSequence.FilterConstantCalibration:
                    // Raises the constant by 0.025 while its rounded value is at most 0.975. For
                    // example, 0.975 becomes 1.0, which draws an empty bar, and 1.0 is then
                    // refused. Rounding stops a value such as 0.97500004 from failing the check.
                    if ((float)Math.Round(this.mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName), 3) <= 0.975) {
                        this.mainMenuForm.ex.WriteCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCompassMinimumNewValueFilterConstant(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.fValueToAddFilterConstant);
                        this.SetDrawImageValuesFilter();
                        this.Enabled = true;
                    }
                    else {
                        TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                        tellThingsHaveBeenChosenForm.Visible = true;
                        tellThingsHaveBeenChosenForm.Activate();
                    }

                    break;
                case PointInSequence.KickInValueCalibration:

                    // Allowed while the result stays within 70 degrees. For example, 65 degrees
                    // steps to 70, and from 70 the sum goes past the limit and the limit message
                    // is shown.
                    if (this.mainMenuForm.ex.ReadCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.fValueToAddVariation <= this.fMaxVariaton) {
                        this.mainMenuForm.ex.WriteCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCompassMaxVariation(this.mainMenuForm.ex.GetCurrentExcavatorName) + this.fValueToAddVariation);
                        this.SetMaxVariationDrawImage();

                        this.Enabled = true;
                    }
                    else {
                        TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_Limit, this.mainMenuForm.allTextStrings.Sensor_Reached);
                        tellThingsHaveBeenChosenForm.Visible = true;
                        tellThingsHaveBeenChosenForm.Activate();
                    }

                    break;
            }
            this.mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
        }
        private void BackButton_Pressed(object sender, EventArgs e) {
            // Reopens AdvancedSensorSettingsForm with the index this form was opened with, shows
            // it, and then disposes this form.
            AdvancedSensorSettingsForm advancedSensorSettingsForm = new AdvancedSensorSettingsForm(this.mainMenuForm, this.iSelectedIndexIncoming);
            advancedSensorSettingsForm.Visible = true;
            advancedSensorSettingsForm.Activate();
            this.DisposeAndClose();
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
            // CompassVariationCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CompassVariationCalibrationForm";
            this.Text = "CompassVariationCalibrationForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
