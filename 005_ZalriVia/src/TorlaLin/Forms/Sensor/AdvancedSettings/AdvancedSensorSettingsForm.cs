/*
 * Shows a two-column list of advanced sensor settings, each row a label and its current value for
 * the current excavator, and opens the matching editor form for the highlighted row. Which rows
 * exist depends on state: row 3 switches between built-in pitch/roll averaging and pitch/roll
 * stability, a radio channel row appears only for a radio setup that is not wired, and sensor mode
 * plus sensitivity rows appear only for a wired setup with no non-CS21 sensor on firmware 1.0.
 * SelectButton_Pressed maps the selected index to a form, so the row order built in
 * ListBoxSettings and the case numbers must change together. Other forms return here by
 * constructing this one with a row index to highlight.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Maintenance.CheckList;
using TorlaLin.Sensor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace TorlaLin.Forms.Sensor.AdvancedSettings
{
    public class AdvancedSensorSettingsForm : TorlaLin.Forms.ZalriViaForm
    {
        #region members

        /// <summary>
        /// Rows 0 to 5 are always present; which rows follow depends on the radio and wired checks
        /// in ListBoxSettings.
        /// </summary>
        private TwoColumnListBox AdvSensorSettingsListBox;

        /// <summary>
        /// Back returns to the sensor settings form; Select opens the editor for the highlighted
        /// row.
        /// </summary>
        private Controls.PictureBoxButton BackButton, SelectButton;

        // Used to determine the list box's highlighted item
        // when returning to the current window:
        private int iSelectedListIndex;

        /// <summary>
        /// Set while the list is built and read again in case 3, so the editor opened for row 3
        /// matches the label that row showed.
        /// </summary>
        private bool useBuiltIn;

        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Constructor and method AddControlsAndCreateObjects()

        /// <summary>
        /// iSelectedListIndexIncoming lets a returning form restore the highlight; only 0 to 4 are
        /// honoured, any other value highlights row 0.
        /// </summary>
        public AdvancedSensorSettingsForm(MainMenuForm mainMenuFormIncoming, int iSelectedListIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedListIndex = iSelectedListIndexIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Label, list and buttons are created in that order. On OutOfMemoryException it shows
        /// memory use, disposes the picture box and back button, forces a collection and calls
        /// itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                LabelSettings();
                ListBoxSettings();
                ButtonSettings();
            }
            #region catch (OutOfMemoryException err)

            catch (OutOfMemoryException err)
            {
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and " +
                    "restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                    GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) { BackButton.Dispose(); }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                err.ToString();

                AddControlsAndCreateObjects();
            }

            #endregion catch (OutOfMemoryException err)
        }

        #endregion Constructor and method AddControlsAndCreateObjects()

        #region DisposeAndClose

        /// <summary>
        /// Frees the picture box and back button, then closes and disposes the form through the
        /// shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion DisposeAndClose

        #region LabelSettings, ListBoxSettings and ButtonSettings

        /// <summary>
        /// Draws the current machine mode text at the form location shifted by the tracking-label
        /// side and top distances.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Each AddItem starts a row and the following AddItemSecondColum fills that row's value,
        /// so the two calls must stay paired and in this order for the case numbers in
        /// SelectButton_Pressed to line up.
        /// </summary>
        private void ListBoxSettings()
        {
            AdvSensorSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Sensor_AdvancedSettings + ":",
                string.Empty, mainMenuForm);

            // Row 0 shows the stored filter type for the current excavator, converted to display
            // text.
            AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_TypeOfAveraging);
            AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods
                .GetString(mainMenuForm.ex.ReadSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName)));

            // Row 1 shows the general averaging count and row 2 the boom sensor averaging count,
            // both as plain numbers.
            AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SetAverage);
            AdvSensorSettingsListBox.AddItemSecondColum(
                mainMenuForm.ex.ReadSensorNumberOfTimesToAverage(mainMenuForm.ex.GetCurrentExcavatorName)
                .ToString());

            AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_SetAverage);
            AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadSensorNumberOfTimesToAverageBoomSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString());

            // Built-in averaging is shown only when the hardware has the built-in accelerometer
            // and gyro and the excavator is set to use it; if either is false, row 3 shows the
            // external pitch/roll stability setting instead.
            useBuiltIn = false;
            if (ZalriVia.UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm) &&
                mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
            {
                useBuiltIn = true;
            }
            if (useBuiltIn)
            {
                AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.GNSS_BuiltInSensor + " " + mainMenuForm.allTextStrings.Sensor_SetAverage);
                AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadSensorNumberOfTimesToAverageInternalPitchRollSensor(mainMenuForm.ex.GetCurrentExcavatorName).ToString());
            }
            else
            {
                AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Stability);
                AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods
                .GetString(mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName)));
            }

            // Rows 4 and 5 only open calibration forms, so their value column is left empty.
            AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariationCompassForList);
            AdvSensorSettingsListBox.AddItemSecondColum(string.Empty);

            AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariationCompassForList);
            AdvSensorSettingsListBox.AddItemSecondColum(string.Empty);

            // Row 6 is the radio channel only when a radio channel type is set and the
            // configuration is not wired; the channel is read using all six sensor slot
            // assignments.
            if (MainMenuForm.typeOfRadioChannel != Enums.TypeOfRadioChannel.NoRadioChannel
                && !mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
            {
                AdvSensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
                AdvSensorSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.GetSensorRadioChannel(mainMenuForm.ex.ReadCurrentRFchannel(
                    mainMenuForm.serialPortSupervisor._SensorOneIs,
                    mainMenuForm.serialPortSupervisor._SensorTwoIs,
                    mainMenuForm.serialPortSupervisor._SensorThreeIs,
                    mainMenuForm.serialPortSupervisor._SensorFourIs,
                    mainMenuForm.serialPortSupervisor._SensorFiveIs,
                    mainMenuForm.serialPortSupervisor._SensorSixIs), mainMenuForm));

            }
            // Counts wired sensors that report firmware 1.0 and are not CS21Sensor; any such
            // sensor hides both rows below, for example a single non-CS21 sensor on 1.0 gives a
            // count of 1. Because the radio row is skipped for wired setups, these rows become 6
            // and 7.
            if (this.mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration &&
                this.mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors.Where(s => s.FirmwareVersion == new Version(1, 0) &&
                                                                                                     !(s is ZalriVia.MachineSensors.AngleSensors.CS21Sensor)).Count() == 0)
            {
                bool useLegacyAlgorithmForm = this.mainMenuForm.ex.ReadUseLegacyAlgorithm();
                AdvSensorSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.SensorMode);
                if (useLegacyAlgorithmForm)
                    AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.LegacyAlgorithm);
                else
                    AdvSensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.PerformanceAlgorithm);

                // Integer division by 10, so a stored value of 25 is shown as 2.
                int beta = this.mainMenuForm.ex.ReadMadgwickBeta() / 10;
                AdvSensorSettingsListBox.AddItem("Sensitivity scaling");
                AdvSensorSettingsListBox.AddItemSecondColum(beta.ToString());
            }


            // Only indices 0 to 4 are restored; any other, such as 6, falls back to row 0.
            if (iSelectedListIndex >= 0 && iSelectedListIndex <= 4)
            {
                AdvSensorSettingsListBox.SelectedIndex = iSelectedListIndex;
            }
            else
            {
                AdvSensorSettingsListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The Select button is the shared edit button; its handler acts on
        /// AdvSensorSettingsListBox.SelectedIndex.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
        }

        #endregion LabelSettings, ListBoxSettings and ButtonSettings

        #region BackButton_Pressed

        /// <summary>
        /// Shows the parent sensor settings form before this one is closed and disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            SensorSettingsForm ssF
                = new SensorSettingsForm(mainMenuForm);

            ssF.Visible = true;
            ssF.Activate();

            DisposeAndClose();
        }

        #endregion BackButton_Pressed

        #region SelectButton_Pressed

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Runs before the row is examined, so the backup is made and the change flag stored
            // even when the row then reports that the setting is unavailable.
            ZalriVia.Data.LocalStorage.BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            switch (AdvSensorSettingsListBox.SelectedIndex)
            {
                //Type of averaging
                case 0:
                    // In a wired setup this row, like rows 1 and 2 and row 3 without the built-in
                    // sensor, shows an error over this form and returns, which skips the
                    // DisposeAndClose after the switch and keeps this form open behind the
                    // message.
                    if (mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
                    {
                        GeneralErrorForm ge = new GeneralErrorForm(this, ErrorState.OK, mainMenuForm.allTextStrings.Sensor_SettingsUnavailable);
                        ge.Visible = true;
                        ge.Activate();
                        return;
                    }
                    else
                    {
                        TorlaLin.Forms.Sensor.VariationCalibration.TypeOfSensorFilterForm TypeOfSensorFilterForm_ = new
                            TorlaLin.Forms.Sensor.VariationCalibration.TypeOfSensorFilterForm(mainMenuForm);
                        TypeOfSensorFilterForm_.Visible = true;
                        TypeOfSensorFilterForm_.Activate();
                        DisposeAndClose();
                    }
                    break;
                
                //Averaging
                case 1:
                    if (mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
                    {
                        GeneralErrorForm ge = new GeneralErrorForm(this, ErrorState.OK, mainMenuForm.allTextStrings.Sensor_SettingsUnavailable);
                        ge.Visible = true;
                        ge.Activate();
                        return;
                    }
                    else
                    {
                        Sensor.VariationCalibration.AveragingCalibrationForm autoDiggingCompassForm = new
                            Sensor.VariationCalibration.AveragingCalibrationForm(mainMenuForm, 0);
                        autoDiggingCompassForm.Visible = true;
                        autoDiggingCompassForm.Activate();
                    }
                    break;
                
                //Boom averaging
                case 2:
                    if (mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
                    {
                        GeneralErrorForm ge = new GeneralErrorForm(this, ErrorState.OK, mainMenuForm.allTextStrings.Sensor_SettingsUnavailable);
                        ge.Visible = true;
                        ge.Activate();
                        return;
                    }
                    else
                    {
                        Sensor.VariationCalibration.AveragingBoomCalibrationForm abF = new Sensor.VariationCalibration.AveragingBoomCalibrationForm(mainMenuForm, 0);
                        abF.Visible = true;
                        abF.Activate();
                    }
                    break;
                
                //Pitch & roll
                case 3:
                    // Uses useBuiltIn as it was when the list was built, matching what row 3
                    // displayed.
                    if (useBuiltIn)
                    {
                        Sensor.VariationCalibration.AveragingInternalPRCalibrationForm autoDiggingCompassForm = new
                            Sensor.VariationCalibration.AveragingInternalPRCalibrationForm(mainMenuForm, 0);

                        autoDiggingCompassForm.Visible = true;
                        autoDiggingCompassForm.Activate();
                    }
                    else
                    {
                        if (mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
                        {
                            GeneralErrorForm ge = new GeneralErrorForm(this, ErrorState.OK, mainMenuForm.allTextStrings.Sensor_SettingsUnavailable);
                            ge.Visible = true;
                            ge.Activate();
                            return;
                        }
                        else
                        {
                            Sensor.VariationCalibration.PitchRollAverageSettingsForm prasF = new
                            Sensor.VariationCalibration.PitchRollAverageSettingsForm(mainMenuForm);

                            prasF.Visible = true;
                            prasF.Activate();
                        }
                    }
                    break;

                //Kick in value
                case 4:
                    // Rows 4 and 5 open the same calibration form, differing only in the sequence
                    // point and the number passed.
                    Sensor.VariationCalibration.CompassVariationCalibrationForm compassVariationCalibrationFormA = new
                        Sensor.VariationCalibration.CompassVariationCalibrationForm(mainMenuForm, PointInSequence.KickInValueCalibration, 1);

                    compassVariationCalibrationFormA.Visible = true;
                    compassVariationCalibrationFormA.Activate();

                    break;

                // Filter constant
                case 5:
                    Sensor.VariationCalibration.CompassVariationCalibrationForm compassVariationCalibrationFormF = new
                        Sensor.VariationCalibration.CompassVariationCalibrationForm(mainMenuForm, PointInSequence.FilterConstantCalibration, 2);

                    compassVariationCalibrationFormF.Visible = true;
                    compassVariationCalibrationFormF.Activate();

                    break;

                // Wired sensor mode
                case 6:
                    // Row 6 means sensor mode in a wired setup and radio channel otherwise,
                    // following the row order in ListBoxSettings; the last branch opens the sensor
                    // software form.
                    if (mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration)
                    {
                        var sensorModeForm = new ZalriVia.Forms.Sensor.AdvancedSettings.UseLegacyAngleAlgorithmForm(this.mainMenuForm);
                        sensorModeForm.Visible = true;
                        sensorModeForm.Activate();
                        break;
                    }
                    else if(MainMenuForm.typeOfRadioChannel != Enums.TypeOfRadioChannel.NoRadioChannel)
                    {
                        Sensor.RadioChannel.PrepareRadioChannelSwitchForm preF
                            = new Sensor.RadioChannel.PrepareRadioChannelSwitchForm(mainMenuForm);

                        preF.Visible = true;
                        preF.Activate();
                    }
                    else
                    {
                        SensorSoftwareForm advForm
                               = new SensorSoftwareForm(mainMenuForm);

                        advForm.Visible = true;
                        advForm.Activate();
                    }
                    break;
                
                // Madgwick fusion
                case 7:
                    // Repeats the condition from ListBoxSettings, so row 7 opens the sensitivity
                    // form only when that row was actually built.
                    if(this.mainMenuForm.serialPortSupervisor.IsWiredSensorConfiguration &&
                        this.mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors.Where(s => s.FirmwareVersion == new Version(1, 0) &&
                                                                                                     !(s is ZalriVia.MachineSensors.AngleSensors.CS21Sensor)).Count() == 0)
                    {
                        var betaForm = new ZalriVia.Forms.Sensor.AdvancedSettings.MadgwickBetaControlForm(this.mainMenuForm);
                        betaForm.Visible = true;
                        betaForm.Activate();
                        break;
                    }
                    else
                    {
                        SensorSoftwareForm advForm = new SensorSoftwareForm(this.mainMenuForm);
                        advForm.Visible = true;
                        advForm.Activate();
                        break;
                    }
            }
            // Every case that breaks rather than returns ends here, closing this form after the
            // next one has been shown.
            DisposeAndClose();
        }

        #endregion SelectButton_Pressed

        #region Dispose and InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling, scrolling and a 638 by 455 client size; the visible content is added
        /// later by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdvancedSensorSettingsForm";
            this.Text = "AdvancedSensorSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion Dispose and InitializeComponent
    }
}
