/*
 * Edits a single yes/no setting, IgnoreGNSSReceiver, and returns to whichever settings form opened
 * this one. Each constructor records its origin in windowComeFrom, either the base settings or the
 * cellular settings, and fills only the matching settings struct. AddControlsAndCreateObjects
 * first shows a modal warning. Only after that does it build a one-row table whose starting value
 * is read from the rover. Back sends the choice to a Selvatro rover, updates the matching struct
 * in mainMenuForm.gpsInformation, writes it to storage, and then opens the originating form.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	public class IgnoreReferenceReceiver : ZalriViaForm
	{
		/// <summary>
		/// Sets both the form Back returns to and the kind of settings it writes.
		/// </summary>
		private enum WindowComeFrom
		{
			cellsettings,
			basesettings
		}

		private PictureBoxButton BackButton;

		private YesNoTabelClass yesNoTabelClass;

		/// <summary>
		/// Only passed back to the originating form, which is rebuilt with it.
		/// </summary>
		private ZalriVia.Enums.CorrectionSignalSource _correctionSignalSource;

		private string sNavigationSetupName;

		private bool bWizard;

		private BaszenlaLorSettingsStruct baszenlaLorSettings;

		private bool bFromDiggingWarningsForm;

		private int iSelectedIndexToReturn;

		private IgnoreReferenceReceiver.WindowComeFrom windowComeFrom;

		/// <summary>
		/// Only the cellular constructor fills this. The base constructor leaves it at its default,
		/// and the base branch of Back never reads it.
		/// </summary>
		private ZalriVia.CellularSettingsStruct cellSettings;

		private IContainer components;

		public IgnoreReferenceReceiver(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, ZalriVia.Enums.CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
		{
            this.InitializeComponent();
			this.bWizard = bWizardIncoming;
			this.iSelectedIndexToReturn = iSelectedIndexIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.sNavigationSetupName = sSelectNameIncong;
			this._correctionSignalSource = correctionSignalSourceIncoming;
			this.baszenlaLorSettings = baszenlaLorSettingsIncoming;
			this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
			// With the base origin, Back writes the global base settings and reopens
			// ZalriViaGNSSBaszenlaLorSettingsForm.
			this.windowComeFrom = IgnoreReferenceReceiver.WindowComeFrom.basesettings;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Opened from the cellular settings; baszenlaLorSettings keeps its default value.
		/// </summary>
		public IgnoreReferenceReceiver(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, ZalriVia.Enums.CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, ZalriVia.CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
		{
            this.InitializeComponent();
			this.bWizard = bWizardIncoming;
			this.iSelectedIndexToReturn = iSelectedIndexIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.sNavigationSetupName = sSelectNameIncong;
			this._correctionSignalSource = correctionSignalSourceIncoming;
			this.cellSettings = cellSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
			// With the cellular origin, Back writes cellSettings and reopens
			// ZalriViaGNSSCellularSettingsForm.
			this.windowComeFrom = IgnoreReferenceReceiver.WindowComeFrom.cellsettings;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			// ShowDialog blocks until OK is pressed, so the table below is not built until the
			// warning is dismissed. The text is fixed and is not taken from allTextStrings.
			MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, "Ignorer merket på basestasjon. Vil forbedre RTK-fix hvis den er ustabil på grunn av ikke helt kompatible GLONASS-meldinger.\n\nDenne innstillingen bør ikke endres uten nærmere avtale med Fjellstad Maskinservice!", MessageBoxDP.Buttons.OK);
			messageBox.ShowDialog();
			yesNoTabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Navigation_Yes, mainMenuForm.allTextStrings.Navigation_No, mainMenuForm);
			// The table has exactly one row, which is why Back always reads the choice with
			// ReturnItemBool(0).
			yesNoTabelClass.AddItem("Ignorer basemerke", mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType());

			yesNoTabelClass.DrawListBox();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{

            // The receiver is only updated for a Selvatro rover, but the choice is saved for either
            // origin regardless.
            if (UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover))
			{
				mainMenuForm.GnssController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(yesNoTabelClass.ReturnItemBool(0));
			}
			// The enum has only these two values, so exactly one branch runs. Each branch ends by
			// opening its originating form and closing this one.
			IgnoreReferenceReceiver.WindowComeFrom windowComeFrom = this.windowComeFrom;
			if (windowComeFrom != IgnoreReferenceReceiver.WindowComeFrom.cellsettings)
			{
				if (windowComeFrom == IgnoreReferenceReceiver.WindowComeFrom.basesettings)
				{
					// For the base origin, the live base settings are changed and saved. The base
					// form receives the struct this form was opened with, carrying the new value.
					baszenlaLorSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
					mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
					mainMenuForm.ex.WriteBaseSettings(sNavigationSetupName, mainMenuForm.gpsInformation.positionSystemStruct.baseSettings);
					new ZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, _correctionSignalSource, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
					{
						Visible = true
					}.Activate();
					DisposeAndClose();
				}
			}
			else
			{
				// The base branch writes the global baseSettings. This branch sets the value on
				// both the global and the local copy, but it writes the local cellSettings, the
				// same struct it then hands to ZalriViaGNSSCellularSettingsForm.
				cellSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
				mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.IgnoreGNSSReceiver = yesNoTabelClass.ReturnItemBool(0);
				mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
				new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, _correctionSignalSource, bWizard, cellSettings, bFromDiggingWarningsForm)
				{
					Visible = true
				}.Activate();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// The handler is detached first, then the picture box, the button and the yes/no table are
		/// disposed, each only if present.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (BackButton != null)
				BackButton.Dispose();
			if (yesNoTabelClass != null)
				yesNoTabelClass.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " IgnoreReferenceReceiver";
            this.Text = " IgnoreReferenceReceiver";
            this.ResumeLayout(false);
        }
	}
}
