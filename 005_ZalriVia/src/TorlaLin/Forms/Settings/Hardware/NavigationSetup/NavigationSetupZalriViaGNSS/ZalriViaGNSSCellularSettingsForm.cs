/*
 * Shows the NTRIP cellular correction settings of one navigation setup in a two-column list and
 * sends each row to the form that edits it. Row values come from cellSettings, from the stored
 * current caster and, for a Selvatro rover under ZalriVia GNSS, from the rover itself. Back saves.
 * In wizard mode it creates the setup and returns to NavigationSetupForm. Otherwise it applies the
 * settings on a thread-pool thread through SetSettingsGPS, which reports the result through
 * StopWait, and after StartWait it picks the next form from the rover's NTRIP client status.
 */
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	public class ZalriViaGNSSCellularSettingsForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		/// <summary>
		/// Opens the editor for the selected row. It is hidden while the correction format row is
		/// selected.
		/// </summary>
		private PictureBoxButton DetailsButton;

		private TwoColumnListBox listBox;

		private CorrectionSignalSource _correctionSignalSource;

		private string sNavigationSetupName;

		private bool bWizard;

		/// <summary>
		/// Passed on to every form this one opens. It is the only flag that carries the
		/// digging-warnings origin onward.
		/// </summary>
		private bool bFromDiggingWarning;

		private CellularSettingsStruct cellSettings;

		private IContainer components;

		/// <summary>
		/// iSelectedIndexIncoming is accepted but not stored.
		/// </summary>
		public ZalriViaGNSSCellularSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
		{
            this.InitializeComponent();
			this.bWizard = bWizardIncoming;
			this.bFromDiggingWarning = bFromDiggingWarningIncoming;
			base.mainMenuForm = mainMenuFormIncoming;
			this.sNavigationSetupName = sSelectNameIncong;
			this._correctionSignalSource = correctionSignalSourceIncoming;
			this.cellSettings = cellSettingsIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
			// In wizard mode the BackButton field holds a Save button instead. Its handler then
			// creates the setup rather than testing the connection.
			if (this.bWizard)
			{
                BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
			else
			{
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
            // The list title joins a fixed, untranslated text with the localized word for
            // settings.
            listBox = new TwoColumnListBox(this, AllTextStrings_NotNeedingTranslation.GPS_Ntrip + " " + this.mainMenuForm.allTextStrings.Navigation_Settings, "", this.mainMenuForm);
            this.InitalizeOneGPSListBox();
            listBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Row order is fixed, and DetailsButton_Pressed depends on it: 0 caster, 1 user name, 2
		/// password, 3 mount point, 4 correction format. Row 5, the ignore row, exists only for a
		/// Selvatro rover under ZalriVia GNSS.
		/// </summary>
		private void InitalizeOneGPSListBox()
		{
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster);
			listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentCaster(sNavigationSetupName));
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName);
			listBox.AddItemSecondColum(cellSettings.Mountpoint_UserName);
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_Password);
			listBox.AddItemSecondColum(cellSettings.Mountpoint_Password);
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_MountPoint);
			// If there is no description, the raw mount point name is shown instead.
			if (cellSettings.MountPointDesription == null)
			{
				listBox.AddItemSecondColum(cellSettings.MountPoint);
			}
			else
			{
				listBox.AddItemSecondColum(cellSettings.MountPointDesription);
			}
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
			listBox.AddItemSecondColum(base.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(cellSettings.correctionSignal, this.mainMenuForm));
			// DetailsButton_Pressed uses the same two checks to detect the ignore row, so the row
			// and its handler stay in step.
			if (UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm) && UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover))
			{
				listBox.AddItem("Ignorer basemerke");
				if (mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType())
				{
					listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
				}
				else
				{
					listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
				}
			}
			// The selection is set before the handler is attached, so this first selection cannot
			// run listBox_SelectedIndexChanged.
			listBox.SelectedIndex = 0;
			listBox.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
		}

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Row 4, the correction format, has no editor, which matches the empty case 4 in
            // DetailsButton_Pressed.
            if (listBox.SelectedIndex == 4)
			{
				DetailsButton.Visible = false;
			}
			else
			{
				DetailsButton.Visible = true;
			}
		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			// When the ignore row is present the list has six rows, so NumberOfItems - 1 is 5.
			// This test must come first because the switch below has no case for that row.
			if (UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm) && UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover) && listBox.SelectedIndex == listBox.NumberOfItems - 1)
			{
				new IgnoreReferenceReceiver(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, this._correctionSignalSource, this.bWizard, this.cellSettings, this.bFromDiggingWarning)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			// Rows 0 and 3 open their own pickers and row 4 does nothing. Rows 1 and 2 fall
			// through to SetCellZalriViaGNSSSettingsForm.
			switch (this.listBox.SelectedIndex)
			{
			case 0:
				new ChooseMountPointForm(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, false, this.cellSettings, this.bFromDiggingWarning)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			case 3:
				new MountpointListZalriViaGNSSForm(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex, false, this.cellSettings, false)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			case 4:
				return;
			}
			// That form gets the row index plus two: the user name row 1 is passed as 3 and the
			// password row 2 as 4.
			new SetCellZalriViaGNSSSettingsForm(this.mainMenuForm, this.sNavigationSetupName, this.listBox.SelectedIndex + 2, false, CorrectionSignalSource.CPOS, this.cellSettings, false, this, true)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Runs on the thread-pool thread queued by BackButton_Pressed. It rereads the current
		/// positioning system from storage, so SetSettingsGPS applies the cellular settings just
		/// written. It then checks NtripClientStatus once a second, at most 20 times. For example,
		/// a logon seen on the third check ends the loop after two one-second sleeps. StopWait then
		/// gets true with the caster OK text, or false once all 20 checks and sleeps have passed
		/// without a logon.
		/// </summary>
		private void SetSettingsGPS(object obj)
		{
			mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm);
			mainMenuForm.GnssController.SetSettingsGPS(false, true);
			for (int i = 0; i < 20; i++)
			{
				if (mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.LoggedOn)
				{
					break;
				}
				Thread.Sleep(1000);
			}
			StopWait(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.LoggedOn, mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_OK);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Polls every 500 ms, with no upper limit, until typeOfOperation reads 0. Only then is
			// anything saved.
			while (mainMenuForm.gpsInformation.typeOfOperation != 0)
			{
				Thread.Sleep(500);
			}
			if (this.bWizard)
			{
				// The wizard creates the setup under its new name before writing the cellular
				// settings into it, and it skips the connection test.
				mainMenuForm.ex.CreateNewNavigationSetup(this.sNavigationSetupName, this._correctionSignalSource, this.mainMenuForm);
				mainMenuForm.ex.WriteCelluarSettings(this.sNavigationSetupName, this.cellSettings);
				new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarning, false, false)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			// Storage and the global position system struct both get the edited settings before
			// the worker reconnects.
			mainMenuForm.ex.WriteCelluarSettings(this.sNavigationSetupName, this.cellSettings);
			mainMenuForm.gpsInformation.positionSystemStruct.cellSettings = this.cellSettings;
			ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
			StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Caster);
			NavigationSetupForm navigationSetupForm = new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarning, false, false);
			// The status read here decides the next form. LoggedOn goes to the setup list, a 401
			// reply goes to the user name or password error, and any other status goes to the
			// mount point error. Each error form is built on the setup list form.
			NtripClientStatus ntripClientStatus = mainMenuForm.GnssController.rover.NtripClientStatus;
			if (ntripClientStatus != NtripClientStatus.LoggedOn)
			{
				if (ntripClientStatus == NtripClientStatus.AuthenticationError)
				{
					new GeneralErrorForm(navigationSetupForm, ErrorState.USerNameOrPasswordNotValid)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
			}
			else
			{
				navigationSetupForm.Visible = true;
				navigationSetupForm.Activate();
				this.DisposeAndClose();
				return;
			}
			new GeneralErrorForm(navigationSetupForm, ErrorState.CouldNotConnectMountPoint)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// Handlers are detached before the buttons and the list are disposed; each step checks for
		/// null.
		/// </summary>
		public override void DisposeAndClose()
		{
            if (this.BackButton != null)
				BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);

            if (this.DetailsButton != null)
				DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);

			if (base.PictureBox_ZalriViaForm != null)
				base.PictureBox_ZalriViaForm.Dispose();

			if (this.BackButton != null)
				this.BackButton.Dispose();

			if (this.DetailsButton != null)
				this.DetailsButton.Dispose();

            if (this.listBox != null)
				this.listBox.Dispose();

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
            this.Name = " ZalriViaGNSSCellularSettingsForm";
            this.Text = " ZalriViaGNSSCellularSettingsForm";
            this.ResumeLayout(false);
		}
	}
}
