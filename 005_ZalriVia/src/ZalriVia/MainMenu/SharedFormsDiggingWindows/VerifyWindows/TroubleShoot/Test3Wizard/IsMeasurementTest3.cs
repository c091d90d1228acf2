/*
 * Shows a measured distance that was carried in from the previous window, and asks through Yes, No
 * and Back buttons whether its accuracy is acceptable for the current stage of the test 3
 * troubleshooting wizard. The constructor stores the distance and the stage and derives a band of
 * fErrorAllowed either side of the distance. It then calls AddControlsAndCreateObjects, which
 * applies the standard window settings, creates the buttons and draws the text. The stage decides
 * which step counter is drawn and which window Yes opens next. Every button handler opens its next
 * window first and then closes this one through DisposeAndClose.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard
{
    /// <summary>
    /// mainMenuForm, PictureBox_ZalriViaForm and Graphics_ZalriViaForm are not declared here and
    /// come from the ZalriViaForm base. This class assigns mainMenuForm itself, in the constructor.
    /// </summary>
    internal class IsMeasurementTest3 : ZalriVia.GraphicClasses.ZalriViaForm
	{
		/// <summary>
		/// These stay null until ButtonSettings runs, which is why DisposeAndClose checks each of
		/// them before touching it.
		/// </summary>
		private ZalriVia.GraphicClasses.PictureBoxButton YesButton,NoButton,BackButton;
		/// <summary>
		/// Passed on unchanged to whichever window opens next, so later stages and the success
		/// window work with the same value.
		/// </summary>
		private float fMeasuredDistance;
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        /// <summary>
        /// Half-width of the tolerance band around the measurement. For example, 0.001 around 2.500
        /// gives 2.499 to 2.501.
        /// </summary>
        float fErrorAllowed = 0.001f;//Dig_1_MillimeterMargin
        private float fDownWardValue, fUpWardValue;
        private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects is called, because the
		/// button and label code dereferences it throughout.
		/// </summary>
		internal IsMeasurementTest3(MainMenuForm mainMenuFormIncoming,
            float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm=mainMenuFormIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;
            // Derived once here from the incoming distance. A later change to fMeasuredDistance
            // would not move this band.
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
            this.Name = "IsMeasurementTest3";
            this.Text = "IsMeasurementTest3";
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// Only OutOfMemoryException is caught here. Any other exception from the window settings,
		/// button creation or drawing propagates to the constructor and to whoever is creating the
		/// window.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // The buttons are created before any text is drawn, so the Yes, No and Back
                // handlers are attached even if drawing the labels then throws.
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
                AddControlsAndCreateObjects();
                return;
            }
		}

		#region draw different items on the window
        /// <summary>
        /// Draws three things straight onto Graphics_ZalriViaForm: the machine-mode line at the
        /// form's own location plus the tracking-label offsets, a step counter chosen by the stage,
        /// and the question that contains the measured value.
        /// </summary>
        private void LabelSettings()
        {
            //The mode the zalrivia computer is in
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // FirstPart draws 2/7, SecondPart draws 4/7 and ThirdPart draws 6/7. Any other stage
            // value matches no case, so no counter is drawn.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    // The x position is the screen width minus the adjusted sum of the side
                    // distance and the label width. For example, an adjusted sum of 80 on a
                    // 1024-wide screen puts the text at x = 944.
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

            // Built by concatenating the lead-in text, the distance reduced to two decimals, the
            // unit text and the accuracy question. None of these parts adds a space of its own.
            string sExplainingString = mainMenuForm.allTextStrings.Verify_MeasurementCorrect +
                UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit
                + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;

            // Drawing into a RectangleF makes the text wrap inside the EntireScreenLabel width and
            // height. The top edge is the tracking label's height plus its top distance, plus 60,
            // plus the gap below the tracking label, and the whole rectangle is then scaled by
            // AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(sExplainingString,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                 mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                 mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
		#endregion

		#region Handlers of all buttons
        /// <summary>
        /// The buttons come from the shared gmc.buttonMet factory, which receives this form. The
        /// handlers attached here are detached again in DisposeAndClose.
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
            // Disposes the picture box and the buttons and detaches the three handlers, then
            // repeats the null-checked disposals. The null checks let this run even when
            // ButtonSettings never completed.
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose(); if (BackButton != null) BackButton.Dispose();

            if (YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose(); if (NoButton != null) NoButton.Dispose(); if (BackButton != null) BackButton.Dispose();

            // The window itself is closed and disposed last, after its child objects have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
		#region Methods for the buttons
		/// <summary>
		/// YesButton
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
            // Each of the first two stages advances to MoveExcavatorTest3Form at the next stage,
            // carrying the same distance. ThirdPart ends in Test3SuccesfulForm, which receives
            // ThirdPart so that its Back button can return here. Any other stage opens nothing,
            // and this window still closes.
            switch (pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorTest3Form moveExcavatorTest3Form1 = new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
                    moveExcavatorTest3Form1.Visible = true;
                    moveExcavatorTest3Form1.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorTest3Form moveExcavatorTest3Form2 = new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
                    moveExcavatorTest3Form2.Visible = true;
                    moveExcavatorTest3Form2.Activate();
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Test3SuccesfulForm testOneSuccesfulForm = new Test3SuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
                    testOneSuccesfulForm.Visible = true;
                    testOneSuccesfulForm.Activate();
                    break;
            }
            // This runs only after the next window is visible, so there is always a window on
            // screen while this one closes.
            DisposeAndClose();
		}
        /// <summary>
        /// NoButton
        /// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
            WrongMeasurementTest3Form wrongMeasurementTest3FormIncoming;
            // The only argument passed besides mainMenuForm is a literal 0. The measured distance
            // is not handed to the wrong-measurement window.
            wrongMeasurementTest3FormIncoming = new WrongMeasurementTest3Form(mainMenuForm, 0);
            wrongMeasurementTest3FormIncoming.Activate();
            wrongMeasurementTest3FormIncoming.Visible = true;
			DisposeAndClose();
        }
        /// <summary>
        /// Back_Button
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the window first makes it ignore further presses while the previous window
            // is being built.
            this.Enabled = false;
            MoveExcavatorTest3Form FormToOpen;
            // Back reopens the move window at the same stage, not at the previous one. For
            // example, from SecondPart it returns to the SecondPart move step.
            FormToOpen = new MoveExcavatorTest3Form(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
            FormToOpen.Activate();
            FormToOpen.Visible = true;
            
            DisposeAndClose();
        }
        #endregion
	}
}
