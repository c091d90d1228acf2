/*
 * Lets the user pick a GNSS antenna for a position system that is being created or edited.
 * AddControlsAndCreateObjects chooses the buttons according to where the window was opened from.
 * It copies the rover's antenna calibration database into a dictionary and fills the list box in
 * that dictionary's enumeration order, preselecting the antenna already stored in the struct.
 * NextButton_Pressed finds the chosen entry by walking the same dictionary in the same order, so
 * list rows and dictionary entries must line up. The choice is written to the rover and to the
 * struct. Wizard paths then start GNSS initialization on a worker thread and go on to SIM card
 * selection, while other paths store the system and return to the position system screen.
 */
using ZalriVia;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.Structs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class AntennaTypeForm : PositionSystemSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private PictureBoxButton InfoButton;

		private PositionSystemStruct positionSystemStruct;

		private OneColumnListBox listBox;

		/// <summary>
		/// Copy of the rover's calibration database. Its enumeration order is the list box row
		/// order, and both AddControlsAndCreateObjects and NextButton_Pressed rely on it.
		/// </summary>
		private Dictionary<GnssAntenna, GnssAntennaInformation> gnssAntennaInformation;

		private int summarySelectedIndex;

		private GnssAntenna currentGNSSAntenna;

		private IContainer components = null;

		/// <summary>
		/// The struct and entry index are stored before AddControlsAndCreateObjects runs, because
		/// that method reads the struct's antenna to preselect a row.
		/// </summary>
		public AntennaTypeForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.windowComeFrom = windowComeFromIncoming;
			this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			this.positionSystemStruct = posStructIncoming;
			this.summarySelectedIndex = this.iSummaryEnterSelectedIndex;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			// Wizard origins get wizard back and next buttons, while summary, enter and
			// digging-warning-summary origins get a Save button in the Next slot and a regular
			// back button.
			switch (this.windowComeFrom)
			{
			case WindowComeFrom.RegularWizard:
			case WindowComeFrom.DiggingWarningWizard:
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
				break;
			case WindowComeFrom.Summary:
			case WindowComeFrom.Enter:
			case WindowComeFrom.DiggingWarningSummary:
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
				break;
			}
			this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
			this.InfoButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
			this.InfoButton.Pressed += new System.EventHandler(this.InfoButton_Pressed);
			this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Antenna, "", this.mainMenuForm);
			// Built with the Dictionary copy constructor, so the rows are fixed by the database
			// contents at this moment.
			this.gnssAntennaInformation = new Dictionary<GnssAntenna, GnssAntennaInformation>(GnssRover.GnssAntennaCalibrationDatabase);
			// -3 marks "no match". The antenna stored in the edited position system is
			// preselected; otherwise the first row is selected.
			int chosenItem = -3;
			int index = 0;
			foreach (KeyValuePair<GnssAntenna, GnssAntennaInformation> numant in this.gnssAntennaInformation)
			{
				this.listBox.AddItem(numant.Value.Name);
				// Dictionary keys are unique, so at most one row can match. If the stored antenna
				// is the third key, chosenItem becomes 2.
				if (numant.Key == this.positionSystemStruct.GnssAntenna)
				{
					chosenItem = index;
					this.currentGNSSAntenna = numant.Key;
				}
				index++;
			}
			if (chosenItem >= 0)
			{
				// A match sets both ChosenItem and SelectedIndex, while the fallback below sets
				// only SelectedIndex to row 0.
				this.listBox.ChosenItem = chosenItem;
				this.listBox.SelectedIndex = chosenItem;
				return;
			}
			this.listBox.SelectedIndex = 0;
		}

		private void InfoButton_Pressed(object sender, System.EventArgs e)
		{
			// InfoForm receives the dictionary and the list box so it can work from the same rows.
			// This form is only hidden, not disposed.
			new InfoForm(this.mainMenuForm, this, this.gnssAntennaInformation, this.listBox)
			{
				Visible = true
			}.Activate();
			base.Visible = false;
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			// Walks the dictionary in list order until the running index equals SelectedIndex. For
			// example, SelectedIndex 2 picks the third entry.
			KeyValuePair<GnssAntenna, GnssAntennaInformation> selection = default(KeyValuePair<GnssAntenna, GnssAntennaInformation>);
			int index = 0;
			foreach (KeyValuePair<GnssAntenna, GnssAntennaInformation> numAnt in this.gnssAntennaInformation)
			{
				if (index == this.listBox.SelectedIndex)
				{
					selection = numAnt;
					break;
				}
				index++;
			}
			// The rover's main antenna is updated only when a controller exists, but the struct is
			// updated either way.
			if (this.mainMenuForm.GnssController != null)
			{
				this.mainMenuForm.GnssController.rover.SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna.Main, selection.Value.DatabaseName);
			}
			this.positionSystemStruct.AntennaDatabaseName = selection.Value.DatabaseName;
			this.positionSystemStruct.GnssAntenna = selection.Key;
			WindowComeFrom windowComeFrom = this.windowComeFrom;
			switch (windowComeFrom)
			{
			case WindowComeFrom.RegularWizard:
			case WindowComeFrom.DiggingWarningWizard:
				// A pool thread stores the position system and polls until initialization
				// completes, then calls StopWait. The success flag is read after StartWait
				// returns.
				System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.InitializeGNSS));
				base.StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting);
				if (this.mainMenuForm.GnssController.InitializationCompletedSuccessfully)
				{
					this.NextForm = new SelectSimcardToUseForm(this.mainMenuForm, this.windowComeFrom, 0, this.positionSystemStruct);
				}
				else
				{
					// When initialization did not succeed and the SIM is not Ready, the user goes
					// to PIN entry, which receives the SIM card form as the form to show next. Any
					// other failure shows an error and leaves this form open.
					if (this.mainMenuForm.GnssController.rover.SimPinAuthentication != SimPinAuthentication.Ready)
					{
						this.NextForm = new SelectSimcardToUseForm(this.mainMenuForm, this.windowComeFrom, 0, this.positionSystemStruct);
						new SimPinCodeForm(this.mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSysWizard, SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, this.NextForm)
						{
							Visible = true
						}.Activate();
						this.DisposeAndClose();
						return;
					}
					new GeneralErrorForm(this, ErrorState.ZalriViaGNSSNotCorrectlyInitaliased)
					{
						Visible = true
					}.Activate();
					return;
				}
				break;
			default:
				// Non-wizard paths store the edited system directly, passing false as the third
				// argument where the wizard worker passes true.
				this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.positionSystemStruct, this.mainMenuForm, false);
				this.NextForm = new EnterPositionSystemForm(this.mainMenuForm, this.iSummaryEnterSelectedIndex);
				break;
			}
			// Exceptions while showing the next form are swallowed so that this form is still
			// disposed.
			try
			{
				this.NextForm.Visible = true;
				this.NextForm.Activate();
			}
			catch
			{
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Runs on a thread-pool thread and polls every 100 ms with no time limit.
		/// </summary>
		private void InitializeGNSS(object obj)
		{
			this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.positionSystemStruct, this.mainMenuForm, true);
			while (!this.mainMenuForm.GnssController.InitializationCompleted)
			{
				System.Threading.Thread.Sleep(100);
			}
			base.StopWait(true, string.Empty);
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			switch (this.windowComeFrom)
			{
			case WindowComeFrom.RegularWizard:
			case WindowComeFrom.DiggingWarningWizard:
				// Going back in the wizard deletes the position system stored under the struct's
				// name and returns to type selection with the same struct.
				this.mainMenuForm.ex.DeletePositionSystem(this.positionSystemStruct.Name, this.mainMenuForm);
				this.NextForm = new TypeOfPositionSystemForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex, this.positionSystemStruct);
				break;
			default:
				this.NextForm = new EnterPositionSystemForm(this.mainMenuForm, this.iSummaryEnterSelectedIndex);
				break;
			}
			try
			{
				this.NextForm.Visible = true;
				this.NextForm.Activate();
			}
			catch
			{
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Each button's handler is detached before the buttons are disposed. Every step is
		/// null-checked.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
			}
			if (this.InfoButton != null)
			{
				this.InfoButton.Pressed -= new System.EventHandler(this.InfoButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.InfoButton != null)
			{
				this.InfoButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout uses DPI scaling based on 96 dpi and a fixed client size of 638 by 455.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
	}
}
