/*
 * Final page of a troubleshooting test: it tells the operator the test succeeded and, from a
 * stored verification flag, whether to continue with the next test or go to the verify menu. The
 * constructor stores the main menu form, the measured distance and the sequence part, then sets up
 * the window, buttons and text. LabelSettings and OKButton_Pressed both read the flag at path
 * index 8, so the drawn text matches the window OK opens unless the flag changes in between. OK
 * records the result in stored settings before moving on, while Back returns to the measurement
 * question page with the same distance and part.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;

namespace TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard
{
	public class TestOneSuccesfulForm : ZalriViaForm
	{
		#region Variable declarations

		#region Buttons

		PictureBoxButton BackButton;

		#endregion

		/// <summary>
		/// Kept only so Back can rebuild the previous page with the same values.
		/// </summary>
		private Single fMeasuredDistance;
		private PointInSequenceTroubleShootWizard pointInSequenceEnum;
		#endregion

		#region constructor

		/// <summary>
		/// Created in ButtonSettings and null until then, which DisposeAndClose checks for.
		/// </summary>
		PictureBoxButton OKButton = null;

		public TestOneSuccesfulForm( MainMenuForm mainMenuFormIncoming, Single fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;
			pointInSequenceEnum = pointInSequenceEnumIncoming;
			AddControlsAndCreateObjects();
		}

		#endregion

		#region Public Functions
		/// <summary>
		/// Window settings, buttons, then text. On OutOfMemoryException it reports the heap size,
		/// frees the picture box, forces a collection and calls itself again to rebuild the page.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException exception)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				PictureBox_ZalriViaForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				exception.ToString();
				AddControlsAndCreateObjects();
			}
		}

		#endregion

		#region Private Functions

		#region Label Settings

		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// This page always draws 7/7 as its step counter, placed at the top right with the
			// same margins as the other counters.
			Graphics_ZalriViaForm.DrawString("7/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
				mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

			// Reads the flag at path index 8. C# evaluates arguments left to right, so the inner
			// call fills the out field bLengthMeasurement before that field is passed as the
			// second argument. False adds the prompt to continue with test two; true adds the
			// prompt to go to the verify menu. Both are drawn in a fixed 500 by 400 area scaled to
			// the screen.
			if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == false)
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_ContinueWithExcavatorTestTwo,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF( mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
																			mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
																			500,
																			400)));
			else
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExcavatorTestOneSuccesful + " " + mainMenuForm.allTextStrings.TroubleShoot_GoToTheVerifyMenu,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF( mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
																			mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
																			500,
																			400)));
		}

		#endregion

		#region OK and Back buttonc

		/// <summary>
		/// Back and OK come from the shared button factory; OK is labelled with the navigation OK
		/// text.
		/// </summary>
		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
		}

		/// <summary>
		/// Releases the picture box and both buttons and detaches their handlers before the form
		/// itself is closed.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (OKButton != null)
				OKButton.Dispose();

			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (OKButton != null)
				OKButton.Pressed -= new EventHandler(OKButton_Pressed);

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (OKButton != null)
				OKButton.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}


		/// <summary>
		/// Disables input, then reopens the measurement question page with the stored distance and
		/// part before this form is closed.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			IsMeasurementTestOne previousPage = new IsMeasurementTestOne(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
			previousPage.Visible = true;
			previousPage.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Both branches write the same settings: true at path index 2 and false at index 8, with
		/// the third argument matching the value. Only the next window differs: the main
		/// troubleshoot form when the index 8 flag was false, the main verification window when it
		/// was true. The flag is read before the writes, so clearing it does not change the branch
		/// taken.
		/// </summary>
		private void OKButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == false)
			{
				mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
				mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

				MainTroubleshoot_form mainTroubleShoot = new MainTroubleshoot_form(mainMenuForm);
				mainTroubleShoot.Visible = true;
				mainTroubleShoot.Activate();
			}
			else
			{
				mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
				mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

				TorlaLin.Forms.Verification.MainVerificationWindow mainVerification = new TorlaLin.Forms.Verification.MainVerificationWindow(mainMenuForm);
				mainVerification.Visible = true;
				mainVerification.Activate();
			} 
			DisposeAndClose();
		}
		#endregion
		#endregion

		#region Windows Disposing

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer dispose pattern; components stays null here, so only the base dispose does
		/// work.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout with DPI autoscaling at 96 dpi, scrolling and a 638 by 455 client area,
		/// applied before the standard window settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "Test1SuccesfulForm";
			this.Text = "Test1SuccesfulForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
