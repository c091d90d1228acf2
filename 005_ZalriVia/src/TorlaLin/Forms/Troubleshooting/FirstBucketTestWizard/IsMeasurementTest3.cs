/*
 * Shows a measured distance and asks the operator whether its accuracy is acceptable, as one page
 * of a troubleshooting wizard run in three parts. The constructor stores the owning main menu
 * form, the distance and the current part, then builds the window through
 * AddControlsAndCreateObjects, which applies standard window settings, creates the buttons and
 * draws the text. The stored part decides both the step counter drawn at the top right and which
 * form Yes opens next. Each button handler opens its target form first and then tears this one
 * down through DisposeAndClose.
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

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
	public class IsMeasurementTest3 : ZalriViaForm
	{
		#region Variable declarations

		/// <summary>
		/// Lower and upper bounds of a band around the measured distance, set once in the
		/// constructor; with fErrorAllowed at 0.001, a distance of 2.5 gives 2.499 to 2.501.
		/// </summary>
		private Single fDownWardValue;
		private Single fUpWardValue;
		/// <summary>
		/// Half-width of that band; field initializers run before the constructor body, so it is
		/// already set when the bounds are computed.
		/// </summary>
		private Single fErrorAllowed = 0.001f;

		#region Buttons

		PictureBoxButton YesButton;
		PictureBoxButton NoButton;
		PictureBoxButton BackButton;
		#endregion

		private Single fMeasuredDistance;
		/// <summary>
		/// Which of the three parts of the sequence this page belongs to; passed on unchanged to
		/// Back and to the final success form.
		/// </summary>
		private PointInSequenceTroubleShootWizard pointInSequenceEnum;
		#endregion

		#region constructor

		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects, because every setup
		/// step reads graphics parameters, strings or button factories from it.
		/// </summary>
		public IsMeasurementTest3( MainMenuForm mainMenuFormIncoming, Single fMeasuredDistanceIncoming,  PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;
			fDownWardValue = fMeasuredDistance - fErrorAllowed;
			fUpWardValue = fMeasuredDistance + fErrorAllowed;
			pointInSequenceEnum = pointInSequenceEnumIncoming;
			AddControlsAndCreateObjects();
		}

		#endregion

		#region Public Functions
		/// <summary>
		/// Builds the window in a fixed order: standard window settings, then buttons, then text
		/// drawn onto the form's graphics. On OutOfMemoryException it shows two message boxes, the
		/// second with the current managed heap size, releases the form's picture box, forces a
		/// collection, waits for finalizers and then runs the whole setup again by calling itself.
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
			// Mode of the current machine, drawn in the small tracking font near the top left and
			// offset from the form's own location.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
			Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// Step counter at the top right: the first part draws 2/7, the second 4/7 and the
			// third 6/7. Its x is the screen width minus the scaled side margin and label width;
			// any other part draws no counter.
			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
						mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
					break;
			}


			// Prompt is built as the correct-measurement phrase, the distance with two decimals,
			// the length unit and then the accuracy question, concatenated with no spaces added.
			string sVerifyString = mainMenuForm.allTextStrings.Verify_MeasurementCorrect + UsefulStringMethods.ReturnStringWithTwoDecimals(fMeasuredDistance.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit + mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
			// Drawn in a rectangle below the tracking label; its y adds the label height, the
			// label's top distance, a fixed 60 and the gap to this label, and the whole rectangle
			// is scaled to the screen afterwards.
			Graphics_ZalriViaForm.DrawString(sVerifyString,
					SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
					new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
					SizeAndLocationClass.AdjustToScreenSize(new RectangleF( mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
																	mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
																	mainMenuForm.graphicParameters.EntireScreenLabelWidth,
																	mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

		}

		#endregion

		/// <summary>
		/// Buttons come from the shared button factory on mainMenuForm, which receives this form;
		/// each Pressed event is wired here and unwired in DisposeAndClose.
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
		/// Releases the picture box and the three buttons and detaches their Pressed handlers
		/// before CloseAndDispose closes the form. Every field is null-checked because a failure
		/// partway through setup can leave later buttons unassigned.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (YesButton != null)
				YesButton.Dispose();

			if (NoButton != null)
				NoButton.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (YesButton != null)
				YesButton.Pressed -= new EventHandler(YesButton_Pressed);

			if (NoButton != null)
				NoButton.Pressed -= new EventHandler(NoButton_Pressed);

			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (YesButton != null)
				YesButton.Dispose();

			if (NoButton != null)
				NoButton.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Yes advances: the first part opens the move form for the second part, the second opens
		/// it for the third, and the third opens the success form, each with the same distance. Any
		/// other part opens nothing, yet this form is still closed.
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					MoveExcavatorTest3Form testPuts2Sequence = new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, fMeasuredDistance);
					testPuts2Sequence.Visible = true;
					testPuts2Sequence.Activate();
					break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					MoveExcavatorTest3Form testPuts3Sequence = new MoveExcavatorTest3Form(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, fMeasuredDistance);
					testPuts3Sequence.Visible = true;
					testPuts3Sequence.Activate();
					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					Test3SuccesfulForm test3Successful = new Test3SuccesfulForm(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);
					test3Successful.Visible = true;
					test3Successful.Activate();
					break;
			}
			DisposeAndClose();
		}

		/// <summary>
		/// No opens the wrong-measurement form with 0 as its second argument and closes this form,
		/// whichever part is running.
		/// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
			WrongMeasurementTest3Form wrongMeasurementTest3Form = new WrongMeasurementTest3Form(mainMenuForm, 0);
			wrongMeasurementTest3Form.Activate();
			wrongMeasurementTest3Form.Visible = true;
			DisposeAndClose();
		}

		/// <summary>
		/// Back reopens the move form for the same part and distance. Input is disabled first, so
		/// nothing more is pressed while that form is built.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			MoveExcavatorTest3Form testPutOne2Sequence = new MoveExcavatorTest3Form(mainMenuForm, pointInSequenceEnum, fMeasuredDistance);
			testPutOne2Sequence.Activate();
			testPutOne2Sequence.Visible = true;
			DisposeAndClose();
		}
		#endregion

		#region Windows Disposing

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer dispose pattern: the component container is released only on explicit disposal,
		/// and the base form is always disposed.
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
		/// Designer layout: DPI autoscaling at 96 dpi, scrolling enabled and a 638 by 455 client
		/// area, set before the standard window settings are applied.
		/// </summary>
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
	}
}
