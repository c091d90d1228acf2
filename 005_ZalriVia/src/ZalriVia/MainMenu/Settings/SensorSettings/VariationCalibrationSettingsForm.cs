/*
 * A menu that lists three variation calibration choices and opens the matching calibration form.
 * Select looks at the list's selected index: index 0 opens the averaging form, and indexes 1 and 2
 * open the same compass calibration form at different sequence points. Back returns to the sensor
 * settings form. Each navigation opens and activates the next form before this one disposes
 * itself.
 */
using ZalriVia.GraphicClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.VariationCalibration;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    class VariationCalibrationSettingsForm : ZalriViaForm
    {
        PictureBoxButton SelectButton; 
        PictureBoxButton BackButton;
        OneColumnListBox SettingsListBox;
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The selected index can only be set after AddControlsAndCreateObjects has created
        /// SettingsListBox. The index passed in picks the initially highlighted row.
        /// </summary>
        internal VariationCalibrationSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }

        /// <summary>
        /// Clears image, calls serial methods etc.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Disposes the controls, then detaches the Pressed handlers, then disposes again
            // before closing the form.
            if (SelectButton != null) SelectButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SettingsListBox != null) SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (SelectButton != null) SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (SelectButton != null) SelectButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (SettingsListBox != null) SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Adds stuff
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException, shows the memory in use, forces a garbage collection and
            // calls this method again, so setup is retried from the start.
            try
            {
                // Runs before any control is built, so a throw here leaves the buttons and the
                // list uncreated.
                mainMenuForm.ex.DiggingSettingsCheck();

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException oome)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect(); GC.WaitForPendingFinalizers();
                oome.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Sets all settings for these types of buttons 
        /// </summary>
        private void ButtonSettings()
        {
            // 1 NE
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // 1 SE
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm,this);
            // Whether Select is shown comes from the shared graphic parameters, not from this
            // form.
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
        }

        /// <summary>
        /// Calls the method for the selected index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            //Switch depending on selectedindex
            switch (SettingsListBox.SelectedIndex)
            {
                // The case numbers follow the order of items added in ListBoxSettings, and each
                // case passes the chosen index on to the next form.
                case 0:
                    new AveragingCalibrationForm(mainMenuForm, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    // Cases 1 and 2 open the same compass form and differ only in the
                    // PointInSequence value.
                    new CompassVariationCalibrationForm(mainMenuForm, PointInSequence.KickInValueCalibration, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 2:
                    new CompassVariationCalibrationForm(mainMenuForm, PointInSequence.FilterConstantCalibration, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                // Any other index, such as no selection, leaves this form open.
                default:
                    return;
            }
        }

        /// <summary>
        /// Back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops further presses while the next form is created.
            this.Enabled = false;

            new TorlaLin.Forms.Sensor.SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Title
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode onto the form's graphics, offset from the form's
            // location by the tracking label distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Adds all the list options
        /// </summary>
        private void ListBoxSettings()
        {
            // Item order defines the indexes that SelectButton_Pressed switches on.
            SettingsListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_VariationCalibration,"", mainMenuForm);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SetAverage);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateMaxVariationCompassForList);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CalibrateFilterConstantVariationCompassForList);       
        }

        /// <summary>
        /// Releases designer components, if any, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI scaling, scrolling and a default client size of 638×455.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VariationCalibrationSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VariationCalibrationSettingsForm";
            this.Text = "VariationCalibrationSettingsForm";
            this.ResumeLayout(false);

        }
    }
}
