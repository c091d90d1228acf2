/*
 * A calculator-based entry form for the digging tolerance. At setup the calculator is filled with
 * the stored value from the level-digging settings, formatted with two decimals, and the tolerance
 * illustration is drawn. On Save, a zero entry opens a warning form. A value whose absolute size
 * lies within the converted bounds is stored, and the measure settings form is opened. Any other
 * value hands the choice to a yes/no form. Back opens the measure settings form without storing
 * anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	class DiggingToleranceForm : ZalriViaForm
	{

		#region fields
		private System.ComponentModel.IContainer components;
		Bitmap MessageBitmap;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		ZalriViaForm NextForm;
		/// <summary>
		/// Upper bound for an entry that is accepted without a warning; AddControlsAndCreateObjects
		/// converts it through Return_Right_MeasUnit before it is compared.
		/// </summary>
		double dMaxValueBeforeWarning = 0.3;
		/// <summary>
		/// Lower bound for an entry accepted without a warning; with no initializer it starts at 0
		/// and is converted the same way as the upper bound.
		/// </summary>
		double dMinValueBeforeWarning;
		private int iFirstSelectedIndexDiggSett;
		Size PictureSize = new Size(260, 220);
		Point pPictureLocation = new Point(10, 130);

		/// <summary>
		/// Holds the user's entry as text; NextButton_Pressed and StoreValuesToBeStored read its
		/// Text, and DisposeAndClose disposes it.
		/// </summary>
		Calculator calculator;
		#endregion fields
		internal DiggingToleranceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming) : base()
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();
		}

		#region dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Disposes the bitmap, picture box, calculator and both buttons, detaches the two Pressed
		/// handlers, and then closes the form through UseFulDisposeMethods.CloseAndDispose.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (MessageBitmap != null)
			{
				MessageBitmap.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (calculator != null)
			{
				calculator.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			// unlink event handler
			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}

			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (MessageBitmap != null)
			{
				MessageBitmap.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (calculator != null)
			{
				calculator.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion dispose

		#region public

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DigginToleranceForm";
			this.Text = "DigginToleranceForm";
			this.ResumeLayout(false);
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Both bounds are cast to float, converted and stored back, so the comparisons in
				// NextButton_Pressed use the current measuring unit.
				dMaxValueBeforeWarning = (mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning));
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

				// The number of digits after the comma comes from graphicParameters.
				calculator = new Calculator(this, false, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);
				// C# evaluates arguments left to right, so ReturnPath_LevelDigging sets
				// bLengthMeasurement through its out parameter before the second argument reads
				// that field; the value read is converted to a string and trimmed to two decimals.
				calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
				PictureSize = new Size(260, 220);
				pPictureLocation = new Point(10, 130);


				ButtonSettings();
				LabelSettings();
				DrawPicture();
			}
			catch (OutOfMemoryException OutOfMemException)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				OutOfMemException.ToString();
				AddControlsAndCreateObjects();
			}
		}


		private void LabelSettings()
		{
			// current settings
			string sTracking = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
			Font font_Tracking = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
			Brush trackingBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);
			Graphics_ZalriViaForm.DrawString(sTracking, font_Tracking, trackingBrush, this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


			// heading, what we use this form for
			string sEnterDiggingTolerance = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
			Font font_Subject = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
			Brush subjectBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor);
			Graphics_ZalriViaForm.DrawString(sEnterDiggingTolerance, font_Subject, subjectBrush, (float)(10), (float)(40));
		}


		private void ButtonSettings()
		{
			// The calculator-type Save button acts as the Next button of this form.
			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
		}



		private void DetailsButton_Pressed(Object sender, System.EventArgs e)
		{
		}




		private void NextButton_Pressed(Object sender, System.EventArgs e)
		{
			// if number is invalid, don't go forward

			this.Enabled = false;
			// The form is disabled before any branch, and none of the three outcomes handled here
			// re-enables it.
			if (!calculator.EnteredNumberIsZero)
			{
				double dEnteredNumber = ZalriVia_ConvertClass.ToDouble(calculator.Text);
				NextForm = new ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(mainMenuForm);
				// Both sides are compared by absolute value. If the converted bounds were 0 and
				// 0.3, then -0.25 would pass and be stored, while 0.5 would go to the yes/no form
				// with true for "above max".
				if (((Math.Abs(dEnteredNumber) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredNumber))))
				{
					StoreValuesToBeStored();
					NextForm.UpdateValues();
					NextForm.Visible = true;
					NextForm.Activate();
					DisposeAndClose();
				}
				else
				{
					// The new measure settings form stays hidden and is passed to the yes/no form
					// together with this form, which leaves that form to decide what opens next.
					NextForm.Visible = false;
					ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm yesNoForm =
						new ZalriVia.MainMenu.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(
							this,
							NextForm,
							(dEnteredNumber > dMaxValueBeforeWarning),
							mainMenuForm
							);
					yesNoForm.Visible = true;
					yesNoForm.Activate();
					// let the user choose whether the entered value is correct.
				}
			}
			else
			{
				//number is zero, tell the user to enter a valid number.
				ValueCanNotBeZeroForm zeroWarning = new ValueCanNotBeZeroForm(this, mainMenuForm);
				zeroWarning.Visible = true;
				zeroWarning.Activate();
			}


		}

		/// <summary>
		/// Writes calculator.Text as a string to the same level-digging path (index 1) that
		/// AddControlsAndCreateObjects reads from.
		/// </summary>
		internal override void StoreValuesToBeStored()
		{
			// save values
			mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
		}


		private void BackButton_Pressed(Object sender, System.EventArgs e)
		{
			this.Enabled = false;
			// Back creates a new measure settings form and shows it without storing the entry,
			// then closes this form.
			ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm diggingMeasureSettingsForm = new ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(mainMenuForm);
			diggingMeasureSettingsForm.Visible = true;
			diggingMeasureSettingsForm.Activate();
			DisposeAndClose();
		}

		private void DrawPicture()
		{
			// The illustration is kept in MessageBitmap so that DisposeAndClose can release it.
			MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
			PictureBox_ZalriViaForm.Refresh();
		}
		#endregion private
	}
}
