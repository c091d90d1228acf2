/*
 * Collects one cellular or caster value per step through an on-screen keyboard. The step index
 * selects both the prefilled text and where the entry is stored: 0 APN, 1 APN user name, 2 APN
 * password, 3 caster user name, 4 caster password. In wizard mode each Next opens a new instance
 * of this form for the following step and hands step 3 to ChooseMountPointForm. After step 4 it
 * starts the NTRIP client, waits on a pool thread, then opens the next screen or an error form
 * depending on the client status. Step 2 also checks cell registration and connects to the
 * internet, saving the APN values on success. Outside the wizard, Next and Back return to the
 * cellular settings list. Only the CPOS source has handling: for any other source the keyboard
 * starts empty and Next returns without storing anything.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.GPS_Classes;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
internal class SetCellZalriViaGNSSSettingsForm : ZalriViaForm
	{
	#region Variables
	PictureBoxButton BackButton;
	PictureBoxButton NextButton;

	KeyBoard keyboard;
	string sName;
	/// <summary>
	/// True while stepping through the wizard, false when editing a single value opened from the
	/// settings list.
	/// </summary>
	bool bWizard;
	/// <summary>
	/// Step index 0..4 as listed in the overview; RestOfSetup raises it to 5 once the caster
	/// password has been entered.
	/// </summary>
	int iSummaryEnterSelectedIndex;

	CorrectionSignalSource cposOrBase;

	/// <summary>
	/// Holds the caster values from steps 3 and 4; it is passed on to each following form through
	/// the constructor.
	/// </summary>
	CellularSettingsStruct cellSettings;

	bool bFromDiggingWarning;
	ZalriViaForm formMightNeededToBeClosed;
	/// <summary>
	/// Direction of travel, which the constructor uses to decide where to skip when the APN steps
	/// are not needed.
	/// </summary>
	bool bGoingForward;

	private System.ComponentModel.IContainer components;

	#endregion

	internal SetCellZalriViaGNSSSettingsForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CorrectionSignalSource cposOrBaseIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming, ZalriViaForm formMightNeededToBeClosedIncoming, bool bGoingForwardIncoming)
		{
		InitializeComponent();
		bGoingForward = bGoingForwardIncoming;
		formMightNeededToBeClosed = formMightNeededToBeClosedIncoming;
		mainMenuForm = mainMenuFormIncoming;
		sName = sNameIncoming;
		bWizard = bWizardIncoming;
		iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
		cellSettings = cellSettingsIncoming;
		cposOrBase = cposOrBaseIncoming;
		bFromDiggingWarning = bFromDiggingWarningIncoming;
		// With internet already up, APN steps 0..2 are skipped: going forward jumps to
		// ChooseMountPointForm at step 3, and going back returns to
		// NavigationSetupCposBaszenlaLorForm.
		bool bNetAlreadyConnected = mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();

		if (bNetAlreadyConnected && iSummaryEnterSelectedIndex < 3 && bGoingForward)
			{
			iSummaryEnterSelectedIndex = 3;

			ChooseMountPointForm chooseMForm = new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning);
			chooseMForm.Visible = true;
			chooseMForm.Activate();
			// AddControlsAndCreateObjects has not run at this point, so the buttons and keyboard
			// are still null, and DisposeAndClose checks each of them.
			DisposeAndClose();
			return;
			}
		else if (bNetAlreadyConnected && iSummaryEnterSelectedIndex < 3 && bGoingForward == false)
			{
			NavigationSetupCposBaszenlaLorForm navigationSetupCposBaszenlaLorForm = new NavigationSetupCposBaszenlaLorForm(mainMenuForm, sName, bFromDiggingWarning);
			navigationSetupCposBaszenlaLorForm.Visible = true;
			navigationSetupCposBaszenlaLorForm.Activate();
			DisposeAndClose();
			return;
			}

		AddControlsAndCreateObjects();
		}

	#region AddControlsAndCreateObjects
	public override void AddControlsAndCreateObjects()
		{
		mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

		// In wizard mode the keyboard is prefilled with a prompt naming the field (step 1 shows
		// the APN text, a space, and the user name text); otherwise it is prefilled with the
		// stored value.
		string strToUse = "";
		switch (cposOrBase)
			{
			case CorrectionSignalSource.CPOS:
			switch (iSummaryEnterSelectedIndex)
				{
				case 0: if (bWizard) strToUse = mainMenuForm.allTextStrings.Cellular_APN;
					else strToUse = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn;break;
				case 1: if (bWizard) strToUse = mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Cellular_UserName;
					else strToUse = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName; break;
				case 2: if (bWizard) strToUse = mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Password;
					else strToUse = mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword; break;
				case 3: if (bWizard) strToUse = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName;
					else strToUse = cellSettings.Mountpoint_UserName; break;
				case 4: if (bWizard) strToUse = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_Password;
					else strToUse = cellSettings.Mountpoint_Password; break;
				}
			break;
			}

		
		keyboard = new KeyBoard(this, strToUse, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
		mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
		

		// Wizard steps get Next and Back; single-value editing gets Save and the regular Back.
		if (bWizard)
			{
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			}
		else
			{
			NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			}
		BackButton.Pressed += new EventHandler(BackButton_Pressed);
		NextButton.Pressed += new EventHandler(NextButton_Pressed);
		}
	#endregion

	#region Button_Pressed Events
	void NextButton_Pressed(object sender, EventArgs e)
		{
		bGoingForward = true;
		// The form is disabled before the network work so that further presses are ignored; it
		// stays disabled when the source is not CPOS.
		this.Enabled = false;
		switch (cposOrBase)
			{
			case CorrectionSignalSource.CPOS:
			switch (iSummaryEnterSelectedIndex)
				{
				case 0: mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = keyboard.Text;
				// Step 0 also sends the new APN to the rover right away, together with the stored
				// APN user name and password.
				mainMenuForm.GnssController.rover.SetCellularInternetParameters(new CellularInternetParameters(keyboard.Text, new System.Net.NetworkCredential(mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName, mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword)));
				break;
				case 1: mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = keyboard.Text; break;
				case 2: mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = keyboard.Text;
				// Step 2 completes the APN triple, so the cell registration and internet connect
				// are attempted here. On failure an error form is shown and this form stays, hidden,
				// on this step.
				ToDoAfterApnOK();  if (!this.Visible) return; break;
				// Steps 3 and 4 store into cellSettings, which the next form receives.
				case 3: cellSettings.Mountpoint_UserName = keyboard.Text; break;
				case 4: cellSettings.Mountpoint_Password  = keyboard.Text; break;
				}
			break;
			default:
			return;
			}
		RestOfSetup();
		}

	void RestOfSetup()
		{
		if (bWizard == false)
			{
			ZalriViaGNSSCellularSettingsForm zalriViaGNSSSettingsForm = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cposOrBase, bWizard, cellSettings, bFromDiggingWarning);
			zalriViaGNSSSettingsForm.Visible = true;
			zalriViaGNSSSettingsForm.Activate();
			DisposeAndClose();		
			}
		else
			{
			iSummaryEnterSelectedIndex++;
			// Any running NTRIP client is stopped on every wizard step, so a later run starts from
			// the stopped state.
			if (mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.Stopped)
				{
				mainMenuForm.GnssController.rover.NtripClientStop();
				}
			if (iSummaryEnterSelectedIndex == 5)
				{
				mainMenuForm.GnssController.rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(cellSettings.correctionSignal));
				// int.Parse throws if Port is not a whole number.
				mainMenuForm.GnssController.rover.NtripClientRun(new NtripClientParameters(cellSettings.IpAdress, int.Parse(cellSettings.Port), cellSettings.MountPoint, cellSettings.Mountpoint_UserName, cellSettings.Mountpoint_Password));

				// StartNtrip polls the client on a pool thread and ends the wait through StopWait;
				// the switch below reads the status that results.
				System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartNtrip));
				StartWait((mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_MountPoint));

				switch (mainMenuForm.GnssController.rover.NtripClientStatus)
					{
					// On logon the setup is saved under sName with its cellular settings, the
					// serial port and NMEA output are enabled, and the flow continues to the
					// digging warnings or the navigation setup.
					case NtripClientStatus.LoggedOn:
						{
						if (bWizard)
							{
							mainMenuForm.ex.CreateNewNavigationSetup(sName, CorrectionSignalSource.CPOS, mainMenuForm);
							mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);
							mainMenuForm.gpsInformation.SetupSerialPort(mainMenuForm.GnssController.rover.GnssDataOutputPort);
							mainMenuForm.GnssController.EnableNMEAOutput();
							}
						if (bFromDiggingWarning)
							{
							DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
							diggingWarningsForm.Visible = true;
							diggingWarningsForm.Activate();
							DisposeAndClose();
							}
						else
							{
							NavigationSetupForm navigationSetupForm = new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false);
							navigationSetupForm.Visible = true;
							navigationSetupForm.Activate();
							DisposeAndClose();
							}
						return;
						}
					case NtripClientStatus.AuthenticationError:
						{
						// The index goes back to 4, and this instance is hidden rather than closed
						// and passed to the error form, so it remains on the caster password step.
						iSummaryEnterSelectedIndex--;
						GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid);
						generalErrorForm.Visible = true;
						generalErrorForm.Activate();
						this.Visible = false;
						return;
						}
					default:
						iSummaryEnterSelectedIndex--;
						GeneralErrorForm generalErrorForm1 = new GeneralErrorForm(this, ErrorState.UnknownError);
						generalErrorForm1.Visible = true;
						generalErrorForm1.Activate();
						this.Visible = false;
					return;
					}
				}
			else if (iSummaryEnterSelectedIndex == 3)
				{
				// Step 3 is handled by the mount point chooser instead of this keyboard.
				ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning);
				chooseMountPointForm.Visible = true;
				chooseMountPointForm.Activate();
				DisposeAndClose();				
				}
			else
				{
				// Steps 1, 2 and 4 open a fresh instance of this form, passing the advanced index
				// and this form as formMightNeededToBeClosed.
				SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cposOrBase, cellSettings, bFromDiggingWarning, this, bGoingForward);
				setCellZalriViaGNSSSettingsForm.Visible = true;
				setCellZalriViaGNSSSettingsForm.Activate();
				}
			// This runs on every wizard path, including after the LoggedOn branch already closed
			// the form, so DisposeAndClose can run twice.
			DisposeAndClose();
			}
		}
	private void ConnectInternet(object stateInfo)
		{
		mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct, true, false);
		StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), (mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK));
		}

	/// <summary>
	/// A hidden form is the signal NextButton_Pressed checks to stop after a registration or
	/// connection failure.
	/// </summary>
	private void ToDoAfterApnOK()
		{
		bool bRegisteredCellNetwork = UsefulBoolMethods.CellPhoneConnected((mainMenuForm.GnssController.rover.GetCellularNetworkRegistration()));
		if (bRegisteredCellNetwork)
			{
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ConnectInternet));
			StartWait((mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet));
			bool bIntConnected = mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();
			
			// if connecting to internet, then APN settings settings are probably fine
			if (bIntConnected)
				{
				// The three values come from positionSystemStruct, where steps 0..2 stored them,
				// and they are written under the current positioning system.
				mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn); 
				mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
				mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword); 
				}
			else
				{
				GeneralErrorForm generalError = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
				generalError.Visible = true;
				generalError.Activate();
				this.Visible = false;
				}
			}
		else
			{
			GeneralErrorForm generalError1 = new GeneralErrorForm(this, ErrorState.PhoneNotConnected);
			generalError1.Visible = true;
			generalError1.Activate();
			this.Visible = false;
			}
		}
	internal void StartNtrip(object stateInfo)
		{
		int iWaitEnough = 0;
		// && binds tighter than ||, so the loop runs while (unfinished and under 60 s) or (still
		// Stopped and under 20 s). With one second per round it ends after at most 60 rounds, for
		// example when the client is still unfinished at 60 s.
		while (!UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus) && iWaitEnough < 60 || (mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Stopped && iWaitEnough < 20))
			{
			iWaitEnough++;
			System.Threading.Thread.Sleep(1000);
			}

		// The wait is reported as successful only when the client is LoggedOn (logged on to the caster). Any other status
		// after the timeout counts as a failure.
		StopWait((mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.LoggedOn), (mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_OK));
		
		}


	internal void SendMessagesNow(object stateInfo)
		{
		// Requests the caster's mount point list for cellSettings; its signature fits
		// ThreadPool.QueueUserWorkItem.
		GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
		}

	private void BackButton_Pressed(object sender, EventArgs e)
		{
		bGoingForward = false;
		if (bWizard)
			{
			// A connection makes APN steps 0..3 collapse to 0, so Back from step 3 goes straight
			// to the source choice. Back from step 4 opens step 3 as a keyboard form, because the
			// constructor only skips indexes below 3. Without a connection, step 2 goes back to
			// step 1.
			if (mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS() && iSummaryEnterSelectedIndex <= 3)
				{
				iSummaryEnterSelectedIndex = 0;
				}
			if (iSummaryEnterSelectedIndex <= 0)
				{
				NavigationSetupCposBaszenlaLorForm navigationSetupCposBaszenlaLorForm = new NavigationSetupCposBaszenlaLorForm(mainMenuForm, sName, bFromDiggingWarning);
				navigationSetupCposBaszenlaLorForm.Visible = true;
				navigationSetupCposBaszenlaLorForm.Activate();
				}
			else
				{
				iSummaryEnterSelectedIndex--;
				SetCellZalriViaGNSSSettingsForm zalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cposOrBase, cellSettings, bFromDiggingWarning, this, bGoingForward);
				zalriViaGNSSSettingsForm.Visible = true;
				zalriViaGNSSSettingsForm.Activate();
				}
			}
		else
			{
			ZalriViaGNSSCellularSettingsForm zalriViaGNSSSettingsForm1 = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, cposOrBase, bWizard, cellSettings, bFromDiggingWarning);
			zalriViaGNSSSettingsForm1.Visible = true;
			zalriViaGNSSSettingsForm1.Activate();
			}
		DisposeAndClose();
		}
	#endregion


	#region Dispose
	/// <summary>
	/// The handlers are detached before the controls are disposed, and the null checks cover a form
	/// that closed before its controls were built.
	/// </summary>
	public override void DisposeAndClose()
		{
		if (BackButton != null)
			{
			{ BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
			}
		if (NextButton != null)
			{
			{ NextButton.Pressed -= new EventHandler(this.NextButton_Pressed); }
			}
		if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
		if (BackButton != null) BackButton.Dispose();
		if (NextButton != null) NextButton.Dispose();
		if (keyboard != null) keyboard.Dispose();

		UseFulDisposeMethods.CloseAndDispose(this);
		}
	#endregion

	protected override void Dispose(bool disposing)
		{
		if (disposing && components != null)
			{
			components.Dispose();
			}
		base.Dispose(disposing);
		}


	#region Windows Form Designer generated code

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
