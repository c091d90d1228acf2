/*
 * Shows a measured distance and asks through Yes, No and Back whether its accuracy is acceptable
 * at the current stage of the test one troubleshooting wizard. The constructor keeps the distance
 * and stage and derives a band of fErrorAllowed either side. It then calls
 * AddControlsAndCreateObjects to apply the window settings, create the buttons and draw the text.
 * On Yes, the stage chooses between MoveExcavatorTestOneForm at the next stage and, after
 * ThirdPart, TestOneSuccesfulForm. No opens WrongMeasurementTestOneForm and Back reopens the move
 * window at the same stage. Each handler shows the next window before closing this one.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard
{
    /// <summary>
    /// mainMenuForm, PictureBox_ZalriViaForm and Graphics_ZalriViaForm come from the ZalriViaForm
    /// base. Only mainMenuForm is set by this class, in the constructor.
    /// </summary>
    internal class IsMeasurementTestOne : ZalriVia.GraphicClasses.ZalriViaForm
	{
		/// <summary>
		/// These remain null until ButtonSettings assigns them, and DisposeAndClose checks each one
		/// first.
		/// </summary>
		private ZalriVia.GraphicClasses.PictureBoxButton YesButton,NoButton,BackButton;
		/// <summary>
		/// Forwarded unchanged to the next window on Yes and Back, so the whole sequence of stages
		/// carries one value.
		/// </summary>
		private float fMeasuredDistance;
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Ten times the tolerance used by the test 3 window. For example, 1.500 gives a band of
        /// 1.490 to 1.510.
        /// </summary>
        float fErrorAllowed = 0.010f;//Dig_10_MillimeterMargin
        private float fDownWardValue, fUpWardValue;
        private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// mainMenuForm must be set before AddControlsAndCreateObjects, because every drawing and
		/// button call goes through it.
		/// </summary>
		internal IsMeasurementTestOne(MainMenuForm mainMenuFormIncoming,
            float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm=mainMenuFormIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;
            // Computed once from the incoming distance and not recomputed later.
            fDownWardValue = fMeasuredDistance - fErrorAllowed;
            fUpWardValue = fMeasuredDistance + fErrorAllowed;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
			AddControlsAndCreateObjects();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementTestOne";
            this.Text = "IsMeasurementTestOne";
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// Only OutOfMemoryException is handled. Any other exception escapes to the constructor's
		/// caller.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons are created and wired before any text is drawn.
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException x)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                x.ToString();
                // Retries the whole build after a forced collection. If memory stays short this
                // recurses again with no limit. PictureBox_ZalriViaForm is disposed before the
                // retry, so the retry runs against the disposed picture box.
                AddControlsAndCreateObjects();
                return;
            }
		}

		#region draw different items on the window
        /// <summary>
        /// Draws the mode line, a stage-dependent counter, and the accuracy question on
        /// Graphics_ZalriViaForm.
        /// </summary>
        private void LabelSettings()
        {
            //The mode the zalrivia computer is in
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // FirstPart draws 2/7, SecondPart 4/7 and ThirdPart 6/7. Any other value draws no
            // counter.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // The x position is the screen width minus the adjusted side distance plus
                    // label width. For example, an adjusted 80 on a 1280-wide screen gives x =
                    // 1200.
                    Graphics_ZalriViaForm.DrawString("2/7",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                     mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                    (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                     mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                    (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7",
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                     mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                    (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // Joins the lead-in text, the distance cut to two decimals, the unit text and the
            // question, with no separators added between them.
            string sExplainingString = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit
                + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;

            // Uses the VerificationSuccesfulLabel width and height for the wrapping box, where the
            // test 3 window uses the EntireScreenLabel sizes. The top edge is the tracking label's
            // height plus its top distance plus 60 plus the gap below it, and the box is then
            // scaled.
            Graphics_ZalriViaForm.DrawString(sExplainingString,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                 mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                 mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));
        }
		#endregion

		#region Handlers of all buttons
        /// <summary>
        /// The shared button factory receives this form. The handlers attached here are removed in
        /// DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            //backbutton
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        #endregion
        /// <summary>
        /// Dispose and close what has to be
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Disposes the picture box and the buttons, detaches the handlers, then repeats the
            // null-checked disposals. The checks let it run even if ButtonSettings did not finish.
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose(); if (BackButton != null) BackButton.Dispose();

            if (YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose(); if (BackButton != null) BackButton.Dispose();

            // Closes and disposes the window itself after its children.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
		#region Methods for the buttons
		/// <summary>
		/// YesButton
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
            // FirstPart leads to the move window at SecondPart, and SecondPart to the one at
            // ThirdPart. ThirdPart opens TestOneSuccesfulForm with ThirdPart, so its Back can
            // return here. Any other value opens nothing but still closes this window.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorTestOneForm moveExcavatorTestOneForm1 = new MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
                    moveExcavatorTestOneForm1.Visible = true;
                    moveExcavatorTestOneForm1.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorTestOneForm moveExcavatorTestOneForm2 = new MoveExcavatorTestOneForm(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
                    moveExcavatorTestOneForm2.Visible = true;
                    moveExcavatorTestOneForm2.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    TestOneSuccesfulForm testOneSuccesfulForm = new TestOneSuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    testOneSuccesfulForm.Visible = true;
                    testOneSuccesfulForm.Activate();
                    break;
            }
            // Runs after the next window is shown.
            DisposeAndClose();
		}
        /// <summary>
        /// NoButton
        /// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
            WrongMeasurementTestOneForm wrongMeasurementTestOneFormIncoming;
            // Passes a literal 0 rather than fMeasuredDistance to the wrong-measurement window.
            wrongMeasurementTestOneFormIncoming = new WrongMeasurementTestOneForm(mainMenuForm, 0);
            wrongMeasurementTestOneFormIncoming.Activate();
            wrongMeasurementTestOneFormIncoming.Visible = true;

			DisposeAndClose();
        }
        /// <summary>
        /// Back_Button
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Ignores further input while the move window is being created.
            this.Enabled = false;
            MoveExcavatorTestOneForm FormToOpen;
            // Returns to the move step of the same stage, with the same distance, so the
            // measurement can be repeated there.
            FormToOpen = new MoveExcavatorTestOneForm(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            FormToOpen.Activate();
            FormToOpen.Visible = true;
            
            DisposeAndClose();
        }
        #endregion
	}
}
