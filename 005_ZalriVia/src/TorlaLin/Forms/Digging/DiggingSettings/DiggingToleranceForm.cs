/*
 * Lets the user enter a digging tolerance on an on-screen calculator, prefilled with the value
 * stored at level-digging key 1, and checks the entry against a warning range before saving it.
 * The constructor stores the main menu form, applies the window settings, and builds the
 * calculator, buttons, labels and illustration. Next rejects a zero entry. If the entry lies
 * inside the range, it saves the value and moves on to MeasureSettingsForm. Otherwise it hands
 * this form and a hidden MeasureSettingsForm to a yes/no form. Back opens MeasureSettingsForm
 * without saving and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;
using ZalriVia;



namespace TorlaLin.Forms.Digging.DiggingSettings
{
	public class DiggingToleranceForm : ZalriViaForm
	{
		private Bitmap MessageBitmap;

		private ZalriViaForm NextForm;

		private double dMinValueBeforeWarning;

		/// <summary>
		/// Upper warning bound before unit conversion. AddControlsAndCreateObjects converts this
		/// and the lower bound with Return_Right_MeasUnit, and NextButton_Pressed compares the
		/// entry's magnitude against both.
		/// </summary>
		private double dMaxValueBeforeWarning = 0.3;

		private int iFirstSelectedIndexDiggSett;

		Size PictureSize = new Size(260, 220);
		Point pPictureLocation = new Point(10, 130);

		Calculator calculator;

		private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// mainMenuForm must be set before the window settings and AddControlsAndCreateObjects,
		/// because both read from it.
		/// </summary>
		public DiggingToleranceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
		{


			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			AddControlsAndCreateObjects();


		}


		/// <summary>
		/// Releases the illustration bitmap, the picture box, the calculator and both buttons,
		/// unhooks the Pressed handlers, and ends with CloseAndDispose on this form. Null checks
		/// let it run on a partly built form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (MessageBitmap != null)
				MessageBitmap.Dispose();

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();


			if (calculator != null)
				calculator.Dispose();

			if (BackButton != null)
				BackButton.Dispose();
			if (NextButton != null)
				NextButton.Dispose();


			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);

			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (MessageBitmap != null)
				MessageBitmap.Dispose();

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (calculator != null)
				calculator.Dispose();

			if (BackButton != null)
				BackButton.Dispose();
			if (NextButton != null)
				NextButton.Dispose();


			global::ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Converts the warning bounds to the current measurement unit, then creates the calculator
		/// and fills its text with the stored tolerance before the buttons, labels and picture are
		/// built. On OutOfMemoryException it shows the memory total, collects garbage and calls
		/// itself again.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{

				dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
				dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

				calculator = new Calculator(this, false, false, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);
				// Reads level-digging key 1, the same key StoreValuesToBeStored writes, so
				// reopening the form shows the last saved tolerance formatted by
				// ReturnStringWithTwoDecimals.
				calculator.Text = ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());

				PictureSize = new Size(260, 220);
				pPictureLocation = new Point(10, 130);

                ButtonSettings();
                LabelSettings();

                DrawPicture();

            }
			catch (System.OutOfMemoryException err)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				err.ToString();
				AddControlsAndCreateObjects();

			}

		}

		/// <summary>
		/// Draws the machine mode at the tracking-label offset, and the instruction text in a
		/// larger font at the fixed point (10, 40).
		/// </summary>
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 10, 40);
		}


		/// <summary>
		/// The save button is requested with the Calculator save type. Both handlers attached here
		/// are removed in DisposeAndClose.
		/// </summary>
		private void ButtonSettings()
		{

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The form is disabled before anything else, so it takes no further input while the next
		/// form is prepared or a message form is shown.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			double dValueEntered;

			this.Enabled = false;

			if (!calculator.EnteredNumberIsZero)
			{
				dValueEntered = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);

				NextForm = new MeasureSettingsForm(mainMenuForm);

				// The range test compares magnitudes: min ≤ |value| ≤ max. For example, with
				// bounds 0 and 0.3, an entry of -0.2 passes and 0.5 does not.
				if ((Math.Abs(dValueEntered) <= Math.Abs(dMaxValueBeforeWarning)) && (Math.Abs(dValueEntered) >= Math.Abs(dMinValueBeforeWarning)))
				{
					// Saves the calculator text, lets the next form refresh its values, shows that
					// form and then closes this one.
					StoreValuesToBeStored();
					NextForm.UpdateValues();

					NextForm.Visible = true;

					NextForm.Activate();
					DisposeAndClose();
				}

				else
				{
					NextForm.Visible = false;
					// The third argument is the signed test "entry > upper bound". With an upper
					// bound of 0.3, an entry of 0.5 gives true, while -0.5 fails the range test
					// but gives false here.
					new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCorrectYesNoForm(this, NextForm, (dValueEntered > dMaxValueBeforeWarning), mainMenuForm) { Visible = true }.Activate();

				}

			}
			else
			{
				// A zero entry only opens ValueCanNotBeZeroForm. Nothing is stored and no next
				// form is created.
				new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();

			}

		}

		/// <summary>
		/// Writes the calculator's text, as it stands, to level-digging key 1, which is the key
		/// AddControlsAndCreateObjects reads when the form opens.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;

			new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Loads the tolerance illustration, draws it onto the form's graphics through the
		/// calculator-picture helper, and refreshes the picture box so it appears. The bitmap is
		/// kept in MessageBitmap so DisposeAndClose can release it.
		/// </summary>
		private void DrawPicture()
		{
			MessageBitmap = ImageFileRetriever.Tolerance_Illustration_328x310();
			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
			PictureBox_ZalriViaForm.Refresh();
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

		#region Code written by InitializeComponent() method.
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DigginToleranceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DigginToleranceForm";
			this.Text = "DigginToleranceForm";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
