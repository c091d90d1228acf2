/*
 * Shows one confirmation step of the first excavator test wizard. It draws the machine mode, a
 * step counter and a question asking whether the measured distance is accurate, then sends the
 * user on through Yes, No or Back. The constructor stores the main menu form, the measured
 * distance and the wizard part before AddControlsAndCreateObjects builds the window, because both
 * the drawing and the button handlers read those fields. The wizard part drives two things
 * together: which counter is drawn and which form Yes opens next. FirstPart leads to the move form
 * for SecondPart, SecondPart to ThirdPart, and ThirdPart to the success form. Each button handler
 * shows its next form first and then tears this one down with DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard
{
    public class IsMeasurementTestOne : ZalriViaForm
    {
        /// <summary>
        /// Lower and upper ends of a tolerance band around the measured distance, set once in the
        /// constructor from fErrorAllowed; for a measured 1.25 the band runs from 1.24 to 1.26.
        /// </summary>
        private float fDownWardValue;
        private float fUpWardValue;
        /// <summary>
        /// Half-width of the tolerance band, so the whole band is 0.02 wide.
        /// </summary>
        private float fErrorAllowed = 0.01f;

        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Distance handed in by the previous step; it is shown on screen and passed unchanged to
        /// whichever form a button opens next.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// Selects both the step counter text and the form Yes opens next.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        private System.ComponentModel.IContainer components;

        public IsMeasurementTestOne
        (MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            // Designer setup runs first. The fields are then filled before
            // AddControlsAndCreateObjects, which reads mainMenuForm and pointInSequenceEnum while
            // building and drawing.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Window settings come first, then buttons, then text; if any step throws
            // OutOfMemoryException, the whole sequence is retried from the start.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }

            catch (OutOfMemoryException OME)
            {
                // On OutOfMemoryException the user sees two message boxes, the second showing the
                // managed heap size from GC.GetTotalMemory. The picture box is disposed, a full
                // collection runs and finalizers are awaited, and then the method calls itself, so
                // each further failure repeats this one level deeper.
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
            // Text is painted straight onto the form's Graphics object rather than placed in Label
            // controls. This first string is the current machine mode, drawn at the form's
            // Location plus the tracking-label offsets, with only the font scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // FirstPart draws 2/7, SecondPart 4/7, ThirdPart 6/7, and any other value draws no
            // counter. The x position is the screen width minus the scaled side distance plus
            // label width; a 1920-wide screen with a scaled sum of 120 puts the text at x = 1800.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString(
                        "2/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString(
                        "4/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f)
                        , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString(
                        "6/7",
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,
                            false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // The prompt text, the distance after ReturnStringWithTwoDecimals, the length unit and
            // the accuracy question are joined in that order, with no separators added here.
            string sStringToShow = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                                   UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) +
                                   mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +
                                   mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
            // Drawing into a RectangleF makes GDI+ wrap the question inside the box. The box
            // starts below the tracking label, at its height plus top distance plus a fixed 60
            // plus the gap setting, and the whole rectangle, size included, is scaled by
            // AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(sStringToShow,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 +
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                    mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));
        }

        /// <summary>
        /// Each button is obtained from mainMenuForm.gmc.buttonMet with this form passed in; the
        /// Pressed handlers attached here are detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Every step is null-checked, so the method still runs if setup stopped before some
        /// buttons existed. It disposes the picture box and buttons, detaches the three Pressed
        /// handlers, repeats the disposals, and finally hands the form to
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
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
                YesButton.Pressed -= YesButton_Pressed;
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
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

        /// <summary>
        /// FirstPart and SecondPart open the move form one part further on, while ThirdPart opens
        /// the success form with the unchanged part. For any other value no form opens, yet this
        /// form still closes.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorTestOneForm MoveExcavatorTestOneForm1 =
                        new MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart,
                            fMeasuredDistance);
                    MoveExcavatorTestOneForm1.Visible = true;
                    MoveExcavatorTestOneForm1.Activate();
                    break;

                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorTestOneForm MoveExcavatorTestOneForm2 =
                        new MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart,
                            fMeasuredDistance);
                    MoveExcavatorTestOneForm2.Visible = true;
                    MoveExcavatorTestOneForm2.Activate();
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    TestOneSuccesfulForm TestOneSuccesfulForm
                        = new TestOneSuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    TestOneSuccesfulForm.Visible = true;
                    TestOneSuccesfulForm.Activate();
                    break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// A No answer opens the wrong-measurement form with 0 whatever the wizard part, and does
        /// not pass the measured distance along.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            WrongMeasurementTestOneForm WrongMeasurementTestOneForm =
                new WrongMeasurementTestOneForm(mainMenuForm, 0);
            WrongMeasurementTestOneForm.Activate();
            WrongMeasurementTestOneForm.Visible = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Disabling the form first stops further presses while the next form is built. Back
        /// reopens the move form for the same part rather than for an earlier part.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            MoveExcavatorTestOneForm MoveExcavatorTestOneForm =
                new MoveExcavatorTestOneForm(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            MoveExcavatorTestOneForm.Activate();
            MoveExcavatorTestOneForm.Visible = true;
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
            // IsMeasurementTestOne
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "IsMeasurementTestOne";
            Text = "IsMeasurementTestOne";
            ResumeLayout(false);
        }

        #endregion
    }
}
