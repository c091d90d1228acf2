/*
 * Shows the start screen of the compass performance test: the machine mode, a heading, an
 * explanation, a back button and a button that starts the test. Starting opens the sensor
 * calibration wizard step for the verification-only compass with the raw XY compass plot. Back
 * opens the sensor entry form for the pitch, roll and compass sensor. Both buttons then dispose
 * this form's controls and close it. If creating the controls runs out of memory, the controls
 * made so far are disposed, garbage is collected and creation is retried.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.GraphicClasses;
using ZalriVia.MachineProperties;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.CompassVerification
{
    class PrepareCompassPerformanceTestForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private ZalriVia.GraphicClasses.PictureBoxButton VerifyCompassButton;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PrepareCompassVerificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PrepareCompassVerificationForm";
            this.Text = "PrepareCompassVerificationForm";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The designer settings are applied before mainMenuForm is set, and
        /// AddControlsAndCreateObjects needs mainMenuForm, so that call must stay after the
        /// assignment.
        /// </summary>
        internal PrepareCompassPerformanceTestForm(ZalriVia.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Method for creating all controls  and objects (and textsettings).
        /// An example is buttons.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // When memory runs out, the user sees two messages, the second giving the managed
                // heap size before collection. The picture box and any buttons already made are
                // then disposed.
                MessageBox.Show("OutOfMemoryException caught! " + "Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
                    + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (VerifyCompassButton != null)
                {
                    VerifyCompassButton.Dispose();
                }
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                // Collecting and waiting for finalizers frees the disposed controls' memory before
                // the retry.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                // Retries the whole setup; each further OutOfMemoryException goes through this
                // same path again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Methods for disposing and closing
        /// when delegating to a new class.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (VerifyCompassButton != null)
            {
                VerifyCompassButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            // A new delegate built from the same target and method removes the matching handler,
            // which is how C# event removal compares delegates.
            if (this.BackButton != null) BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (this.VerifyCompassButton != null) this.VerifyCompassButton.Pressed -=
                new EventHandler(VerifyCompassButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.VerifyCompassButton != null)
            {
                VerifyCompassButton.Dispose();
            }
            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws text straight onto the form's graphics. The machine mode goes at the tracking
        /// label offset from the form location. The heading goes at y 40 and the explanation at y
        /// 80, both in the full-screen label area scaled to the screen.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            //Top text
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_HowGoodDoesTheCompassMeasure,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            40, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            //Middlenormal text
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_WithTestCheckHowGoodCompass,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            80, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }

        /// <summary>
        /// A button already in Controls is shown again and brought to the front; otherwise it is
        /// created and its Pressed event is hooked.
        /// </summary>
        private void ButtonSettings()
        {
            //Back button
            if (this.Controls.Contains(BackButton))
            {
                BackButton.Visible = true;
                BackButton.BringToFront();
            }
            else
            {
                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(
                    mainMenuForm,
                    this
                    );
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                BackButton.BringToFront();
            }

            //Verify compass button
            if (this.Controls.Contains(VerifyCompassButton))
            {
                VerifyCompassButton.Visible = true;
                VerifyCompassButton.BringToFront();
            }
            else
            {
                Rectangle r;
                Point p = this.Location;
                // Placed in the back button's row with the same height and bottom distance, 250
                // wide, and 200 further from the side. For a form at (0, 0) with a window height
                // of 455, a button height of 50 and a bottom distance of 10, its top is 455 - 50 -
                // 10 = 395.
                r = new Rectangle(p.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide + 200,
                                           this.Location.Y +
                                           mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                           mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                           mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                           250,
                                           mainMenuForm.graphicParameters.MenuBackButtonHeight);

                this.VerifyCompassButton = new PictureBoxButton(mainMenuForm,
                                                                    r,
                                                                    mainMenuForm.graphicParameters.NavigationButtonBackColor,
                                                                    mainMenuForm.graphicParameters.NavigationButtonBackColorSelected,
                                                                    mainMenuForm.allTextStrings.Sensor_StartCompassTest,
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                    mainMenuForm.graphicParameters.NavigationButtonForeColor);
                // Added to Controls so that the Contains check above finds it on a later call.
                this.Controls.Add(VerifyCompassButton);
                // Anchor, enabled and visible state are copied from the back button settings, so
                // both buttons behave alike.
                VerifyCompassButton.Anchor = mainMenuForm.graphicParameters.MenuBackButtonAnchorStylesGet;
                VerifyCompassButton.Enabled = mainMenuForm.graphicParameters.MenuBackButtonEnabled;
                VerifyCompassButton.Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible;
                VerifyCompassButton.BringToFront();
                VerifyCompassButton.Pressed += new EventHandler(VerifyCompassButton_Pressed);
            }
        }

        void VerifyCompassButton_Pressed(object sender, EventArgs e)
        {
            // The test runs in the calibration wizard step, given the verification-only compass
            // type and the raw XY plot.
            new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(
                mainMenuForm,
                ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY,
                false, enumTypeOfPlot.Compass_XY_Raw)
            { Visible = true }.Activate();
            // This form closes after the next one has been shown.
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so further presses and input are ignored while the next form is
            // built.
            this.Enabled = false;
            // Back always leads to the sensor entry screen for the pitch, roll and compass sensor.
            new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm(
                mainMenuForm,
                ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor)
            { Visible = true }.Activate();
            DisposeAndClose();
        }
    }
}
