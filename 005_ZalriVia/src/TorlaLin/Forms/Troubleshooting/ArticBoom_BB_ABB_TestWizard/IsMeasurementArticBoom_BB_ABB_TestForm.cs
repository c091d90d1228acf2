/*
 * Shows the distance measured on an arm-position screen and asks the operator whether it is
 * accurate. The answer decides which wizard screen opens next. The constructor stores the caller's
 * MainMenuForm, the distance and the wizard position, then builds the screen through
 * AddControlsAndCreateObjects. That method applies the standard window settings, creates the three
 * buttons and draws the text. Yes moves FirstPart to the SecondPart arm screen, SecondPart to
 * ThirdPart, and ThirdPart to the success screen. No opens the wrong-measurement screen, and Back
 * reopens the arm screen for the same position. Each handler shows the next form before it calls
 * DisposeAndClose on this one.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard
{
    public partial class IsMeasurementArticBoom_BB_ABB_TestForm : ZalriViaForm
    {

        #region Fields

        /// <summary>
        /// Lower bound, set in the constructor as the measured distance minus fErrorAllowed.
        /// </summary>
        private float fDownWardValue;
        /// <summary>
        /// Tolerance applied on both sides of the measured distance when the bounds are derived.
        /// </summary>
        private float fErrorAllowed = 0.01f;

        /// <summary>
        /// Upper bound: measured distance plus fErrorAllowed. For a reading of 1.234 the two bounds
        /// are 1.224 and 1.244.
        /// </summary>
        private float fUpWardValue;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// The distance this screen shows and hands on to the next screen, unchanged.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// Wizard position (FirstPart, SecondPart or ThirdPart). It picks both the step number
        /// drawn and where Yes leads.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Set on the first OutOfMemoryException and never cleared. Any later out-of-memory failure
        /// in this instance is rethrown instead of retried.
        /// </summary>
        private bool bOutOfMemoryRetried;
        #endregion Fields 

        #region Constructors

        /// <summary>
        /// mainMenuForm and the distance must be stored before AddControlsAndCreateObjects runs,
        /// because building the screen reads both.
        /// </summary>
        public IsMeasurementArticBoom_BB_ABB_TestForm(MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.fMeasuredDistance = fMeasuredDistanceIncoming;

            // The bounds are computed once, from the incoming distance, before the screen is
            // built.
            this.fDownWardValue = this.fMeasuredDistance - fErrorAllowed;
            this.fUpWardValue = this.fMeasuredDistance + fErrorAllowed;
            this.pointInSequenceEnum = pointInSequenceEnumIncoming;

            AddControlsAndCreateObjects();
        }

        #endregion Constructors 

        #region Methods

        /// <summary>
        /// Builds the window, buttons and text. On OutOfMemoryException it frees memory and then
        /// runs this whole method again from the start, once; a second failure is passed on.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

            }
            catch (OutOfMemoryException ex)
            {
                // A second failure reaches this branch with the flag already set. The exception
                // then goes to the caller instead of recursing again.
                if (bOutOfMemoryRetried)
                {
                    throw;
                }
                // The flag is set before the retry, so a failure inside the recursive call is
                // rethrown rather than looping.
                bOutOfMemoryRetried = true;
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the current managed heap size without forcing a
                // collection first.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                this.PictureBox_ZalriViaForm.Dispose();//this is the essential disposal step
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws all text straight onto Graphics_ZalriViaForm rather than into label controls. This
        /// screen is steps 2, 4 and 6 of the seven-step wizard. The arm-position screens in between
        /// are steps 1, 3 and 5.
        /// </summary>
        private void LabelSettings()
        {
            // Machine-mode text, placed at the form's Location plus the tracking-label offsets
            // from the top-left.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // x is the screen width minus the scaled sum of side distance and label width.
                    // The label's right edge therefore lands that far from the screen's right
                    // edge. y is used as given.
                    Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // The float's default ToString text goes through ReturnStringWithTwoDecimals. ToString
            // follows the current culture, so the decimal separator may be a comma. The unit text
            // and the accuracy question are then appended.
            string sIsShowingMeasurementCorrect = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                 ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) +
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;


            // The text is drawn into a rectangle so that long text wraps. Its top is the tracking
            // label's height plus its top distance, plus 60, plus the gap to the instruction
            // label, which puts it below the tracking line. AdjustToScreenSize then scales the
            // whole rectangle.
            Graphics_ZalriViaForm.DrawString(sIsShowingMeasurementCorrect, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth, mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));

        }

        private void ButtonSettings()
        {

            // Each button comes from the shared factory with this form as its owner, and its
            // Pressed event is hooked to the matching handler.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }



        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null)
            { YesButton.Dispose(); }
            if (NoButton != null)
            { NoButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (YesButton != null)
            { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null)
            { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null)
            { YesButton.Dispose(); }
            if (NoButton != null)
            { NoButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Yes accepts the shown distance and moves forward one wizard position. The distance goes
        /// along to the next screen.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    new MoveExcavatorArticBoom_BB_ABB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance){Visible = true  }.Activate();
                break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    new MoveExcavatorArticBoom_BB_ABB_TestForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance){Visible = true  }.Activate();
                break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    // Only reached at ThirdPart, so the success form receives ThirdPart as its
                    // position.
                    new ArticBoom_BB_ABB_TestSuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum){Visible = true  }.Activate();
                break;
            }
            // This form is closed only after the next one has been made visible, so a wizard
            // window stays on screen throughout.
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No drops the shown distance; the wrong-measurement form does not receive it.
            WrongMeasurementArticBoom_BB_ABB_TestForm wrongMeasurementArticBoom_BB_ABB_TestForm = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, 0);
            wrongMeasurementArticBoom_BB_ABB_TestForm.Activate();
            wrongMeasurementArticBoom_BB_ABB_TestForm.Visible = true;
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form stops it taking more input while the replacement form is built.
            this.Enabled = false;
            // Back returns to the arm screen for the same position so the reading can be taken
            // again. The current distance is passed along as its starting value.
            MoveExcavatorArticBoom_BB_ABB_TestForm moveExcavatorArticBoom_BB_ABB_TestForm = new MoveExcavatorArticBoom_BB_ABB_TestForm(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            moveExcavatorArticBoom_BB_ABB_TestForm.Activate();
            moveExcavatorArticBoom_BB_ABB_TestForm.Visible = true;

            DisposeAndClose();
        }

        #endregion Methods 
    }
}
