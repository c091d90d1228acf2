/*
 * Shows the final, successful step of the articulated-boom wizard and sends the user on based on a
 * stored troubleshooting flag. The constructor keeps the main menu form, the measured distance and
 * the sequence point, then builds the screen. The screen is three strings drawn onto the form's
 * graphics plus Back and OK buttons from the shared button factory. LabelSettings and
 * OKButton_Pressed read the same TroubleShootingSuccesful flag, so the text shown matches the
 * window OK opens. Both buttons open the next window before this one is disposed through
 * DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;

using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

using TorlaLin.Forms.Troubleshooting;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard
{
    public class ArticBoom_AB_BB_TestSuccesfulForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        

        /// <summary>
        /// Held only so Back can hand it to IsMeasurementArticBoom_AB_BB_Test together with
        /// pointInSequenceEnum; nothing else on this form reads it.
        /// </summary>
        float fMeasuredDistance;

        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        PictureBoxButton OKButton;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the base size and scaling exist, and mainMenuForm is
        /// assigned before AddControlsAndCreateObjects because button and label setup read it.
        /// </summary>
        public ArticBoom_AB_BB_TestSuccesfulForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;

            pointInSequenceEnum = pointInSequenceEnumIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the shared window settings, creates the buttons, then draws the text onto
        /// Graphics_ZalriViaForm.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }


            catch (OutOfMemoryException ome)
            {
                // On OutOfMemoryException the user sees two message boxes with the memory in use,
                // the picture box is released, a full collection waits for finalizers, and the
                // whole setup is called again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ome.ToString();

                AddControlsAndCreateObjects();
            }

        }




        /// <summary>
        /// Text is drawn straight onto the form graphics rather than placed in label controls: the
        /// machine mode at top left, the step counter at top right, and a result message whose
        /// wording depends on the stored flag.
        /// </summary>
        private void LabelSettings()
        {
            //----------------
            // Instruction
            //----------------
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The x position is the screen width minus the scaled sum of the side distance and the
            // label width, so the counter's right edge keeps that distance from the screen's right
            // side.
            Graphics_ZalriViaForm.DrawString("7/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // A flag that is not set gives "continue with bucket test one"; a set flag gives "go
            // to the verify menu". The out arguments write into shared fields on mainMenuForm.ex
            // that this form never reads.
            if (!(mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.TroubleShootingSuccesful, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true)))
            {
                // The rectangle starts 65 units below the tracking label's bottom edge and is 500
                // by 400 before AdjustToScreenSize scales it, and the message wraps inside it.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestOne, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65), 500, 400)));
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestTwoSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65), 500, 400)));
            }
        }


        /// <summary>
        /// Both buttons come from the factory on mainMenuForm.gmc.buttonMet with this form as
        /// owner; each Pressed handler attached here is detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {

            //--------------
            // Back button
            //--------------
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //----------
            // OK Button
            //----------
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }



        /// <summary>
        /// Releases the picture box and both buttons, detaches the Pressed handlers, repeats the
        /// disposals, then hands the form to UseFulDisposeMethods.CloseAndDispose. Every step
        /// checks for null, so it still runs when setup stopped before a button existed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }
                        

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (OKButton != null)
            {
                OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed);
            }
              

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }


            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disabling the form stops further input while the measurement step is reopened with the
        /// saved distance and sequence point; this form closes only after that window is active.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new IsMeasurementArticBoom_AB_BB_Test(mainMenuForm, fMeasuredDistance, pointInSequenceEnum) { Visible = true }.Activate();
            DisposeAndClose();
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Both branches store NameOfLastVerifiedDone as true and ShowWarningOfWrongMachine as
            // false and differ only in the next window: MainTroubleshoot_form when the flag is not
            // set, MainVerificationWindow when it is.
            if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.TroubleShootingSuccesful, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.NameOfLastVerifiedDone, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.ShowWarningOfWrongMachine, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();
            }
            else
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.NameOfLastVerifiedDone, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)ReturnPathVerificationAndTroubleshootingEnum.DigSetVerificationTroubleshootingDetails.ShowWarningOfWrongMachine, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                new TorlaLin.Forms.Verification.MainVerificationWindow(mainMenuForm) { Visible = true }.Activate();

            }
            // Runs after either branch, once the next window is already visible.
            DisposeAndClose();
        }

        /// <summary>
        /// components is never assigned in this class, so in practice only the base disposal runs.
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
        /// Sets DPI scaling against a 96 DPI base and a 638 by 455 client size before
        /// SetStandardWindowSettings applies the shared window layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Test1SuccesfulForm";
            this.Text = "Test1SuccesfulForm";
            this.ResumeLayout(false);
        }
    }

}
