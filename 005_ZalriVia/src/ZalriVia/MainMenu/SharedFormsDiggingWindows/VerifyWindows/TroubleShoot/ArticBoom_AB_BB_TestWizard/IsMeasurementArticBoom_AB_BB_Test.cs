/*
 * Shows one confirmation step of a multi-part measurement sequence: it draws a measured distance
 * and asks whether it is acceptable. The constructor stores the distance and the current part,
 * then builds three buttons and draws the labels. The part decides which step number is drawn and
 * where Yes leads. Yes moves FirstPart to SecondPart and SecondPart to ThirdPart through a new
 * movement form, and ends in a success form after ThirdPart. No opens a wrong-measurement form,
 * and Back reopens the movement form for the same part. Each handler shows the next window before
 * DisposeAndClose closes this one, and the distance is passed on unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard
{
    /// <summary>
    /// mainMenuForm, PictureBox_ZalriViaForm and Graphics_ZalriViaForm are not declared here and
    /// come from ZalriViaForm. AddControlsAndCreateObjects and DisposeAndClose override its hooks.
    /// </summary>
    internal class IsMeasurementArticBoom_AB_BB_Test : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private float fDownWardValue;
        private float fUpWardValue;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
        private float fErrorAllowed = 0.01f;
        private float fMeasuredDistance;
        /// <summary>
        /// This is the part of the sequence this window confirms. It picks the step number drawn
        /// and the form Yes opens, and it is passed unchanged to the success form or back to the
        /// movement form.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// This follows the designer pattern: the component container is disposed only on an
        /// explicit dispose, never from the finalizer path, and then the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementArticBoom_AB_BB_Test";
            this.Text = "IsMeasurementArticBoom_AB_BB_Test";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because label drawing
        /// reads fMeasuredDistance and pointInSequenceEnum and every button factory call needs
        /// mainMenuForm.
        /// </summary>
        internal IsMeasurementArticBoom_AB_BB_Test(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Retries itself without limit after OutOfMemoryException. It disposes
        /// PictureBox_ZalriViaForm first, which assumes that box was already created.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The standard window settings are applied inside the try, so a retry after
                // OutOfMemoryException applies them again on the same form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                this.LabelSettings();

            }


            catch (OutOfMemoryException Exc)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The picture box is released before collecting so its memory can be reclaimed
                // ahead of the recursive retry.
                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                // Waiting for pending finalizers lets objects queued for finalization free their
                // resources before setup starts again.
                GC.WaitForPendingFinalizers();
                Exc.ToString();

                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            // This draws the current machine mode text at the form's location plus the
            // tracking-label side and top offsets, in the screen-scaled 10-point font.
            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            // The step number sits at the right of the screen: x is the screen width minus the
            // scaled sum of the side distance and the label width. A part outside the three cases
            // draws no step number.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    this.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    this.Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    this.Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop));
                    break;
            }
            // The question is built by plain concatenation: a localized prefix, the distance
            // passed as text to the two-decimal formatter, the length unit, then the closing
            // question. The word order is therefore fixed here, whatever the language.
            String sLabelText1 = mainMenuForm.allTextStrings.Verify_MeasurementCorrect + UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
            // The text wraps inside a rectangle placed below the tracking label. Its top is the
            // tracking label height, plus that label's top offset, plus a fixed 60, plus the gap
            // to the instruction label, all summed before AdjustToScreenSize scales the rectangle.
            this.Graphics_ZalriViaForm.DrawString(sLabelText1, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight
                                                           + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                        mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                                        mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));
        }
        /// <summary>
        /// Each button comes from the shared factory with this form as owner, and its Pressed
        /// handler is attached here. DisposeAndClose detaches these same three handlers.
        /// </summary>
        private void ButtonSettings()
        {
            //Yes button
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            //No button
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            //Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        /// <summary>
        /// Every member is null-checked, so this can run even when setup stopped before a button
        /// was created. It ends by passing the form itself to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {

                NoButton.Dispose();
            }
            if (BackButton != null)
            {

                BackButton.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {

                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            if (BackButton != null)
            {

                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {

                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {

                YesButton.Dispose();
            }
            if (NoButton != null)
            {

                NoButton.Dispose();
            }
            if (BackButton != null)
            {

                BackButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // This moves the sequence forward. FirstPart opens the movement form for SecondPart,
            // SecondPart opens it for ThirdPart, and ThirdPart opens the success form, passing the
            // distance each time. Any other part opens nothing but still closes this window below.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorArticBoom_AB_BB_TestForm MEMAF = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
                    MEMAF.Visible = true;
                    MEMAF.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MEMAF = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
                    MEMAF.Visible = true;
                    MEMAF.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    ArticBoom_AB_BB_TestSuccesfulForm ACFF = new ArticBoom_AB_BB_TestSuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    ACFF.Visible = true;
                    ACFF.Activate();
                    break;
                default:
                    break;
            }
            // This runs after the switch, so the next window is already visible when this one
            // closes.
            this.DisposeAndClose();
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // A rejected measurement leaves the sequence whatever the current part is. It opens
            // the wrong-measurement form with 0 as its second argument.
            WrongMeasurementArticBoom_AB_BB_TestForm ACF = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, 0);
            ACF.Activate();
            ACF.Visible = true;
            this.DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first so further presses are ignored while the movement form is
            // built.
            this.Enabled = false;
            // This reopens the movement form for the same part and distance, so the current
            // movement is repeated rather than stepping back a part.
            MoveExcavatorArticBoom_AB_BB_TestForm ACF = new MoveExcavatorArticBoom_AB_BB_TestForm(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            ACF.Activate();
            ACF.Visible = true;
            this.DisposeAndClose();
        }
    }
}
