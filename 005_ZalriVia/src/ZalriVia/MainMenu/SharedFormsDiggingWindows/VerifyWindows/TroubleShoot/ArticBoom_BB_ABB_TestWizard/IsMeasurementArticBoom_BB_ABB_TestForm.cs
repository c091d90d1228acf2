/*
 * Asks the operator to confirm a measured distance during a three-stage ArticBoom test, then opens
 * the next form according to the answer. The constructor stores the distance and the stage. It
 * then draws the machine mode, a step counter for the stage and a prompt containing the distance
 * onto the form's graphics. Yes advances the stage by opening a move form for the following stage,
 * or a success form after the third. No opens a wrong-measurement form, and Back reopens the move
 * form for the current stage. Each handler shows the next form before this one disposes its
 * buttons and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO.CalibrationAndHeightOperations;
using ZalriVia.DrawingClasses;
using CalriLio;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitionsCE;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard
{
    internal class IsMeasurementArticBoom_BB_ABB_TestForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Tolerance subtracted from and added to the measured distance to form the two bounds
        /// below; for a distance of 1.250 they become 1.240 and 1.260.
        /// </summary>
        private float fErrorAllowed = 0.010f;

        /// <summary>
        /// Lower and upper bounds, set once in the constructor from fMeasuredDistance and
        /// fErrorAllowed.
        /// </summary>
        private float fDownWardValue;
        private float fUpWardValue;

        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Distance passed in by the previous form; shown in the prompt and handed unchanged to
        /// whichever form opens next.
        /// </summary>
        private float fMeasuredDistance;

        /// <summary>
        /// Stage of the wizard this form belongs to; it picks the step counter text and which form
        /// Yes opens.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;

        /// <summary>
        /// Set on the first OutOfMemoryException in AddControlsAndCreateObjects, so that a second
        /// one during the retry is rethrown instead of starting another retry.
        /// </summary>
        private bool bOutOfMemoryRetried;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor

        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects, because LabelSettings reads
        /// mainMenuForm, fMeasuredDistance and pointInSequenceEnum while drawing.
        /// </summary>
        internal IsMeasurementArticBoom_BB_ABB_TestForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.fMeasuredDistance = fMeasuredDistanceIncoming;

            this.fDownWardValue = fMeasuredDistance - fErrorAllowed;
            this.fUpWardValue = fMeasuredDistance + fErrorAllowed;

            this.pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();

        }

        #endregion

        #region Private Methods
        internal override void AddControlsAndCreateObjects()
        {

            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // Only one retry is made: the first failure disposes the picture box, forces a
                // full collection, waits for finalizers and re-runs the whole setup, while a
                // second failure propagates to the caller.
                if (bOutOfMemoryRetried)
                {
                    throw;
                }
                bOutOfMemoryRetried = true;
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {

            // The mode text is positioned from the form's own location plus the tracking-label
            // offsets, in unscaled coordinates, and only the font is adjusted to screen size.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // Draws the step counter for the three stages this form handles; any other stage value
            // draws no counter.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // X is the screen width minus the scaled sum of side distance and label width,
                    // so a label of that width ends the side distance in from the screen edge; Y
                    // is used unscaled.
                    this.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    this.Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    this.Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // Builds one sentence from the prompt text, the distance passed through
            // ReturnStringWithTwoDecimals, the length unit and the accuracy question. The sentence
            // is wrapped inside a rectangle whose top is the tracking label's height and top
            // distance plus a fixed 60 plus the configured gap, with the whole rectangle scaled to
            // the screen.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Verify_MeasurementCorrect + UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + this.mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, this.mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth, this.mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));

        }

        /// <summary>
        /// Buttons come from the shared button factory on mainMenuForm; each Pressed handler
        /// attached here is detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {

            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButton(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// The null checks let this run even when setup stopped before ButtonSettings created the
        /// buttons; CloseAndDispose closes the form itself at the end.
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (this.PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (this.YesButton != null) YesButton.Dispose();
            if (this.NoButton != null) NoButton.Dispose();
            if (this.BackButton != null) BackButton.Dispose();

            if (this.YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (this.NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            if (this.BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (this.YesButton != null) YesButton.Dispose();
            if (this.NoButton != null) NoButton.Dispose();
            if (this.BackButton != null) BackButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Methods

        /// <summary>
        /// Advances the stage: FirstPart opens the move form for SecondPart, SecondPart opens it
        /// for ThirdPart, and ThirdPart opens the success form with the current stage. The measured
        /// distance is passed along unchanged.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorForm1 = new MoveExcavatorArticBoom_BB_ABB_TestForm(this.mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, this.fMeasuredDistance);
                    moveExcavatorForm1.Visible = true;
                    moveExcavatorForm1.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorForm2 = new MoveExcavatorArticBoom_BB_ABB_TestForm(this.mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, this.fMeasuredDistance);
                    moveExcavatorForm2.Visible = true;
                    moveExcavatorForm2.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    ArticBoom_BB_ABB_TestSuccesfulForm tellBigDistanceWhenWrongSupport = new ArticBoom_BB_ABB_TestSuccesfulForm(this.mainMenuForm, this.fMeasuredDistance, pointInSequenceEnum);
                    tellBigDistanceWhenWrongSupport.Visible = true;
                    tellBigDistanceWhenWrongSupport.Activate();
                    break;


            }
            // Runs for every stage, including a value the switch does not list, in which case no
            // next form is opened.
            DisposeAndClose();
        }

        /// <summary>
        /// A rejection opens the same wrong-measurement form with 0 whatever the stage, so neither
        /// the stage nor the distance is passed on.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            WrongMeasurementArticBoom_BB_ABB_TestForm wrongMeasurementForm = new WrongMeasurementArticBoom_BB_ABB_TestForm(this.mainMenuForm, 0);
            wrongMeasurementForm.Activate();
            wrongMeasurementForm.Visible = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Disabling the form first stops further presses while the move form for the same stage
        /// and distance is built and this form is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorForm2 = new MoveExcavatorArticBoom_BB_ABB_TestForm(this.mainMenuForm, this.pointInSequenceEnum, this.fMeasuredDistance);
            moveExcavatorForm2.Activate();
            moveExcavatorForm2.Visible = true;


            DisposeAndClose();
        }
        #endregion
        #endregion

        #region Designer

        /// <summary>
        /// components is never assigned in this class, so only the base disposal does any work
        /// here.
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
        /// Sets a base client size of 638x455 at 96 DPI with DPI autoscaling; SuspendLayout and
        /// ResumeLayout(false) apply these settings without an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementArticBoom_BB_ABB_Test";
            this.Text = "IsMeasurementArticBoom_BB_ABB_Test";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
