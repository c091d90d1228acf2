/*
 * Shows the final step of the test 3 wizard, 7/7. Depending on a stored boolean setting, it either
 * sends the user back to the verify menu or on to the troubleshooting menu. The constructor stores
 * the distance and the stage and calls AddControlsAndCreateObjects, which applies the window
 * settings, creates Back and OK and draws the text. The same setting, the one selected by 9 in
 * ReturnPath_Verification_And_TroubleShoot, decides both which message is drawn and which window
 * OK opens. OK always stores true in the setting selected by 4 and false in the one selected by 9.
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
    internal class Test3SuccesfulForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
		/// <summary>
		/// Both buttons stay null until ButtonSettings runs. DisposeAndClose null-checks them for
		/// that reason.
		/// </summary>
		private ZalriVia.GraphicClasses.PictureBoxButton BackButton, OKButton;
		/// <summary>
		/// Not used for drawing here. It is kept so that Back can rebuild IsMeasurementTest3 with
		/// the same distance.
		/// </summary>
		private float fMeasuredDistance;
        /// <summary>
        /// Received from IsMeasurementTest3 and handed back unchanged on Back, so that window
        /// redraws its own step counter, 6/7 when the stage is ThirdPart.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;
        private System.ComponentModel.IContainer components = null;

		internal Test3SuccesfulForm(MainMenuForm mainMenuFormIncoming,
            float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
		{
			// mainMenuForm is assigned after InitializeComponent and before
			// AddControlsAndCreateObjects, since the latter reads it on every line.
			InitializeComponent();
			mainMenuForm=mainMenuFormIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Only OutOfMemoryException is handled here. Other exceptions leave the constructor
		/// unhandled.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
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
        /// Draws the machine-mode line at the form location plus the tracking offsets, a fixed 7/7
        /// counter aligned from the screen's right edge, and one of two messages.
        /// </summary>
        private void LabelSettings()
        {
            //The mode the zalrivia computer is in
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            Graphics_ZalriViaForm.DrawString("7/7",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + 
                 mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                (float)mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Reads the setting selected by 9 through ReturnPath_Verification_And_TroubleShoot,
            // passing true as DigSet_ReturnBoolValue's second argument. The two out values are
            // written into fields on mainMenuForm.ex and are not used here.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                // When the setting is true, the message points to the verify menu. Its two text
                // parts are joined with a single space.
                string sExplainingString = mainMenuForm.allTextStrings.TroubleShoot_BucketTestOneSuccesful +" "+
                    mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu;

                // The text wraps inside a fixed 500 by 400 box whose top is the tracking label's
                // height plus its top distance plus 65, and the box is then scaled by
                // AdjustToScreenSize.
                Graphics_ZalriViaForm.DrawString(sExplainingString, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
    SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
        (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65,
        500, 400)));
            }
            else
            {
                // When the setting is false, the message points on to bucket test two instead. It
                // is placed in the same box as the other message.
                string sExplainingString = mainMenuForm.allTextStrings.TroubleShoot_BucketTestOneSuccesful+" "+
                    mainMenuForm.allTextStrings.TroubleShoot_ContinueWithBucketTestTwo;

                Graphics_ZalriViaForm.DrawString(sExplainingString,
    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
    SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
        (float)mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 65,
        500, 400)));
            }
        }
		#endregion

		#region Handlers of all buttons
        /// <summary>
        /// Back comes from the shared wizard-button factory and OK from the OK factory, labelled
        /// with Navigation_OK. Their handlers are detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            Point CurrentLocationPoint = this.Location;
            Rectangle rectanglePlaceOfButton = new Rectangle((CurrentLocationPoint.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide),
                (this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                    mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom),
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }
        #endregion
        /// <summary>
        /// Dispose and close what has to be
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Releases the picture box and both buttons and detaches both handlers. The
            // null-checked disposals are then repeated before the form closes itself.
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose(); if (OKButton != null) OKButton.Dispose();

            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (OKButton != null) OKButton.Pressed -= new EventHandler(OKButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose(); if (OKButton != null) OKButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
		#region Methods for the buttons
		/// <summary>
		/// BackButton
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the window blocks a second press while IsMeasurementTest3 is being built.
			this.Enabled=false;
            IsMeasurementTest3 VerificationByHandMeasurement;
            // Reopens the accuracy question with the same distance and stage. From ThirdPart that
            // window shows 6/7 again, and Yes there returns here.
            VerificationByHandMeasurement = new IsMeasurementTest3(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
            VerificationByHandMeasurement.Visible = true;
            VerificationByHandMeasurement.Activate();
			this.DisposeAndClose();
		}
		/// <summary>
		/// OkButton
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
            this.Enabled = false;
            // The setting must be read before the two stores below, because the second store sets
            // it to false. Reading it afterwards would always take the first branch.
            if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true))
            {
                // Both branches store the same pair of values. Only the window opened afterwards
                // depends on what was read.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
                MainTroubleshoot_form mainTroubleshoot_form;
                // Reached when the setting was false, which is the same case whose message said to
                // continue with bucket test two.
                mainTroubleshoot_form = new MainTroubleshoot_form(mainMenuForm);
                mainTroubleshoot_form.Visible = true;
                mainTroubleshoot_form.Activate();
            }
            else
            {
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, true);
                MainVerificationWindow mainVerificationWindow;
                // Reached when the setting was true, which matches the message that pointed to the
                // verify menu.
                mainVerificationWindow = new MainVerificationWindow(mainMenuForm);
                mainVerificationWindow.Visible = true;
                mainVerificationWindow.Activate();
            }
            // Runs after either new window is visible, so this window closes last.
            this.DisposeAndClose();
		}
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The standard designer pattern: the components container is disposed only on an
            // explicit Dispose call, then the base form is disposed.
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
            this.Name = "Test3SuccesfulForm";
            this.Text = "Test3SuccesfulForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
