/*
 * Shows the success screen at the end of a troubleshooting wizard step. It draws a machine-mode
 * label, a fixed "7/7" step label and a success message whose second half depends on a stored
 * flag, then offers Back and OK buttons. The constructor stores the main menu form, the measured
 * distance and the wizard position before building anything, because the drawing and button code
 * read mainMenuForm. Back reopens the measurement form with the same distance and position. OK
 * writes two flags and opens either the main troubleshoot form or the main verification window,
 * chosen by the same flag that picked the message; both buttons end by disposing and closing this
 * form.
 */
using ZalriVia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard
{
    public class ArticBoom_BB_ABB_TestSuccesfulForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        /// <summary>
        /// Kept only so it can be handed back to the measurement form when Back is pressed; this
        /// form neither draws nor changes it.
        /// </summary>
        float fMeasuredDistance;

        /// <summary>
        /// Passed on unchanged to the measurement form on Back, so that form resumes at the same
        /// point in the wizard.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        PictureBoxButton OKButton;

        private IContainer components;
        

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, since the window
        /// settings, buttons and labels all read through it.
        /// </summary>
        public ArticBoom_BB_ABB_TestSuccesfulForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        #region Create all the elements for the form

        /// <summary>
        /// Applies the shared window settings, then creates the buttons and draws the labels. On
        /// OutOfMemoryException it shows two message boxes, the second with the managed heap size
        /// from GC.GetTotalMemory(false). It then disposes the form's picture box, forces a
        /// collection, waits for finalizers and calls itself again from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            // Draws the current machine mode text at the form's location, offset by the
            // tracking-label side and top distances from the graphic parameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                  Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                                                  Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The step label is placed from the right edge: screen width minus the scaled sum of
            // the label's side distance and width. For example, with a width of 1024 and a scaled
            // sum of 100 it starts at x = 924. Its top distance is used unscaled.
            Graphics_ZalriViaForm.DrawString("7/7",
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                  mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass
                                                  .AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                      mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                  mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);


            // Reads the flag stored under path index 8. When it is false the message tells the
            // user to continue with the second test, otherwise to go to the verify menu.
            // OKButton_Pressed reads the same flag to pick the next window, so the text and the
            // navigation agree.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
            {
                // The text wraps inside a 500 by 400 rectangle whose top is 65 units below the
                // tracking label's height plus top distance, and the whole rectangle is scaled to
                // the screen.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithExcavatorTestTwo,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                      mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                      mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65 , 500, 400)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                      mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                      mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
            }
        }

        private void ButtonSettings()
        {

            // Bottom-aligned from the menu back-button parameters: top = location Y + window
            // height − button height − bottom distance. For example, Y 0, height 455, button 60
            // and distance 20 give a top of 375.
            Rectangle Screen_BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                                 Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height
                                                                 - mainMenuForm.graphicParameters.MenuBackButtonHeight -
                                                                 mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                                 mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Both buttons come from the shared button methods; their Pressed handlers are removed
            // again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);



            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        #endregion Create all the elements for the form

        #region Clean up everything
        /// <summary>
        /// Disposes the picture box and both buttons, unsubscribes the two Pressed handlers,
        /// repeats the null-guarded disposals, then hands the form to
        /// UseFulDisposeMethods.CloseAndDispose. The null checks let it run even if construction
        /// stopped before the buttons existed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (OKButton != null) { OKButton.Pressed -= new EventHandler(OKButton_Pressed); }


            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (OKButton != null) { OKButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer component container only when called with disposing true, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events handling

        /// <summary>
        /// Disables this form first so no further press is handled. It then opens and activates a
        /// new measurement form with the stored distance and position, and only after that disposes
        /// this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            IsMeasurementArticBoom_BB_ABB_TestForm MeasMoveExcavator_VerificationTestSpeed = new IsMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm,
                                                                                                                                         fMeasuredDistance,
                                                                                                                                         pointInSequenceEnum);
            MeasMoveExcavator_VerificationTestSpeed.Visible = true;
            MeasMoveExcavator_VerificationTestSpeed.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Disables the form and reads the path-8 flag. Both branches store true under path index 2
        /// and false under path index 8. The value read at the start decides the next window: false
        /// opens the main troubleshoot form, true opens the main verification window.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true) == false)
            {

                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
 

                MainTroubleshoot_form MainTroubleShootForm = new MainTroubleshoot_form(mainMenuForm);
                MainTroubleShootForm.Visible = true;
                MainTroubleShootForm.Activate();
            }
            else
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
 



                TorlaLin.Forms.Verification.MainVerificationWindow CalSelectionMenu = new TorlaLin.Forms.Verification.MainVerificationWindow(mainMenuForm);
                CalSelectionMenu.Visible = true;
                CalSelectionMenu.Activate();
            }
            // Runs after either branch has shown its window, so the next window is already up when
            // this one closes.
            DisposeAndClose();

            #endregion Events handling

        }

        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi and a 638 by 455 client size before any custom setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "Test1SuccesfulForm";
            this.Text = "Test1SuccesfulForm";
            this.ResumeLayout(false);
        }

    }
}
