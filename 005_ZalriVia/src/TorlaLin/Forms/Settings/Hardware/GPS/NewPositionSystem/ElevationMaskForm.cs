/*
 * Edits the satellite elevation mask angle with an angle calculator. The starting value comes from
 * the rover for the ZalriVia_GNSS brand and from positionSystemStruct for any other brand. Next or
 * Save turns the text into a short and rejects values above 90 by opening an error form and
 * staying on this screen. Otherwise it writes the value into positionSystemStruct, stores the
 * position system, sends the value to the rover for ZalriVia_GNSS, and then opens
 * EnterPositionSystemForm and closes this form. Back returns to EnterPositionSystemForm without
 * storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class ElevationMaskForm : PositionSystemSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private Calculator calculator;

		private IContainer components;

		public ElevationMaskForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			windowComeFrom = windowComeFromIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// windowComeFrom must be one of these five values, because both buttons are subscribed
			// right after the switch. Wizard entries get wizard Back and Next buttons; the other
			// entries get a calculator Save button and a regular Back button.
			switch (windowComeFrom)
			{
				case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					break;
				case WindowComeFrom.Summary:
				case WindowComeFrom.Enter:
				case WindowComeFrom.DiggingWarningSummary:
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			calculator = mainMenuForm.gmc.calculatorMet.GetAngleCalculatorNoComma(this);
			// For the ZalriVia_GNSS brand the value shown is read from the rover itself, not from
			// the stored struct, so the screen shows what the receiver reports.
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
			{
				calculator.Text = mainMenuForm.GnssController.rover.GetGnssElevationMask().ToString();
			}
			else
			{
				calculator.Text = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask.ToString();
			}
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_ElevationMask, Graphics_ZalriViaForm);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// When the calculator reports a zero entry, its text is set to "0" so the conversion
			// below reads a plain zero.
			if (calculator.EnteredNumberIsZero)
			{
				calculator.Text = "0";
			}
			short num = Convert.ToInt16(calculator.Text);
			// Upper limit check. 90 is accepted, while 91 opens the error form and returns with
			// nothing stored, so this form stays open for another entry.
			if (num > 90)
			{
				new GeneralErrorForm(this, ErrorState.BiggerThan90Deegres)
				{
					Visible = true
				}.Activate();
				return;
			}
			// The struct is updated first because the store call below takes that struct as its
			// input.
			mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask = num;
			mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
			if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
			{
				// For ZalriVia_GNSS the value also goes to the rover, which is where the screen
				// read it from. Both branches then open the same next form.
				mainMenuForm.GnssController.rover.SetGnssElevationMask(num);
				NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
			}
			else
			{
				NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
			}
			// Any exception from showing the next form is swallowed, so DisposeAndClose still runs
			// and this form closes.
			try
			{
				NextForm.Visible = true;
				NextForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back leaves without storing the entered value, and it returns to
			// EnterPositionSystemForm for every windowComeFrom.
			NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
			try
			{
				NextForm.Visible = true;
				NextForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (calculator != null)
			{
				calculator.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
	}
}
