/*
 * Shows a measured distance, formatted to two decimals and followed by a unit, and asks the
 * operator whether its accuracy is acceptable at one of three stages of a troubleshooting wizard.
 * The constructor stores the main menu form, the distance and the stage, then creates the buttons
 * and draws the text. The stage picks the step counter that is drawn (2/7, 4/7 or 6/7) and the
 * form that Yes opens. FirstPart and SecondPart reopen the bucket-move form at the next stage with
 * the same distance, and ThirdPart opens the success form. No opens the wrong-measurement form,
 * and Back reopens the bucket-move form at the current stage; every handler ends by disposing and
 * closing this form after the next one is shown.
 */
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard
{
    public partial class IsMeasurementBucketTestTwo : ZalriViaForm
    {
        #region Variables
        /// <summary>
        /// Lower and upper edges of a band around the measured distance, both set in the
        /// constructor from fErrorAllowed.
        /// </summary>
        float fDownWardValue;
        float fUpWardValue;
        /// <summary>
        /// Half-width of the band; the field initializer runs before the constructor body, so it is
        /// already set when the band is computed.
        /// </summary>
        float fErrorAllowed = 0.001f;
        Controls.PictureBoxButton YesButton;
        Controls.PictureBoxButton NoButton;
        Controls.PictureBoxButton BackButton;
        float fMeasuredDistance;
        #endregion
        /// <summary>
        /// Wizard stage. Yes advances it for the next form, while Back passes it on unchanged.
        /// </summary>
        PointInSequenceTroubleShootWizard pointInSequenceEnum;

        private System.ComponentModel.IContainer components = null;

        #region IsMeasurementBucketTestTwo

        public IsMeasurementBucketTestTwo(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, because every settings
            // method reads its gmc, graphicParameters and text members.
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            // Example: a measured 2.5 gives a band of 2.499 to 2.501.
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the standard window settings, then adds buttons and draws labels. On
        /// OutOfMemoryException it reports total memory in two message boxes, disposes the picture
        /// box, forces a collection and waits for finalizers, then calls itself again. A repeated
        /// failure recurses once more.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Set menu stuff
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                #endregion

                #region Screen stuff
                ButtonSettings();
                LabelSettings();
                #endregion
            }
            catch (OutOfMemoryException eOutOfMemoryException)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                eOutOfMemoryException.ToString();
                // The retry reruns the whole method, so the buttons are fetched again and their
                // handlers are subscribed again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws three texts directly on Graphics_ZalriViaForm: the mode tracking label offset from
        /// the form location, a right-side step counter chosen by stage, and the question with the
        /// distance.
        /// </summary>
        private void LabelSettings()
        {
            #region Track where the menu is
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            #endregion

            #region Wizard window number label
            // Any stage outside the three cases draws no step counter.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // The x position is the screen width minus the scaled sum of side distance and
                    // label width. Example: with a 1920-pixel-wide screen and a scaled sum of 200,
                    // the text starts at 1720. The y value is passed unscaled.
                    Graphics_ZalriViaForm.DrawString("2/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
            #endregion

            // Built from four parts: the prefix text, the distance formatted by
            // ReturnStringWithTwoDecimals, the unit abbreviation and the accuracy question, with
            // no separators added here.
            string strRow1 = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                         UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) +
                         mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;

            // Drawn into a rectangle, so GDI+ wraps the text inside it. The top edge stacks the
            // tracking label height, its top distance, a fixed 60 and the label gap, and the whole
            // rectangle is then scaled to the screen.
            Graphics_ZalriViaForm.DrawString(strRow1,
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                            mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                            mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));

        }

        /// <summary>
        /// Each button comes from the shared buttonMet factory with this form as owner, and its
        /// Pressed event is wired to the matching handler here.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Disposes the picture box and buttons, removes the Pressed handlers, runs the same
        /// disposals again, and then lets CloseAndDispose close the form. The null checks let it
        /// run even if construction stopped before the buttons existed.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Remove references to the other forms and their components
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose();
            if (NoButton != null) NoButton.Dispose();
            if (BackButton != null) BackButton.Dispose();

            if (YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose();
            if (NoButton != null) NoButton.Dispose();
            if (BackButton != null) BackButton.Dispose();
            #endregion
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        /// <summary>
        /// Opens the next wizard form for the current stage, carrying the same measured distance
        /// forward.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // FirstPart moves to SecondPart.
                    MoveExcavatorBucketTestTwoForm moveExcavatorBucketTest2Form1 = new MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, this.fMeasuredDistance);
                    moveExcavatorBucketTest2Form1.Visible = true;
                    moveExcavatorBucketTest2Form1.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorBucketTestTwoForm moveExcavatorBucketTest2Form2 = new MoveExcavatorBucketTestTwoForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, this.fMeasuredDistance);
                    moveExcavatorBucketTest2Form2.Visible = true;
                    moveExcavatorBucketTest2Form2.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    // The success form receives the current stage, ThirdPart, unchanged.
                    BucketTestTwoSuccesfulForm bucketTest2SucceesFulForm = new BucketTestTwoSuccesfulForm(mainMenuForm, fMeasuredDistance, this.pointInSequenceEnum);
                    bucketTest2SucceesFulForm.Visible = true;
                    bucketTest2SucceesFulForm.Activate();
                    break;
            }
            // Runs after the switch for every stage, including an unmatched one where no new form
            // was opened.
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // The wrong-measurement form is always created with 0 as its second argument, whatever
            // the stage.
            WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTest2Form = new WrongMeasurementBucketTestTwoForm(mainMenuForm, 0);
            wrongMeasurementBucketTest2Form.Activate();
            wrongMeasurementBucketTest2Form.Visible = true;
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // A disabled form takes no further input, so more presses are ignored while the
            // previous form is rebuilt.
            this.Enabled = false;
            // Passing the current stage makes the bucket-move form repeat the same step, not
            // advance it.
            MoveExcavatorBucketTestTwoForm moveExcavatorBucketTest2Form = new MoveExcavatorBucketTestTwoForm(mainMenuForm, this.pointInSequenceEnum, this.fMeasuredDistance);
            moveExcavatorBucketTest2Form.Activate();
            moveExcavatorBucketTest2Form.Visible = true;
            DisposeAndClose();
        }

        #region "Auto generated code"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent here, so it stays null and only
            // the base disposal runs.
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
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementBucketTestTwo";
            this.Text = "IsMeasurementBucketTestTwo";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
