/*
 * Shows a warning that the arm laser sensor position values are wrong. The warning lists the
 * current excavator's arm length and its two laser sensor distances, each with three decimals, and
 * has an OK button that returns to the form that opened it. The constructor stores the main menu
 * and the previous form before AddControlsAndCreateObjects runs, because that setup reads the
 * window helpers, text strings and excavator data through mainMenuForm. A one-second timer keeps
 * bringing this form to the front until OK stops the timer, restores the previous form and
 * disposes this one.
 */
using System;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Summary description for IllegalLaserPosCalcForm.
    /// </summary>
    internal class IllegalLaserPosCalcForm : ZalriViaForm
    {
        /// <summary>
        /// Ticks once a second from creation until the OK handler disables it.
        /// </summary>
        private Timer windowsFormsTimer;
        private PictureBoxButton OKButton;
        /// <summary>
        /// The form that is re-activated, shown and enabled when OK is pressed.
        /// </summary>
        private ZalriViaForm PreviousForm;
        private System.ComponentModel.IContainer components = null;

        internal IllegalLaserPosCalcForm(ZalriViaForm PreviousFormIncoming, MainMenuForm mainMenuFormIncoming) : base() // Required for Windows Form Designer support
        {
            // Must be assigned before AddControlsAndCreateObjects, which dereferences mainMenuForm
            // on its first line.
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Runs every second while the timer is enabled, so the form is pushed back in front and
        /// refocused each time another window covers it.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            BringToFront();
            Visible = true;
            Show();
            this.Focus();
        }

        /// <summary>
        /// Add buttons and Bitmap to this form.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // 1000 ms gives one tick per second; the first tick comes one second after Enabled
                // is set.
                windowsFormsTimer.Interval = 1000;

                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                string err = ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Dispose and close.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }
            if (windowsFormsTimer != null)
            {
                // A new delegate for the same method on the same instance compares equal to the
                // one that was added, so this removes the original subscription.
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            if (OKButton != null)
            {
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

            // Runs after the handlers are detached, so a late timer tick or button press is not
            // routed to the disposed form.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region label and button...

        private void LabelSettings()
        {
            // The message is drawn straight onto the form's graphics surface, not into a label
            // control. It is a warning line, a blank line, and then three "name = value unit"
            // lines for the arm length and the first and second laser distances. Each value is
            // read for the current excavator name. The rectangle top is the tracking label height
            // plus its top distance plus 60 plus the gap. For example, 40 + 10 + 60 + 20 = 130
            // before AdjustToScreenSize scales the rectangle.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellValueIsWrongLaserPos + "\n\n" +
                                             mainMenuForm.allTextStrings.Machine_LengthArm + " = " +
                                             UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                             mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength_Short + " = " +
                                             UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + "\n" +
                                             mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength_Short + " = " +
                                             UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit
                                               , SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f)
                                               , new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor)
                                               , SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                                                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                                                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // The handler is attached after the button is built; DisposeAndClose detaches it
            // again.
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// This form and its timer are disabled first, so no tick can pull it back in front while
        /// the previous form is activated, shown and enabled. Only then is this form disposed.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            windowsFormsTimer.Enabled = false;
            PreviousForm.Activate();
            PreviousForm.Visible = true;
            PreviousForm.Enabled = true;
            DisposeAndClose();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does any work here.
            if (disposing && components != null)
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
            // IllegalLaserPosCalcForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IllegalLaserPosCalcForm";
            this.Text = "IllegalLaserPosCalcForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
