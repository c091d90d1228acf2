/*
 * Shows one confirmation step of a bucket measuring wizard. It draws the measured distance,
 * rounded to two decimals and followed by the length unit, together with a question and a step
 * counter that depends on which part of the sequence is running. The constructor stores the
 * distance and the part before AddControlsAndCreateObjects draws anything, because the drawing
 * code and the button handlers read both. Yes moves on to the next part with the same distance, No
 * always reopens distance entry at its first part, and Back reopens the move form for the current
 * part. Every handler opens its next form before this one is disposed and closed.
 */
using System;
using System.Drawing;

using Microsoft.WindowsCE.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard;
using System.Windows.Forms;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard
{
    class IsMeasurementBucketTestTwo : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Together with fUpWardValue this forms a band of fErrorAllowed on each side of the
        /// measured distance; both are computed once in the constructor.
        /// </summary>
        float fDownWardValue;
        float fUpWardValue;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// This is the distance shown to the user, and it is passed unchanged to whichever form
        /// comes next.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// This selects both the step counter that is drawn and the form that Yes leads to; only
        /// FirstPart, SecondPart and ThirdPart are handled.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementBucketTestTwo";
            this.Text = "IsMeasurementBucketTestTwo";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Field initializers run before the constructor body, so this half-width is already set
        /// when the band is computed.
        /// </summary>
        float fErrorAllowed = 0.001f;
        internal IsMeasurementBucketTestTwo(MainMenuForm mainMenuFormIncoming,
                                 float fMeasuredDistanceIncoming,  PointInSequenceTroubleShootWizard
            pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            // For example, a distance of 2.5 gives a band from 2.499 to 2.501.
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            // This call must follow the assignments above, because drawing reads fMeasuredDistance
            // and pointInSequenceEnum, and the button helpers read mainMenuForm.
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException o)
            {
                // When memory runs out, the user sees this message and the current managed memory
                // figure. The picture box is then disposed, a full collection and a finalizer wait
                // run, and the whole setup is tried again by calling this method once more.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                o.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Text is drawn directly onto Graphics_ZalriViaForm instead of being placed in Label
        /// controls. The mode line sits at the form's location, offset by the tracking-label
        /// margins.
        /// </summary>
        private void LabelSettings()
        {
            //-----Mode label
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            //-----Measurement correct label
            switch (pointInSequenceEnum)
            {
                // The counter is right-aligned by subtracting the scaled side margin plus the
                // label width from the screen width. A part other than these three draws no
                // counter.
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                           new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            } 
            // The four pieces are joined with no separators added here, so any spacing has to come
            // from the text strings themselves.
            string strMeasurementIsOK = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) +
                mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit
                + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;


            // The rectangle overload of DrawString wraps the text inside the box. The box's top is
            // placed below the mode line by adding the tracking label's top margin and height, a
            // further 60, and the gap to the instruction text; the whole rectangle is then scaled
            // to the screen.
            Graphics_ZalriViaForm.DrawString(strMeasurementIsOK,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
              new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
              SizeAndLocationClass.AdjustToScreenSize(new RectangleF
               (mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));
        }

        /// <summary>
        /// Each button comes from the shared button helper with this form passed in, and its
        /// Pressed event is wired to the matching handler here; DisposeAndClose later removes these
        /// handlers.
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
        /// Releases the picture box and the three buttons, detaches their Pressed handlers, and
        /// finally closes and disposes the form through UseFulDisposeMethods. Each step is skipped
        /// for a member that is still null.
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

        /// <summary>
        /// Moves the wizard on by one part. FirstPart opens the move form at SecondPart, SecondPart
        /// opens it at ThirdPart, and ThirdPart ends the sequence with the success form. The
        /// measured distance is carried along in each case.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorBucketTestTwoForm moveExcavatorBucketTestTwoForm = new MoveExcavatorBucketTestTwoForm
            (mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
                    moveExcavatorBucketTestTwoForm.Visible = true;
                    moveExcavatorBucketTestTwoForm.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorBucketTestTwoForm moveExcavatorBucketTestTwoForm2 = new MoveExcavatorBucketTestTwoForm
            (mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
                    moveExcavatorBucketTestTwoForm2.Visible = true;
                    moveExcavatorBucketTestTwoForm2.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    // Here pointInSequenceEnum is always ThirdPart, so the success form receives
                    // ThirdPart.
                    BucketTestTwoSuccesfulForm bucketTestTwoSuccesfulForm = new BucketTestTwoSuccesfulForm
            (mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    bucketTestTwoSuccesfulForm.Visible = true;
                    bucketTestTwoSuccesfulForm.Activate();
                    break;
            }
            // This runs after the switch, so the form closes even when the part matched no case.
            DisposeAndClose();
        }
        /// <summary>
        /// Rejecting the measurement restarts distance entry at its first part, whichever part this
        /// form was shown for.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoForm = new WrongMeasurementBucketTestTwoForm
                (mainMenuForm, BucketTestTwoActionEnum.EnterNewDistanceFirstPart);
            wrongMeasurementBucketTestTwoForm.Activate();
            wrongMeasurementBucketTestTwoForm.Visible = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Disabling the form stops further input to it while the move form for the same part is
        /// rebuilt with the same distance.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            MoveExcavatorBucketTestTwoForm moveExcavatorBucketTestTwoForm = 
                new MoveExcavatorBucketTestTwoForm(mainMenuForm, 
                pointInSequenceEnum, fMeasuredDistance);
            moveExcavatorBucketTestTwoForm.Activate();
            moveExcavatorBucketTestTwoForm.Visible = true;
            DisposeAndClose();
        }
   
    }
}
