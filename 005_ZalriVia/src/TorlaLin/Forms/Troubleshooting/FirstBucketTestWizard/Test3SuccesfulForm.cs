/*
 * Shows the final page, 7/7, of the bucket-test troubleshooting wizard after test three succeeds.
 * It reports that bucket test one passed and tells the user where to go next. The constructor
 * keeps the main menu form, the measured distance and the wizard sequence point, then builds the
 * window, the two buttons and the drawn text. A stored boolean at the SkipBucketTest2_First path,
 * read through mainMenuForm.ex, decides both which message is drawn and which window OK opens. OK
 * also records the troubleshoot as resolved and clears that flag. Back reopens IsMeasurementTest3
 * with the same values, and both buttons finish by disposing this window.
 */
#region NameSpaces
using System;
using System.Drawing;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
#endregion

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
    /// <summary>
    /// Members used here but not declared in this class, such as mainMenuForm,
    /// Graphics_ZalriViaForm and PictureBox_ZalriViaForm, come from the base type ZalriViaForm.
    /// </summary>
    public class Test3SuccesfulForm : ZalriViaForm
    {
        #region Public Properties
        #endregion Public Properties

        #region Private Fields
        /// <summary>
        /// Created in ButtonSettings; the Pressed handler attached there is detached again in
        /// DisposeAndClose.
        /// </summary>
        private Controls.PictureBoxButton BackButton;
        //------------------------------------------------------------
        private float fMeasuredDistance;
        //------------------------------------------------------------
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Its handler reads the SkipBucketTest2_First flag before clearing it, so the flag's value
        /// at press time picks the next window.
        /// </summary>
        private Controls.PictureBoxButton OKButton;
        //-----------------------------------------------
        private System.ComponentModel.IContainer components;
        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first. mainMenuForm must be assigned before
        /// AddControlsAndCreateObjects, because window, button and text setup all read graphic
        /// parameters, strings and settings through it.
        /// </summary>
        public Test3SuccesfulForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
             //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            //------------------------------------------------------------
            mainMenuForm = mainMenuFormIncoming;
            // The distance and sequence point are not shown or changed here; they are kept only to
            // hand back to IsMeasurementTest3 when Back is pressed.
            fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            //----------------------------------------
            AddControlsAndCreateObjects();
            //------------------------------------------------------------
        }

        /// <summary>
        /// Window settings come first, then the buttons, then the text drawn onto
        /// Graphics_ZalriViaForm. On OutOfMemoryException it shows the memory in use, disposes the
        /// picture box, forces a collection and calls itself again, for as long as the exception
        /// recurs.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //-------------------------------------------
            try
            {
                // The text is not built from label controls: LabelSettings draws strings straight
                // onto Graphics_ZalriViaForm, after the buttons have been created.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // Two message boxes appear before the collection. The second uses
                // GC.GetTotalMemory(false), which reports the current heap estimate without
                // forcing a collection first.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                //Clean up unused graphics objects, such acquired by Label.Font etc...
                //Does not prevent "OutOfMemoryException" from ever happning again.
                PictureBox_ZalriViaForm.Dispose();
                // WaitForPendingFinalizers after Collect lets finalizers of the released graphics
                // objects run before the method calls itself again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
            //-------------------------------------------
        }
        #endregion Constructor

        #region Private Methods
        #region
        /// <summary>
        /// Draws three strings in turn: the current machine mode at the top left, the page counter
        /// "7/7", and a boxed instruction. The counter's x is the screen width minus the scaled sum
        /// of its side distance and width. For example, a 1920-wide screen and a scaled sum of 100
        /// put it at x = 1820.
        /// </summary>
        private void LabelSettings()
        {
            // The mode text is placed at the form's Location offset by the tracking-label side and
            // top distances; its font is scaled by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            //------------------------------------------------------------
            Graphics_ZalriViaForm.DrawString("7/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
            //------------------------------------------------------------
            if (true == mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.SkipBucketTest2_First, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                // Flag set: bucket test two is skipped, so the success message is followed by the
                // prompt to go to the verify menu. The box top is 65 below the bottom of the
                // tracking label, for example a top of 20 plus a height of 30 gives y = 115. The
                // box is 500 by 400 before scaling.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_BucketTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65), 500, 400)));
            }
            else
            {
                // Flag not set: the same success message is followed by the prompt to continue
                // with bucket test two, in the same box.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_BucketTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestTwo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65), 500, 400)));
            }
        }
        #endregion
        #region
        /// <summary>
        /// Both buttons come from gmc.buttonMet with this form as their parent, and each gets a
        /// Pressed handler that DisposeAndClose later removes.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectangleBack = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            //------------------------------------------------------------
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }
        #endregion
        #endregion Private Methods
        #region Public Methods
        #region
        /// <summary>
        /// Releases the picture box and both buttons, detaches the Pressed handlers, then passes
        /// the form to UseFulDisposeMethods.CloseAndDispose. Each step checks for null, so the
        /// method can run even if ButtonSettings did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            {
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
            }
            {
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }
//--------------------------------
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
            {
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
            }
            {
                if (OKButton != null)
                {
                    OKButton.Dispose();
                }
//--------------------------------
            }
            // The form itself is closed last, after its controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region
        /// <summary>
        /// Disabling the form first blocks further presses while this window is being replaced.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            //-------------------------------------------
            IsMeasurementTest3 isMeasurementTest3Form = new IsMeasurementTest3(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            // The previous step is shown and activated before this form is disposed, so a wizard
            // window stays on screen throughout.
            isMeasurementTest3Form.Visible = true;
            isMeasurementTest3Form.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Same pattern as Back: disable, open the next window, then dispose this one.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            //-------------------------------------------
            if (true == mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.SkipBucketTest2_First, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                // Flag set: TroubleShootResolved is stored as true and SkipBucketTest2_First is
                // reset to false, then MainVerificationWindow opens. The flag was already read for
                // the condition, so clearing it here does not change the branch taken.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.TroubleShootResolved, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.SkipBucketTest2_First, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
                MainVerificationWindow mainVerificationWindow = new MainVerificationWindow(mainMenuForm);
                mainVerificationWindow.Visible = true;
                mainVerificationWindow.Activate();
            }
            else
            {
                // Flag not set: the same two values are stored, but the main troubleshoot window
                // opens instead of the verification window.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.TroubleShootResolved, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot((int)Glob.EnumPath_Verification_TroubleShoot.SkipBucketTest2_First, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
                MainTroubleshoot_form mainTroubleShoot_Form = new MainTroubleshoot_form(mainMenuForm);
                mainTroubleShoot_Form.Visible = true;
                mainTroubleShoot_Form.Activate();
            }
            // Runs after either branch, once the next window is visible.
            DisposeAndClose();
        }
        #endregion
        #endregion Public Methods

        #region Designer
        /// <summary>
        /// Standard designer disposal: the components container is released only on explicit
        /// disposal, then the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 638 by 455 client size at 96 DPI with DPI scaling; SetStandardWindowSettings
        /// later applies further window settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "Test3SuccesfulForm";
            this.Text = "Test3SuccesfulForm";
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
