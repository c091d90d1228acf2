/*
 * Shows a warning that an excavator must be installed before calibration. A single OK button
 * closes the form. Setup builds the button first, then draws the machine mode label and the
 * warning text onto the form's drawing surface. Closing releases the picture box and button before
 * the shared helper disposes the form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.WarningNoExcavatorNoCalibration
{
    /// <summary>
    /// Warns that an excavator must be installed before calibration
    /// </summary>
    internal class WarningNoExcavatorSoNoCalibrationFrom : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only button on this form; created in ButtonSettings.
        /// </summary>
        private PictureBoxButton OKButton;

        //_________________________________________________________
        // INFO SCREEN 145
        internal WarningNoExcavatorSoNoCalibrationFrom(MainMenuForm mainMenuFormIncoming)
        {
            // Calls sub InitializeComponent()
            InitializeComponent();

            // sets the variable mainMenuForm from other forms, to this current form
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }
        //_________________________________________________________
        // INFO SCREEN 146
        /// <summary>
        /// Initial Settings
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Standard window settings come first, so the drawing surface and location used
                // below exist.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Settings to all buttons on the form (see sub ButtonSettings() below)
                ButtonSettings();

                // Settings to all label on the form (see sub LabelSettings() below)
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On out-of-memory, the picture box and OK button are disposed and garbage is
                // collected. Setup is then retried by calling this method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                OKButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }
        //_________________________________________________________
        // INFO SCREEN 147
        /// <summary>
        /// Closes this window
        /// </summary>
        internal override void DisposeAndClose()
        {
            // The null checks let this run even when a control was never created.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            if (OKButton != null)
            {
                // Removing a new EventHandler for the same method detaches the original
                // subscription by delegate equality.
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            // The shared helper closes and disposes the form after its controls.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        //_________________________________________________________
        // INFO SCREEN 148
        /// <summary>
        /// Draws the labels of this form.
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode at the tracking label offsets from the form's
            // location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The warning is wrapped inside a box starting at the TellWhatToDo side distance and
            // 40 down, 500 by 600 base units in size, and scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ExcavatorMustBeInstalled, 
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40, 500, 600)));
        }

        #region OKButton_Pressed


        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            // OK only closes this form; it opens no other screen.
            DisposeAndClose();
        }
        #endregion OKButton_Pressed

        //_________________________________________________________
        // INFO SCREEN 150
        /// <summary>
        /// Settings to all buttons on this form that can be pressed to generate events
        /// </summary>
        private void ButtonSettings()
        {
            // The OK button comes from the shared button helper, labelled with the OK text.
            OKButton =  mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is designed at 96 dpi with Dpi scaling, so the client area scales with the
        /// screen's dpi.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "WarningNoExcavatorSoNoCalibrationFrom";
            this.Text = "WarningNoExcavatorSoNoCalibrationFrom";
            this.ResumeLayout(false);
        }
    }
}
