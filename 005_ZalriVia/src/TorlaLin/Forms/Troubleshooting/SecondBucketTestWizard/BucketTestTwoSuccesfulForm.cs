/*
 * Final screen of the second bucket test wizard, drawn as step 7/7. It paints the machine mode,
 * the counter and a success message whose second sentence depends on a bool read through
 * DigSet_ReturnBoolValue and on GetCurrentExcavatorArticBoomBool. OK makes two
 * DigSet_StoreBoolValue calls and then opens either the main troubleshooting form or the main
 * verification window, depending on the bool read just before those calls. Back returns to
 * IsMeasurementBucketTestTwo with the same distance and wizard part. Both handlers disable the
 * form, show the next window, then call DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard
{
    public class BucketTestTwoSuccesfulForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Distance and wizard part are not shown here; they are kept only to hand back to
        /// IsMeasurementBucketTestTwo when Back is pressed.
        /// </summary>
        private float fMeasuredDistance;
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;

        private PictureBoxButton OKButton;
        private System.ComponentModel.IContainer components;

        public BucketTestTwoSuccesfulForm
            (MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            // Fields are assigned before AddControlsAndCreateObjects because its drawing and
            // button setup read mainMenuForm.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Window settings, then buttons, then text; an OutOfMemoryException disposes the
            // picture box, forces a full collection and reruns the whole method recursively.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }

            catch (OutOfMemoryException OME)
            {
                MessageBox.Show
                    ("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OME.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The 7/7 counter is drawn unconditionally. It is right-aligned at the screen width
            // minus the scaled side distance plus label width, and its top distance is used
            // unscaled.
            Graphics_ZalriViaForm.DrawString(
                "7/7",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // The bool comes from DigSet_ReturnBoolValue for the path
            // ReturnPath_Verification_And_TroubleShoot returns for 10. Its out arguments write
            // into mainMenuForm.ex.sStringThatHasNoUse and bLengthMeasurement; C# requires the
            // callee to assign out parameters, so every such call overwrites both.
            string stringToShow = "";
            if (!mainMenuForm.ex.DigSet_ReturnBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                        (10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                // Only when that bool is false and GetCurrentExcavatorArticBoomBool returns true
                // does the message ask to continue with bucket test two; the other two cases
                // produce the same go-to-verify text.
                if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                {
                    stringToShow = mainMenuForm.allTextStrings.TroubleShoot_BucketTestTwoSuccesful + " " +
                                   mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestTwo;
                }
                else
                {
                    stringToShow = mainMenuForm.allTextStrings.TroubleShoot_BucketTestTwoSuccesful + " " +
                                   mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu;
                }
            }
            else
            {
                stringToShow = mainMenuForm.allTextStrings.TroubleShoot_BucketTestTwoSuccesful + " " +
                               mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu;
            }

            // The message box is a fixed 500 by 400 rectangle, scaled as a whole, and DrawString
            // wraps the text inside it. Before scaling its top is the tracking label height plus
            // top distance plus 65; with 20 and 10 that gives y = 95.
            Graphics_ZalriViaForm.DrawString(stringToShow,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65, 500, 400)));
        }

        private void ButtonSettings()
        {
            new Rectangle
            (Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                mainMenuForm.graphicParameters.MenuBackButtonHeight -
                mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);
            
            // Both buttons are obtained from mainMenuForm.gmc.buttonMet with this form passed in,
            // the OK button with the Navigation_OK text. The handlers attached here are detached
            // in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }

        /// <summary>
        /// Null checks let this run even if setup failed before a button was created. Disposals
        /// come before and after the handlers are detached, and CloseAndDispose is the final step.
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
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (OKButton != null)
            {
                OKButton.Pressed -= OKButton_Pressed;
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

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The previous question screen is rebuilt from the stored distance and wizard part, so
        /// going back shows the same values again.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            IsMeasurementBucketTestTwo
                IsMeasurementBucketTestTwo
                    = new IsMeasurementBucketTestTwo(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            IsMeasurementBucketTestTwo.Visible = true;
            IsMeasurementBucketTestTwo.Activate();
            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks a second OK press while settings are written and the
            // next window is created.
            Enabled = false;
            // The bool for 10 is read before the stores, which pass true for 5 and false for 10,
            // so the branch follows the value as it was when OK was pressed. Both branches make
            // the same two calls; the only difference is the window opened: MainTroubleshoot_form
            // when the bool was false, MainVerificationWindow otherwise.
            if
            (!mainMenuForm.ex.DigSet_ReturnBoolValue
                (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                    (10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                mainMenuForm.ex.DigSet_StoreBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                        (5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                mainMenuForm.ex.DigSet_StoreBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                        (10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                MainTroubleshoot_form MainTroubleshoot_form = new MainTroubleshoot_form(mainMenuForm);
                MainTroubleshoot_form.Visible = true;
                MainTroubleshoot_form.Activate();
            }
            else
            {
                mainMenuForm.ex.DigSet_StoreBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                        (5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

                mainMenuForm.ex.DigSet_StoreBoolValue
                    (mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot
                        (10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);

                MainVerificationWindow mainVerificationWindow = new MainVerificationWindow(mainMenuForm);
                mainVerificationWindow.Visible = true;
                mainVerificationWindow.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        ///  <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BucketTestTwoSuccesfulForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "BucketTestTwoSuccesfulForm";
            Text = "BucketTestTwoSuccesfulForm";
            ResumeLayout(false);
        }

        #endregion
    }
}
