/*
 * Shows the boom distance measured on the previous wizard screen and asks the operator whether it
 * is accurate. The constructor stores the main menu form, the distance and the wizard position,
 * then builds the window through AddControlsAndCreateObjects, which applies the window settings,
 * creates the Yes, No and Back buttons and paints the labels. The position chooses the step number
 * drawn (2/7, 4/7 or 6/7) and where Yes leads. Yes moves on to the next move screen or to the
 * success form, No opens the wrong-measurement form and Back reopens the move screen; each handler
 * then closes this window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard
{
    public class IsMeasurementArticBoom_AB_BB_Test : ZalriViaForm
    {
        /// <summary>
        /// Lower and upper ends of a band fErrorAllowed wide on each side of the measured distance;
        /// for a distance of 1.50 they come out at about 1.49 and 1.51.
        /// </summary>
        float fDownWardValue;
        float fUpWardValue;

        #region _____________________________CONTROLS___________________________
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        PictureBoxButton BackButton;
        #endregion

        float fMeasuredDistance;
        /// <summary>
        /// Half-width of that band, in the same unit as fMeasuredDistance.
        /// </summary>
        float fErrorAllowed = 0.01f;

        private System.ComponentModel.IContainer components;

        public IsMeasurementArticBoom_AB_BB_Test(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;

            // Which of the three test stages this screen confirms; it selects the step number
            // drawn and the screen that Yes opens.
            pointInSequenceEnum = pointInSequenceEnumIncoming;

            // The distance and position must be stored before this call, because LabelSettings
            // draws the distance and both LabelSettings and the button handlers switch on the
            // position.
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The window settings are applied before the buttons and labels are created and
                // painted on this form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException oom_e)
            {
                // On OutOfMemoryException the form shows the memory in use, disposes its picture
                // box, forces a collection, waits for finalizers and then calls itself again to
                // rebuild the window.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                //Free up what we can.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                string strErrorTempryary = oom_e.ToString();

                AddControlsAndCreateObjects();
            }


        }
        private void LabelSettings()
        {
            // Paints three texts onto Graphics_ZalriViaForm: the current machine mode offset from
            // the form's top-left corner, the step number, and the question that contains the
            // distance.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                           Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            #region 2/7, 4/7 and 6/7
            // The step number's x is the screen width minus the scaled sum of the side gap and the
            // label width, which puts it near the right edge at any resolution; a position outside
            // the three cases draws no number.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart: // B: "2/7".
                    Graphics_ZalriViaForm.DrawString("2/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart: // D: "4/7".
                    Graphics_ZalriViaForm.DrawString("4/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), 
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart: // F: "6/7".
                    Graphics_ZalriViaForm.DrawString("6/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
             }
            #endregion


            // The prompt joins the localized question, the distance formatted with two decimals,
            // the short length unit and the accuracy question, in that order.
            string strToDraw = mainMenuForm.allTextStrings.Verify_MeasurementCorrect + ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit
                + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
            // The text is wrapped inside a rectangle whose top is the tracking label's height plus
            // its top offset, plus 60, plus the gap to the instruction label; the whole rectangle
            // is then scaled to the screen.
            Graphics_ZalriViaForm.DrawString(strToDraw,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth, mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));

        }
        private void ButtonSettings()
        {
            // The buttons come from the shared button factory with this form passed in; each
            // Pressed handler attached here is detached again in DisposeAndClose.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        public override void DisposeAndClose()
        {
            // Every step is guarded by a null check, so this can run even when
            // AddControlsAndCreateObjects stopped before the buttons were created; CloseAndDispose
            // at the end closes the form itself.
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (YesButton != null) { YesButton.Pressed -= YesButton_Pressed; }
            if (NoButton != null) { NoButton.Pressed -= NoButton_Pressed; }
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Yes accepts the measurement and carries fMeasuredDistance forward: FirstPart opens
            // the move screen for SecondPart, SecondPart opens it for ThirdPart, and ThirdPart
            // opens the success form with the current position.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorArticBoom_AB_BB_TestForm nextFormD = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
                    nextFormD.Visible = true;
                    nextFormD.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorArticBoom_AB_BB_TestForm nextFormE = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
                    nextFormE.Visible = true;
                    nextFormE.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    ArticBoom_AB_BB_TestSuccesfulForm form = new ArticBoom_AB_BB_TestSuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    form.Visible = true;
                    form.Activate();
                    break;
            }

            // This window is closed only after the next one has been made visible and activated; a
            // position outside the three cases opens nothing but still closes this window.
            DisposeAndClose();
            return;
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No opens the wrong-measurement form with 0 at every position and then closes this
            // window.
            WrongMeasurementArticBoom_AB_BB_TestForm form = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, 0);
            form.Activate();
            form.Visible = true;
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops its buttons from taking input while the move screen
            // for the same position is reopened with the current distance.
            this.Enabled = false;
            MoveExcavatorArticBoom_AB_BB_TestForm form = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            form.Activate();
            form.Visible = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Sets a 638 by 455 client area with DPI scaling from a 96 DPI base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementArticBoom_AB_BB_Test";
            this.Text = "IsMeasurementArticBoom_AB_BB_Test";
            this.ResumeLayout(false);
        }

    }
}
