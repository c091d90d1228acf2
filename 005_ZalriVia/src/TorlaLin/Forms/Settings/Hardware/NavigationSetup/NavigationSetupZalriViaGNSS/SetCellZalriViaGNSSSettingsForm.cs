/*
 * Runs a step-by-step wizard that collects cellular internet credentials and NTRIP caster
 * credentials for a CPOS navigation setup. Each step is a new instance of this form carrying the
 * step index and the shared CellularSettingsStruct. The APN password step pushes the APN
 * credentials to the rover and brings up internet in the background. Moving past the caster
 * password starts the NTRIP client; success saves the setup and enables NMEA output. Outside the
 * wizard the form edits one stored field and returns to the cellular settings list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.Structs;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using TorlaLin.GPS_Classes;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Threading;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
	/// <summary>
	/// Wizard steps follow iSummaryEnterSelectedIndex: 0 APN, 1 APN user, 2 APN password, 3 caster
	/// user, 4 caster password. Reaching 5 starts the NTRIP client. Outside the wizard one field is
	/// edited, and the form returns to ZalriViaGNSSCellularSettingsForm. Only the CPOS source fills
	/// the keyboard and stores input.
	/// </summary>
	public class SetCellZalriViaGNSSSettingsForm : ZalriViaForm
	{
		private PictureBoxButton BackButton, NextButton;
		private KeyBoard keyboard;
		/// <summary>
		/// Setup name; it is passed to every following form and is the name the setup is created
		/// and saved under on success.
		/// </summary>
		private string sName;
		private bool bWizard;
		/// <summary>
		/// Current wizard step, or the field being edited outside the wizard. RestOfSetup
		/// increments it, and error paths and Back decrement it.
		/// </summary>
		private int iSummaryEnterSelectedIndex;
		private CorrectionSignalSource _correctionSignalSource;
	    /// <summary>
	    /// Caster address, port, mount point and credentials. It is passed from step to step and
	    /// written to storage only after the NTRIP client reports success.
	    /// </summary>
	    private CellularSettingsStruct cellSettings;
		/// <summary>
		/// Decides where a successful wizard ends: DiggingWarningsForm when true,
		/// NavigationSetupForm otherwise. It is also carried back to the earlier forms.
		/// </summary>
		private bool bFromDiggingWarning;
        private ZalriViaForm formMightNeededToBeClosed;
        /// <summary>
        /// Tells the constructor which way to skip the APN steps when internet is already
        /// connected. Next sets it true and Back sets it false before a new step form is built.
        /// </summary>
        private bool bGoingForward;
		private System.ComponentModel.IContainer components;
		public SetCellZalriViaGNSSSettingsForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CorrectionSignalSource correctionSignalSourceIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming, ZalriViaForm formMightNeededToBeClosedIncoming,bool bGoingForwardIncoming)
            {
			InitializeComponent();
            bGoingForward = bGoingForwardIncoming;
            formMightNeededToBeClosed = formMightNeededToBeClosedIncoming;
            mainMenuForm = mainMenuFormIncoming;
			sName = sNameIncoming;
			bWizard = bWizardIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
		    cellSettings = cellSettingsIncoming;
			_correctionSignalSource = correctionSignalSourceIncoming;
			bFromDiggingWarning = bFromDiggingWarningIncoming;
			// With internet already up, the APN steps 0 to 2 are skipped. Going forward jumps to
			// step 3 through ChooseMountPointForm, and going back returns to
			// NavigationSetupCposBaszenlaLorForm. In both cases this form closes before
			// AddControlsAndCreateObjects runs, so no buttons or keyboard exist yet.
			bool bConnected = ZalriVia.GNSS.GNSSController.IsInternetConnected();
			if (bConnected && iSummaryEnterSelectedIndex<3 && bGoingForward)
			{
			    iSummaryEnterSelectedIndex = 3;
				new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();
				DisposeAndClose();
			}
            else if (bConnected && iSummaryEnterSelectedIndex < 3 && !bGoingForward)
            {
                new Hardware.NavigationSetup.NewNavigationSetup.NavigationSetupCposBaszenlaLorForm(mainMenuForm, sName, bFromDiggingWarning) { Visible = true }.Activate();
                DisposeAndClose();
            }
			else
				AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			string sText = "";
			// Only CPOS fills in initial text; other sources start with an empty keyboard.
			if (_correctionSignalSource == CorrectionSignalSource.CPOS)
			{
				// In the wizard the keyboard opens with the field's caption, for example the APN
				// label at step 0. When editing a single field it opens with the currently stored
				// value.
				switch (iSummaryEnterSelectedIndex)
				{
					case 0:
						sText = bWizard ? AllTextStrings_NotNeedingTranslation.Cellular_APN : mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn;
						break;
					case 1:
						sText = bWizard ? AllTextStrings_NotNeedingTranslation.Cellular_APN + " " + mainMenuForm.allTextStrings.Cellular_UserName : mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName;
						break;
					case 2:
						sText = bWizard ? AllTextStrings_NotNeedingTranslation.Cellular_APN + " " +mainMenuForm.allTextStrings.Navigation_Password : mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword;
						break;
					case 3:
                        sText = bWizard ? mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName : cellSettings.Mountpoint_UserName;
						break;
					case 4:
						sText = bWizard ? mainMenuForm.allTextStrings.Cellular_Caster + " "  + mainMenuForm.allTextStrings.Navigation_Password : cellSettings.Mountpoint_Password;
						break;
				}
			}
			keyboard = new KeyBoard(this, sText, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// The wizard uses Next/Back buttons; single-field editing uses Save/Back. Both are
			// wired to the same handlers.
			if (bWizard)
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
			}
			else
			{
				NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			}
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
			NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
		    bGoingForward = true;
			// Disables the form while the step is processed. Steps 2 and 5 can open background
			// work and wait messages, and this stops further input meanwhile.
			Enabled = false;

			if (_correctionSignalSource == CorrectionSignalSource.CPOS)
			{
				switch (iSummaryEnterSelectedIndex)
				{
					case 0:
						mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = keyboard.Text;
						break;
					case 1:
						mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = keyboard.Text;
						break;
					case 2:
                        {
                            mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = keyboard.Text;
							// The password is stored just above, so the credential pairs it with
							// the user name from step 1. The APN from step 0 completes the PAP
							// parameters sent to the rover.
							var network = new System.Net.NetworkCredential(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName, mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
							CellularInternetParameters cellularInternetParameters = new CellularInternetParameters(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn, network, CellularInternetAuthenticationMethod.Pap);
							mainMenuForm.GnssController.rover.SetCellularInternetParameters(cellularInternetParameters);
							ToDoAfterApnOK();
							if (!Visible)
								return;
						}
						break;
					case 3:
					    cellSettings.Mountpoint_UserName = keyboard.Text;
						break;
					case 4:
                        cellSettings.Mountpoint_Password = keyboard.Text;
						break;
					default:
						break;
				}
				RestOfSetup();
			}


		}

		/// <summary>
		/// Outside the wizard, goes back to the cellular settings list with the same index. In the
		/// wizard, advances the step and either opens the next step or starts NTRIP at step 5.
		/// </summary>
		private void RestOfSetup()
		{
			if (!bWizard)
			{
				new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, _correctionSignalSource, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();
				DisposeAndClose();
			}
			else
			{
				iSummaryEnterSelectedIndex++;
				// Any NTRIP client already running is stopped before moving to another step or
				// starting a new run.
				if (mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.None)
					mainMenuForm.GnssController.rover.NtripClientStop();
				if (iSummaryEnterSelectedIndex == 5)
				{
					mainMenuForm.GnssController.rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(cellSettings.correctionSignal));
                    // Port is stored as text and parsed here; a non-numeric value makes
                    // Int32.Parse throw FormatException.
                    mainMenuForm.GnssController.rover.NtripClientRun(new NtripClientParameters(cellSettings.IpAdress, Int32.Parse(cellSettings.Port), cellSettings.MountPoint, cellSettings.Mountpoint_UserName, cellSettings.Mountpoint_Password));
					// StartNtrip polls the client status on a thread-pool thread and calls
					// StopWait when it finishes or times out. The switch below reads the status
					// after StartWait returns.
					ThreadPool.QueueUserWorkItem(new WaitCallback(StartNtrip));
					StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_MountPoint);
					switch (mainMenuForm.GnssController.rover.NtripClientStatus)
					{
						case NtripClientStatus.Success:
							if (bWizard)
							{
                                // Only on success is the new setup created, the caster settings
                                // written, and the rover's data output port opened for NMEA.
                                mainMenuForm.ex.CreateNewNavigationSetup(sName, CorrectionSignalSource.CPOS, mainMenuForm);
                                mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);
								mainMenuForm.gpsInformation.SetupSerialPort(mainMenuForm.GnssController.rover.GnssDataOutputPort);
								mainMenuForm.GnssController.EnableNMEAOutput();
							}
							if (bFromDiggingWarning)
							{
								try
								{
									new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "") { Visible = true }.Activate();
									DisposeAndClose();
								}
								catch{}
							}
							else
							{
							    new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false) { Visible = true }.Activate();
							    DisposeAndClose();
							}
							break;
						case NtripClientStatus.USerNameOrPasswordNotValid:
							// Returns the step from 5 to 4, so after the error form this hidden
							// form is still on the caster password step.
							iSummaryEnterSelectedIndex--;
							new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
							Visible = false;
							break;
						default:
							iSummaryEnterSelectedIndex--;
							new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
							Visible = false;
							break;
					}
				}
				else
				{
					// After the APN password, step 3 opens ChooseMountPointForm instead of another
					// keyboard step.
					if (iSummaryEnterSelectedIndex == 3)
					{
						new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();
						DisposeAndClose();
					}
					else
					{
						 // Passes this form and the current direction. For example, going from
						 // step 3 to step 4 builds a new form at index 4 with bGoingForward true.
						 new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, _correctionSignalSource, cellSettings, bFromDiggingWarning,this,bGoingForward) {Visible = true}.Activate();
					}
					DisposeAndClose();
				}
			}
		}

		private void ConnectInternet(object stateInfo)
		{
			mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct,true, false);
			StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);

		}

		/// <summary>
		/// Checks cellular network registration first. If registered, it connects in the background
		/// and waits. The APN triple is saved to storage only when internet and RAS report
		/// connected; each failure shows an error form and hides this one.
		/// </summary>
		private void ToDoAfterApnOK()
		{
			if (UsefulBoolMethods.CellPhoneConnected(mainMenuForm.GnssController.rover.GetCellularNetworkRegistration()))
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(ConnectInternet));
				StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
				if (mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
				{
					mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);
					mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
					mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
				}
				else
				{
					new GeneralErrorForm(this, ErrorState.NoInternetConnection) { Visible = true }.Activate();
					Visible = false;
				}
			}
			else
			{
				new GeneralErrorForm(this, ErrorState.PhoneNotConnected) { Visible = true }.Activate();
				Visible = false;
			}
		}


		/// <summary>
		/// Polls once a second. It keeps waiting while access is not finished, for up to 60
		/// seconds. While the status is still None it also keeps waiting for up to 20 seconds, even
		/// if the finished check already holds. For example, if the status stays None and counts as
		/// finished, the loop ends after 20 iterations.
		/// </summary>
		public void StartNtrip(Object stateInfo)
		{
			int iCounter = 0; // time out after 60 seconds, then we either log on or not
			while (!UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus) && iCounter < 60 || mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.None && iCounter < 20)
			{
				iCounter++;
				System.Threading.Thread.Sleep(1000);
			}

			StopWait(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Success, mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_OK);
		}

		/// <summary>
		/// Fetches the caster's mount point list for cellSettings; its signature matches
		/// WaitCallback so it can be queued on the thread pool.
		/// </summary>
		public void SendMessagesNow(Object stateInfo)
		{
			GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
		    bGoingForward = false;
			if (bWizard)
			{
				// With internet connected, Back from any step up to 3 resets to 0 and so leaves
				// the wizard. For example, at step 4 Back builds step 3, and the constructor shows
				// it because 3 is not below 3. At step 3, Back returns to
				// NavigationSetupCposBaszenlaLorForm.
				if (mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS() && iSummaryEnterSelectedIndex <= 3)
					iSummaryEnterSelectedIndex = 0;
				if (iSummaryEnterSelectedIndex <= 0)
					new Hardware.NavigationSetup.NewNavigationSetup.NavigationSetupCposBaszenlaLorForm(mainMenuForm, sName, bFromDiggingWarning) { Visible = true }.Activate();
				else
				{
					iSummaryEnterSelectedIndex--;
					new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, _correctionSignalSource, cellSettings, bFromDiggingWarning,this,bGoingForward) { Visible = true }.Activate();
				}
			}
			else
				new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, _correctionSignalSource, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Null checks matter because the constructor can call this before
		/// AddControlsAndCreateObjects has created the buttons or keyboard.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (NextButton != null)
				NextButton.Dispose();

			if (keyboard != null)
				keyboard.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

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
	}

}
