/*
 * Lets the user choose which satellite system the position system uses, GPS or GLONASS with GPS,
 * and writes the choice into the posStruct the form was given. What happens on Next depends on
 * where the form was opened from. Wizard paths carry posStruct on to ComPortsUsedForm, and summary
 * paths carry it back to SummaryForm. Only the Enter path stores posStruct at once and goes to
 * EnterPositionSystemForm. Back chooses the previous screen the same way and stores nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class GPSGlonassForm : PositionSystemSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private OneColumnListBox listbox;

		/// <summary>
		/// Settings being built up across the setup screens. This form changes gps_Or_Glonass and
		/// passes posStruct on to the next form.
		/// </summary>
		private PositionSystemStruct posStruct;

		private IContainer components;

		public GPSGlonassForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			posStruct = posStructIncoming;
			windowComeFrom = windowComeFromIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// windowComeFrom must be one of the five listed values, because both buttons are
			// subscribed right after the switch.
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
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			// Row 0 is GPS and row 1 is GLONASS with GPS. NextButton_Pressed maps these row
			// indices to GNSS_Source values, so the order of the AddItem calls matters.
			listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_TypeOfSatelliteSystem, "", mainMenuForm);
			listbox.AddItem("GPS");
			listbox.AddItem(mainMenuForm.allTextStrings.GPS_GlonassAndGPS);
			listbox.SelectedIndex = 0;
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			switch (listbox.SelectedIndex)
			{
				case 0:
					posStruct.gps_Or_Glonass = GNSS_Source.GPS;
					break;
				case 1:
					posStruct.gps_Or_Glonass = GNSS_Source.Glonass_and_GPS;
					break;
				case 2:
					posStruct.gps_Or_Glonass = GNSS_Source.Glonass;
					break;
			}
			// Only the Enter path persists the choice here. The wizard and summary paths hand
			// posStruct to the next form instead.
			switch (windowComeFrom)
			{
				case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
					NextForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
					break;
				case WindowComeFrom.Summary:
				case WindowComeFrom.DiggingWarningSummary:
					NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
					break;
				case WindowComeFrom.Enter:
					mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
					NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
					break;
			}
			// Passes this form, the chosen next form and the chosen row's text to
			// TellThingsHaveBeenChosenForm. This handler neither shows NextForm nor closes this
			// form itself.
			new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			}.Activate();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Wizard paths go back one step to CPOSBaszenlaLorForm, Enter goes back to
			// EnterPositionSystemForm, and summary paths return to SummaryForm with posStruct.
			switch (windowComeFrom)
			{
				case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
					NextForm = new CPOSBaszenlaLorForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
					break;
				case WindowComeFrom.Enter:
					NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
					break;
				case WindowComeFrom.Summary:
				case WindowComeFrom.DiggingWarningSummary:
					NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
					break;
			}
			// Exceptions from showing the next form are swallowed, so DisposeAndClose still runs.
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
			if (listbox != null)
			{
				listbox.Dispose();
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
