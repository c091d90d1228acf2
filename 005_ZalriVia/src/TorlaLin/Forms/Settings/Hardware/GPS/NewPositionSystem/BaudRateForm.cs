/*
 * Lets the user pick the serial baud rate for a position system from the list supplied by
 * Possible_SerialPortSettingsClass. Button styles depend on windowComeFrom: wizard entries get
 * wizard Back and Next buttons, while summary and enter entries get a regular Back and a Save
 * button. Next writes the chosen rate into posStruct and hands the following form to a
 * confirmation form; Back opens the previous form directly and closes this one. In both handlers
 * Belrobex mode goes to BelrobexSystemsForm whatever the entry point; otherwise the wizard runs
 * from TypeOfNMEAForm through here to StopBitsForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.GPS_Classes;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	/// <summary>
	/// Lists the possible baud rates. Next stores the chosen rate in posStruct and routes on
	/// windowComeFrom, except in Belrobex mode, which overrides the routing.
	/// </summary>
	public class BaudRateForm : PositionSystemSetupForm
	{
		// Reference to stuff on Main_Menu
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;

		// Regular Objects
		OneColumnListBox listbox;
		/// <summary>
		/// Filled by iPossibleBaudRates; list rows are added in its order, so a list index is also
		/// an index into this array.
		/// </summary>
		int[] BaudRateArray;
		/// <summary>
		/// Shared with every step it is handed to; the rate chosen here is written into its
		/// serialPortSettings.
		/// </summary>
		PositionSystemStruct posStruct;

		#region Contructers and Add Controls and Create Objects functions
		public BaudRateForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			InitializeComponent();
			// Set local variables
			this.mainMenuForm = mainMenuFormIncoming;
			this.posStruct = posStructIncoming;

			// Update windowComeFrom
			this.windowComeFrom = windowComeFromIncoming;
			this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			// Add Controls and Create Objects
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			// Set standard window settings
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Save correct values
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// Create back and next button
			switch (windowComeFrom) {
				case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					break;
				case WindowComeFrom.Summary:
				case WindowComeFrom.Enter:
				case WindowComeFrom.DiggingWarningSummary:
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
					break;
				default:
					break;
			}
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
			NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

			// Create List box
			listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_BaudRate, "", mainMenuForm);
			Possible_SerialPortSettingsClass.iPossibleBaudRates(out BaudRateArray);
			for (int i = 0; i < BaudRateArray.Length; i++) {
				listbox.AddItem(BaudRateArray[i].ToString());
			}
			// Starts on the first rate, so pressing Next without touching the list stores
			// BaudRateArray[0]; choosing row 2 would store BaudRateArray[2].
			listbox.SelectedIndex = 0;
		}
		#endregion

		#region Button Events
		void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// Disable
			this.Enabled = false;

			// Save Value
			posStruct.serialPortSettings.iBaudRate = BaudRateArray[listbox.SelectedIndex];

			// Starts as a plain form so nextForm is never null. Belrobex mode or a matching
			// windowComeFrom replaces it with the step to show after the confirmation.
			ZalriViaForm nextForm = new ZalriViaForm();
			// Belrobex mode always goes to BelrobexSystemsForm, whatever the entry point.
			if (mainMenuForm.SelectedMode == Enums.GNSSMode.Belrobex) {
				nextForm = new Forms.MinoNix.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
			}
			else {
				switch (windowComeFrom)
				{
					case WindowComeFrom.Summary:
					case WindowComeFrom.DiggingWarningSummary:
						nextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
						break;
					case WindowComeFrom.RegularWizard:
					case WindowComeFrom.DiggingWarningWizard:
						nextForm = new StopBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
						break;
					case WindowComeFrom.Enter:
						// Only the enter path stores posStruct here; the summary and wizard paths
						// pass it on to the next step without storing it.
						mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
						nextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
						break;
					default:
						break;
				}
			}

			// The confirmation form receives this form, the next form and the chosen rate's text.
			// Unlike Back, this handler does not close this form itself; the form stays disabled
			// meanwhile.
			TellThingsHaveBeenChosenForm tellForm = new TellThingsHaveBeenChosenForm(this, nextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
			tellForm.Visible = true; tellForm.Activate();
		}

		void BackButton_Pressed(object sender, System.EventArgs e)
		{
			if (mainMenuForm.SelectedMode == Enums.GNSSMode.Belrobex) {
				// Uses the inherited NextForm field rather than a local; it is assigned in
				// Belrobex mode and in every listed windowComeFrom case.
				NextForm = new Forms.MinoNix.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
			}
			else { 
				switch (windowComeFrom)
				{
					case WindowComeFrom.Enter:
						NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
						break;
					case WindowComeFrom.Summary:
					case WindowComeFrom.DiggingWarningSummary:
						NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct); 
						break;
					case WindowComeFrom.RegularWizard:
					case WindowComeFrom.DiggingWarningWizard:
						// In the wizard, Back leads to the NMEA step, the one before this form.
						NextForm = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
						break;
					default:
						break;
				}
			}

			NextForm.Visible = true; NextForm.Activate();
			DisposeAndClose();
		}
		#endregion

		#region Dispose
		public override void DisposeAndClose()
		{
			// Unassign events
			if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
			if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }

			// Dispose Bitmaps
			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

			// Dispose Buttons
			if (BackButton != null) { BackButton.Dispose(); }
			if (NextButton != null) { NextButton.Dispose(); }

			// Dispose Regular objects
			if (listbox != null) { listbox.Dispose(); }

			// Dispose
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
		///// <summary> 
		///// Clean up any resources being used.
		///// </summary>
		///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChooseTypeOfZalriViaWorkForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
