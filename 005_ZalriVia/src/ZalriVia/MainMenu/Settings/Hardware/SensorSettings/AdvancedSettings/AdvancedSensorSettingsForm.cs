/*
 * Builds a settings screen that lists sensor averaging, filter, compass, radio and wired-chain
 * angle options as two-column rows, each showing the current stored value read through
 * mainMenuForm.ex for the current machine. The constructor runs InitializeComponent, stores the
 * main menu form and the incoming row index, and calls AddControlsAndCreateObjects. That method
 * draws the mode label, fills the list and creates the Back and Edit buttons. The Edit handler
 * maps the selected row index to a follow-up form, so the order in which ListBoxSettings adds rows
 * must match the case numbers in SelectButton_Pressed. useBuiltIn is set while the list is filled
 * and read again when row 3 is chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Sensor.VariationCalibration;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings
{
    /// <summary>
    /// ZalriViaForm.
    /// </summary>
    class AdvancedSensorSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Rows are added in pairs: AddItem sets the left-hand text and AddItemSecondColum sets the
        /// value shown beside it.
        /// </summary>
        private TwoColumnListBox AdvSensorSettingsListBox;

        private PictureBoxButton BackButton;

        private PictureBoxButton SelectButton;

        /// <summary>
        /// Which item in the list was selected when navigating to this form.
        /// </summary>
        private int iSelectedListIndex;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// True only when the device reports a built-in accelerometer/gyro and the stored setting
        /// enables built-in pitch and roll; it decides both the text of row 3 and which form row 3
        /// opens.
        /// </summary>
        private bool useBuiltIn;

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
        /// ZalriViaForms are not a .Net form. Designer usage not supported. Do not modify the contents of this method with the code editor.
        /// </summary>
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
            this.Name = "AdvancedSensorSettingsForm";
            this.Text = "AdvancedSensorSettingsForm";
            this.ResumeLayout(false);
        }
         #endregion
        #region Construction and the 2 standard methods

        /// <summary>
        /// Constructor
        /// </summary>
        internal AdvancedSensorSettingsForm(MainMenuForm mainMenuFormIncoming, int iSelectedListIndexIncoming)
        {
            this.InitializeComponent();
            // Assigned before AddControlsAndCreateObjects, which reads mainMenuForm on its first
            // line.
            this.mainMenuForm = mainMenuFormIncoming;
            // Stored before the list is built, because ListBoxSettings uses it to pick the
            // initially selected row.
            this.iSelectedListIndex = (iSelectedListIndexIncoming);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings are applied first, then the label is drawn, the list filled and the
        /// buttons created. On an OutOfMemoryException the drawing surface and Back button are
        /// disposed, memory is collected and the whole sequence runs again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.LabelSettings();

                this.ListBoxSettings();

                this.ButtonSettings();
            }
            catch (OutOfMemoryException memoryException)
            {
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // A further OutOfMemoryException during the retry enters this same handler again,
                // so cleanup and retry repeat for as long as it recurs.
                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null) this.BackButton.Dispose();

                // Collecting and then waiting for finalizers lets the objects released by the
                // Dispose calls above give back their memory before the retry allocates again.
                GC.Collect();
                //Wait for any pending finalizers
                GC.WaitForPendingFinalizers();

                memoryException.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// DisposeAndClose() is separate from Dispose() so we can control the disposing order.
        /// </summary>
        public override void DisposeAndClose()
        {
            // The drawing surface and Back button are disposed before CloseAndDispose handles the
            // form itself. The null check covers a Back button that was never created because
            // setup stopped early.
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region User CWE settings

        /// <summary>
        /// Paints the current machine mode string at the tracking-label offset from the form's
        /// Location, using the shared tracking-label color and a screen-adjusted font.
        /// </summary>
        private void LabelSettings()
        {
            //Tracking Status Label. Write current machine type.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                            new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            // Rows follow in a fixed order: 0 averaging type, 1 average count, 2 boom average
            // count, 3 built-in average count or external pitch/roll stability, 4 and 5 the two
            // compass calibrations, then the optional radio-channel row and the optional two
            // wired-chain rows.
            this.AdvSensorSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Sensor_AdvancedSettings + ":", string.Empty, mainMenuForm);

            // Add items.
            this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_TypeOfAveraging);
            // The stored filter value becomes display text through GetString, while the counts in
            // rows 1 and 2 are shown with ToString.
            this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.ex.ReadSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName)));

            this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SetAverage);
            this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName).ToString());

            this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_SetAverage);
            this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString());

            // Reset on every build, so a retry after an OutOfMemoryException re-evaluates it from
            // the current settings.
            this.useBuiltIn = false;

            // Only use built in sensor if phone has it and if it is enabled in system.
            if ((UsefulBoolMethods.HasBuiltInAccelrometerGyro(this.mainMenuForm)) && (mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm)))
            {
                this.useBuiltIn = true;
            }

            if (this.useBuiltIn) // Built in accelerometer and gyro sensors.
            {
                this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.GNSS_BuiltInSensor + " " + mainMenuForm.allTextStrings.Sensor_SetAverage);
                this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString());
            }
            else // External sensor.
            {
                this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Stability);
                this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName)));
            }

            this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariationCompassForList);
            // Calibration rows leave the value column empty; choosing them only opens a
            // calibration form.
            this.AdvSensorSettingsListBox.AddItemSecondColum(string.Empty);

            this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariationCompassForList);
            this.AdvSensorSettingsListBox.AddItemSecondColum(string.Empty);

            //ONLY if App is set to R1 or R2.
            if (MainMenuForm.typeOfRadioChannel != TorlaLin.Enums.TypeOfRadioChannelSwitch.None)
            {
                // Added only when a radio channel switch is configured. When present it sits at
                // index 6 and pushes any wired-chain rows to 7 and 8.
                this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
                // The current RF channel is read from the six sensor role values held by the
                // serial port supervisor and then converted to display text.
                this.AdvSensorSettingsListBox.AddItemSecondColum(UsefulStringMethods.GetSensorRadioChannel(mainMenuForm.ex.ReadCurrentRFchannel(
                    this.mainMenuForm.serialPortSupervisor._SensorOneIs,
                    this.mainMenuForm.serialPortSupervisor._SensorTwoIs,
                    this.mainMenuForm.serialPortSupervisor._SensorThreeIs,
                    this.mainMenuForm.serialPortSupervisor._SensorFourIs,
                    this.mainMenuForm.serialPortSupervisor._SensorFiveIs,
                    this.mainMenuForm.serialPortSupervisor._SensorSixIs),
                    mainMenuForm));
            }

            // The wired chain's angle algorithm and sensitivity (rows 6 and 7, as in the TorlaLin copy of this screen).
            if (WiredSensorsTakeAngleSettings())
            {
                this.AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.SensorMode);
                // Shows the legacy label when ReadUseLegacyAlgorithm returns true, otherwise the
                // performance label.
                this.AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadUseLegacyAlgorithm() ? mainMenuForm.allTextStrings.LegacyAlgorithm : mainMenuForm.allTextStrings.PerformanceAlgorithm);
                this.AdvSensorSettingsListBox.AddItem("Sensitivity scaling");
                // The stored value is shown divided by ten; for example, a stored 30 is displayed
                // as 3.
                this.AdvSensorSettingsListBox.AddItemSecondColum((mainMenuForm.ex.ReadMadgwickBeta() / 10).ToString());
            }

            // If the selected list index is known when we construct the form, then select it in the list.
            if ((this.iSelectedListIndex >= 0) && (this.iSelectedListIndex <= 4))
            {
                // Only indices 0 to 4 are restored. Any other incoming value, such as 5 or -1,
                // selects row 0 instead.
                this.AdvSensorSettingsListBox.SelectedIndex = this.iSelectedListIndex;
            }
            else
            {
                this.AdvSensorSettingsListBox.SelectedIndex = 0; // 0 is the default field to mark.
            }
        }

        private void ButtonSettings()
        {
            // Both buttons come from shared factory methods with this form as owner, and their
            // Pressed events are routed to the two handlers below.
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            this.SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Add form
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(this.mainMenuForm);

            sensorSettingsForm.Visible = true;

            sensorSettingsForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Change to the selected form.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The backup-relevant change flag is set as soon as Edit is pressed, whatever row is
            // selected and before any settings form has changed a value.
            this.mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            // Row indices map to cases as laid out in ListBoxSettings. An index with no matching
            // case opens nothing, and the form still closes below.
            switch (AdvSensorSettingsListBox.SelectedIndex)
            {
                case 0: // Type of sensor digital filter.
                    {
                        TypeOfSensorFilterForm typeOfSenorFilterForm = new TypeOfSensorFilterForm(this.mainMenuForm);
                        typeOfSenorFilterForm.Visible = true;

                        typeOfSenorFilterForm.Activate();

                        DisposeAndClose();
                        break;
                    }

                case 1: // Averaging machine sensor.
                    {
                        AveragingCalibrationForm averagingCalibrationForm = new AveragingCalibrationForm(this.mainMenuForm, 0);
                        averagingCalibrationForm.Visible = true;

                        averagingCalibrationForm.Activate();

                        break;
                    }

                case 2: // Averaging boom sensor.
                    {
                        AveragingBoomCalibrationForm averagingBoomCalibrationForm = new AveragingBoomCalibrationForm(this.mainMenuForm, 0);
                        averagingBoomCalibrationForm.Visible = true;

                        averagingBoomCalibrationForm.Activate();

                        break;
                    }

                case 3: // Averaging of pitch and roll angles
                    {
                        // Uses the useBuiltIn value captured when the list was built, so row 3
                        // opens the form that matches the text it showed.
                        if (this.useBuiltIn)
                        {
                            AveragingInternalPRCalibrationForm averagingInternalPRCalibrationForm = new AveragingInternalPRCalibrationForm(this.mainMenuForm, 0);
                            averagingInternalPRCalibrationForm.Visible = true;

                            averagingInternalPRCalibrationForm.Activate();
                        }
                        else // External sensor.
                        {
                            PitchRollAverageSettingsForm pitchRollAverageSettingsForm = new PitchRollAverageSettingsForm(this.mainMenuForm);
                            pitchRollAverageSettingsForm.Visible = true;

                            pitchRollAverageSettingsForm.Activate();
                        }

                        break;
                    }

                case 4: // Compass maximum variation.
                    {
                        // Cases 4 and 5 open the same calibration form and differ only in the
                        // sequence point and the number passed.
                        CompassVariationCalibrationForm compassMaxformVariationForm = new CompassVariationCalibrationForm(this.mainMenuForm, PointInSequence.KickInValueCalibration, 1);
                        compassMaxformVariationForm.Visible = true;

                        compassMaxformVariationForm.Activate();

                        break;
                    }

                case 5: // Compass variation filter constant.
                    {
                        CompassVariationCalibrationForm compassInformationMaxVariationForm = new CompassVariationCalibrationForm(mainMenuForm, PointInSequence.FilterConstantCalibration, 2);
                        compassInformationMaxVariationForm.Visible = true;

                        compassInformationMaxVariationForm.Activate();

                        break;
                    }

                case 6: // RF channel operation.
                    {
                        // When the wired chain accepts angle settings, index 6 opens the
                        // legacy-algorithm form and skips the radio-channel choice below.
                        if (WiredSensorsTakeAngleSettings())
                        {
                            new ZalriVia.Forms.Sensor.AdvancedSettings.UseLegacyAngleAlgorithmForm(this.mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        // Repeats the list condition; with no channel switch (None) the list has no row 6, so
                        // the else branch is reached only if the index is 6 anyway.
                        if (MainMenuForm.typeOfRadioChannel != TorlaLin.Enums.TypeOfRadioChannelSwitch.None)
                        {
                            ZalriVia.MainMenu.Settings.SensorSettings.RadioChannel.PrepareRadioChannelSwitchForm prepareRadioChannelSwitchForm = new ZalriVia.MainMenu.Settings.SensorSettings.RadioChannel.PrepareRadioChannelSwitchForm(this.mainMenuForm);
                            prepareRadioChannelSwitchForm.Visible = true;

                            prepareRadioChannelSwitchForm.Activate();
                        }
                        else
                        {
                            SensorSoftwareForm sensorSoftwareForm = new SensorSoftwareForm(this.mainMenuForm);
                            sensorSoftwareForm.Visible = true;

                            sensorSoftwareForm.Activate();
                        }

                        break;
                    }

                case 7: // Connection sensor (Reinitialization).
                    {
                        // When the wired chain accepts angle settings, index 7 opens the Madgwick
                        // beta form; otherwise it opens the sensor software form.
                        if (WiredSensorsTakeAngleSettings())
                        {
                            new ZalriVia.Forms.Sensor.AdvancedSettings.MadgwickBetaControlForm(this.mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        SensorSoftwareForm sensorSoftwareForm = new SensorSoftwareForm(this.mainMenuForm);
                        sensorSoftwareForm.Visible = true;

                        sensorSoftwareForm.Activate();

                        break;
                    }
            }

            // Reached after every case. Any newly opened form is already visible when this one is
            // disposed.
            DisposeAndClose();
        }
        #endregion

        /// <summary>A wired chain, and no sensor of it has firmware 1.0 (a CS21 aside).</summary>
        private bool WiredSensorsTakeAngleSettings()
        {
            // True only for a wired configuration in which no sensor reports firmware exactly 1.0,
            // with CS21Sensor instances exempt. Version equality compares every component, so a
            // sensor reporting 1.0.0 does not count as 1.0. An empty sensor list gives true
            // whenever the configuration is wired.
            return this.mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration &&
                !this.mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors.Any(s => s.FirmwareVersion == new Version(1, 0) &&
                !(s is ZalriVia.MachineSensors.AngleSensors.CS21Sensor));
        }
    }
}
