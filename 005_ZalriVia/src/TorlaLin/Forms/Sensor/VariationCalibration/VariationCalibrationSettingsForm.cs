/*
 * Offers a three-entry menu of variation calibrations and opens the chosen calibration form:
 * averaging, compass maximum variation, or compass filter constant. The constructor applies the
 * window settings, builds the buttons, label and list, and then selects the list row given by the
 * caller. The select button routes on the selected index and passes that index to the form it
 * opens; the back button returns to the sensor settings form. Each path that leaves this form
 * calls DisposeAndClose, which unhooks both button handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.VariationCalibration
{
    public class VariationCalibrationSettingsForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton SelectButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox SettingsListBox;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// iFirstSelectedIndexDiggSett is applied only after AddControlsAndCreateObjects, because
        /// SettingsListBox does not exist before then.
        /// </summary>
        public VariationCalibrationSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // Set form graphics parameters and graphics objects
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();

            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;

        }

        /// <summary>
        /// Disposes the controls, removes both Pressed handlers, repeats the disposals and closes.
        /// The null checks let it run even if setup stopped before a control was created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SelectButton != null) SelectButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SettingsListBox != null) SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            if (SelectButton != null) SelectButton.Pressed -= new System.EventHandler(SelectButton_Pressed);

            if (SelectButton != null) SelectButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SettingsListBox != null) SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Add graphics objects
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // DiggingSettingsCheck runs before any button, label or list is built.
                mainMenuForm.ex.DiggingSettingsCheck();
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException caughtEx)
            {
                // Shows two messages, collects garbage and reruns the whole setup; another
                // OutOfMemoryException repeats the cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string caughtMessage;
                caughtMessage = caughtEx.ToString(); // dummy to get rid of this exception.

                this.AddControlsAndCreateObjects();
            }
        }
        private void ButtonSettings()
        {
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
            this.SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // Visibility follows graphicParameters.SelectButtonVisible, but the Pressed handler is
            // attached either way.
            this.SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
        }

        /// <summary>
        /// Index 0 opens averaging calibration, 1 opens compass calibration at
        /// KickInValueCalibration, and 2 opens it at FilterConstantCalibration. Any other index
        /// does nothing, and this form stays open.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (SettingsListBox.SelectedIndex)
            {
                case 0: // averaging
                    {
                        // The current index is handed to the new form, which is shown before this
                        // form is disposed.
                        AveragingCalibrationForm averagingCalibrationForm = new AveragingCalibrationForm(mainMenuForm, SettingsListBox.SelectedIndex);
                        averagingCalibrationForm.Visible = true;
                        averagingCalibrationForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;

                case 1: // max variation of compass
                    {
                        CompassVariationCalibrationForm compassVariationCalibrationForm = new CompassVariationCalibrationForm(mainMenuForm, PointInSequence.KickInValueCalibration, SettingsListBox.SelectedIndex);
                        compassVariationCalibrationForm.Visible = true;
                        compassVariationCalibrationForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;

                case 2: // filter constant of compass
                    {
                        CompassVariationCalibrationForm compassVariationCalibrationForm = new CompassVariationCalibrationForm(mainMenuForm, PointInSequence.FilterConstantCalibration, SettingsListBox.SelectedIndex);
                        compassVariationCalibrationForm.Visible = true;
                        compassVariationCalibrationForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so it ignores input while the settings form is created and this one
            // is disposed.
            this.Enabled = false;

            SensorSettingsForm machineSensorObject = new SensorSettingsForm(mainMenuForm);
            machineSensorObject.Visible = true;
            machineSensorObject.Activate();

            this.DisposeAndClose();
        }
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        private void ListBoxSettings()
        {
            // The list is headed by the variation calibration string; the order of the three
            // AddItem calls below fixes the indices that SelectButton_Pressed switches on.
            SettingsListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_VariationCalibration, "", mainMenuForm);

            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SetAverage);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariationCompassForList);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariationCompassForList);

        }
        /// <summary>
        /// The designer container is disposed only when disposing is true and a container exists;
        /// base cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Initializes the form's components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.AutoScroll = true;                          //Scroll bar autimatically appears when need.
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VariationCalibrationSettingsForm";
            this.Text = "VariationCalibrationSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
