/*
 * Lets the user choose between the legacy and the performance angle algorithm for the sensor. The
 * constructor stores the main menu form before AddControlsAndCreateObjects runs, because the
 * window settings, the buttons and the drawn labels all read helpers, text strings and graphic
 * parameters from it. The legacy and performance buttons each write the choice through the main
 * menu's ex object and then show a confirmation message box modally, leaving this form open. The
 * back button opens AdvancedSensorSettingsForm and then tears this form down through
 * DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;

namespace ZalriVia.Forms.Sensor.AdvancedSettings
{
    public class UseLegacyAngleAlgorithmForm : ZalriViaForm
    {
        // Buttons.
        private TorlaLin.Controls.PictureBoxButton PerformanceButton;
        private TorlaLin.Controls.PictureBoxButton LegacyButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Controls.PictureBoxButton DetailsButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;



        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainMenuFormIncoming">Incoming Main Menu Form.</param>
        public UseLegacyAngleAlgorithmForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            // Must be assigned before AddControlsAndCreateObjects, which dereferences mainMenuForm
            // for every helper it calls.
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Method that removes and disposes all instances of Bitmaps, Pictures and PictureBoxButtons.
        /// Then, it closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            // The null-conditional calls skip any button that was never created, so this method
            // does not throw for missing buttons.
            this.PerformanceButton?.Dispose();
            this.LegacyButton?.Dispose();
            this.BackButton?.Dispose();

            this.DetailsButton?.Dispose();

            // The buttons are disposed first, then the shared helper closes and disposes the form
            // itself.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Method that adds and creates labels and buttons.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Window settings.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Window settings are applied before buttons and labels, so the buttons are created on
            // an already configured form.
            this.ButtonSettings();
            this.LabelSettings();
        }



        /// <summary>
        /// Method to adjust buttons.
        /// </summary>
        private void ButtonSettings()
        {

            // The legacy choice is placed in the yes-button slot, labelled with the legacy
            // algorithm text.
            this.LegacyButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.LegacyAlgorithm);
            this.LegacyButton.Pressed += this.LegacyButton_Pressed;

            // The performance choice uses the no-button helper with its own text, so the two
            // options appear as a yes/no pair.
            this.PerformanceButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this, mainMenuForm.allTextStrings.PerformanceAlgorithm);
            this.PerformanceButton.Pressed += this.PerformanceButton_Pressed;

            // Back is built with the cancel-button helper and needs no custom label.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // If the event fires off the UI thread, the handler re-runs itself on the UI thread
            // and returns.
            if (this.InvokeRequired)
            {
                try
                {
                    // Invoke throws ObjectDisposedException if the form is already gone; in that
                    // case nothing is done.
                    this.Invoke(new MethodInvoker(() => { this.BackButton_Pressed(sender, e); }));
                }
                catch (ObjectDisposedException)
                {
                }

                return;
            }
            // The settings form is made visible and activated before this one closes, so a window
            // stays on screen during the switch.
            new AdvancedSensorSettingsForm(this.mainMenuForm, 0) { Visible = true }.Activate();

            // This form is disposed last, and nothing in the handler touches it afterwards.
            this.DisposeAndClose();
        }

        private void LegacyButton_Pressed(object sender, EventArgs e)
        {
            // Write the setting.
            this.mainMenuForm.ex.WriteUseLegacyAlgorithm(true);

            // Passing true or false through the ex object is the only way the two handlers differ;
            // both then confirm with the same success message.
            var messageForm = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.SensorsUpdatedSuccessfully, MessageBoxDP.Buttons.OK);
            messageForm.ShowDialog();
        }

        private void PerformanceButton_Pressed(object sender, EventArgs e)
        {
            // Write the setting.
            this.mainMenuForm.ex.WriteUseLegacyAlgorithm(false);

            // ShowDialog blocks until the user dismisses the OK box, and this form stays open
            // afterwards.
            var messageForm = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.SensorsUpdatedSuccessfully, MessageBoxDP.Buttons.OK);
            messageForm.ShowDialog();
        }


        /// <summary>
        /// Method to draw outline around form as well as draw necessary strings.
        /// </summary>
        private void LabelSettings()
        {
            // The current-machine mode string uses the unscaled 10pt font and is positioned from
            // this form's Location plus the tracking-label offsets.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), FontClass.Font_Regular_10f,
                                             new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The sensor mode heading uses a screen-scaled 16pt font at the main menu's side
            // offset and a fixed vertical offset of 80.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.SensorMode, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                             new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <param name="disposing">Whether to dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the buttons are
            // disposed separately in DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Needed method for Form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "UseLegacyAngleAlgorithmForm";
        }

        #endregion
    }
}
