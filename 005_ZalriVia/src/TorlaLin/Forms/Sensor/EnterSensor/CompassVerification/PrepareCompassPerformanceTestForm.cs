/*
 * Shows the screen that comes before the compass performance test. It draws a mode line, a heading
 * and an explanation straight onto the form graphics and offers Back and Start-test buttons. The
 * constructor stores the main menu and calls AddControlsAndCreateObjects, which applies the
 * standard window settings, creates or re-shows the buttons and draws the text. The start button
 * opens the calibration step form in compass verification mode with a raw XY plot, and Back opens
 * the pitch-roll-compass sensor entry form. Either way the new form is shown before this one is
 * disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;


using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia.MainMenu.Settings.SensorSettings;







namespace TorlaLin.Forms.Sensor.EnterSensor.CompassVerification
{
    public class PrepareCompassPerformanceTestForm : ZalriViaForm
    {
        private PictureBoxButton VerifyCompassButton;
        private PictureBoxButton BackButton;
        private System.ComponentModel.IContainer components;

        public PrepareCompassPerformanceTestForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings are applied inside this method, so a retry after OutOfMemoryException
        /// repeats them. The catch block shows two message boxes, disposes the picture box and any
        /// created buttons, forces a collection, waits for finalizers and then calls this method
        /// again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();
                this.LabelSettings();

            }
            catch (OutOfMemoryException m)
            {


                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();
                if (null != this.VerifyCompassButton)
                {
                    this.VerifyCompassButton.Dispose();
                }
                if (null != this.BackButton)
                {
                    this.BackButton.Dispose();
                }



                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                m.ToString();

                this.AddControlsAndCreateObjects();

            }
        }

        /// <summary>
        /// Disposes the picture box and both buttons, removes the Pressed handlers, and closes
        /// through UseFulDisposeMethods.CloseAndDispose. Handlers are removed with new EventHandler
        /// instances, which match the earlier ones because delegates compare by target and method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.VerifyCompassButton != null)
            {
                this.VerifyCompassButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }


            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.VerifyCompassButton != null)
            {
                this.VerifyCompassButton.Pressed -= new EventHandler(this.VerifyCompassButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.VerifyCompassButton != null)
            {
                this.VerifyCompassButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);

        }


        /// <summary>
        /// Draws three strings: the current machine mode at the tracking label position, a 20-point
        /// heading at y 40 and a 16-point explanation at y 80. The last two are laid out in
        /// screen-wide rectangles scaled by AdjustToScreenSize, so DrawString wraps them within
        /// that width.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


            this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.Sensor_HowGoodDoesTheCompassMeasure,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(
                new System.Drawing.RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40,
                this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));



            this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.allTextStrings.Sensor_WithTestCheckHowGoodCompass,
                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(
                new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80,
                this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// A button already in Controls is only made visible and raised, not created again. When no
        /// button is there, a new one is built and its handler hooked, so each created button is
        /// hooked once.
        /// </summary>
        private void ButtonSettings()
        {

            if (this.Controls.Contains(this.BackButton))
            {
                this.BackButton.Visible = true;
                this.BackButton.BringToFront();
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                this.BackButton.BringToFront();
            }


            if (this.Controls.Contains(this.VerifyCompassButton))
            {
                this.VerifyCompassButton.Visible = true;
                this.VerifyCompassButton.BringToFront();
            }
            else
            {

                int iLeft, iTop, iWidth, iHeight;

                // The start button sits 200 pixels right of the back button's side margin and on
                // the same row. For instance, Location (0, 0), side margin 10, window height 480,
                // button height 50 and bottom margin 10 give left 210 and top 420.
                iLeft = this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide + 200;
                iTop = this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                    (this.mainMenuForm.graphicParameters.MenuBackButtonHeight + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom);
                // Width is fixed at 250 and not scaled; the height matches the back button.
                iWidth = 250;
                iHeight = this.mainMenuForm.graphicParameters.MenuBackButtonHeight;

                Rectangle entireBackHome = new Rectangle(iLeft, iTop, iWidth, iHeight);


                this.VerifyCompassButton = new PictureBoxButton(this.mainMenuForm, entireBackHome,
                                                                       this.mainMenuForm.graphicParameters.NavigationButtonBackColor,
                                                          this.mainMenuForm.graphicParameters.NavigationButtonBackColorSelected,
                                                          this.mainMenuForm.allTextStrings.Sensor_StartCompassTest,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                          this.mainMenuForm.graphicParameters.NavigationButtonForeColor);

                // Anchor, Enabled and Visible are copied from the back button's parameters, so
                // both buttons follow the same layout and visibility settings.
                this.Controls.Add(this.VerifyCompassButton);
                this.VerifyCompassButton.Anchor = this.mainMenuForm.graphicParameters.MenuBackButtonAnchorStylesGet;
                this.VerifyCompassButton.Enabled = this.mainMenuForm.graphicParameters.MenuBackButtonEnabled;
                this.VerifyCompassButton.Visible = this.mainMenuForm.graphicParameters.MenuBackButtonVisible;
                this.VerifyCompassButton.BringToFront();

                this.VerifyCompassButton.Pressed += new EventHandler(this.VerifyCompassButton_Pressed);
            }

        }




        /// <summary>
        /// Opens the calibration step form for compass verification with the raw XY plot. The new
        /// form is made visible and activated before this window is disposed.
        /// </summary>
        private void VerifyCompassButton_Pressed(object sender, EventArgs e)
        {
            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm
            = new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY, false, enumTypeOfPlot.Compass_XY_Raw);
            newSensorWizard_Step4_CalibrateForm.Visible = true;
            newSensorWizard_Step4_CalibrateForm.Activate();

            this.DisposeAndClose();
        }

        /// <summary>
        /// Disables this form, opens the sensor entry form for the pitch-roll-compass sensor, then
        /// disposes this window.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            EnterSensorForm enterSensorForm = new EnterSensorForm(this.mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor);
            enterSensorForm.Visible = true;
            enterSensorForm.Activate();

            this.DisposeAndClose();
        }








        /// <summary>
        /// Disposes the designer components container, then the base form.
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
        /// Designer setup: DPI autoscaling at 96 dpi and a 638 by 455 client area.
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
    }
}
