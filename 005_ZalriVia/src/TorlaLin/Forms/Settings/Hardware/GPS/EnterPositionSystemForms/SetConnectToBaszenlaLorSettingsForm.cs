/*
 * One form class handles every step of the base station radio setup. The step number chooses which
 * list is built, how its row is preselected, and which field of baszenlaLorSettings the chosen row
 * is written to. In wizard mode, Next and Back change the step number and open the matching form.
 * In edit mode, Next saves at once and returns to BaszenlaLorSettingsForm. On the channel step,
 * sAvailableChannels holds the frequency strings behind the rows, and Next reads that array by row
 * index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.GPS_Classes;
using TorlaLin.Structs;
namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
	/// <summary>
	/// Wizard and editor for the radio base station link. iSummaryEnterSelectedIndex picks the
	/// step: 0 protocol, 1 channel spacing, 3 correction forwarding, 4 correction format, 5 radio
	/// channel. Step 2 is handled by SetBaszenlaLorIDForm. In wizard mode each step opens a new
	/// instance, carries baszenlaLorSettings forward and closes the old one.
	/// </summary>
	public class SetConnectToBaszenlaLorSettingsForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		/// <summary>
		/// Created on every step but shown only on the channel step when gpsInformation reports a
		/// new modem.
		/// </summary>
		private PictureBoxButton NewButton;
		private OneColumnListBox listBox;
		/// <summary>
		/// Name of the navigation setup; it is used as the key for WriteBaseSettings and
		/// CreateNewNavigationSetup.
		/// </summary>
		private string sName;
		private bool bWizard;
		private int iSummaryEnterSelectedIndex;
		private BaszenlaLorSettingsStruct baszenlaLorSettings;
		/// <summary>
		/// Frequency strings parallel to the channel rows; it is filled only on step 5.
		/// </summary>
		private string[] sAvailableChannels;
		/// <summary>
		/// Not read here; it is passed unchanged to every form opened next.
		/// </summary>
		private bool bFromDiggingWarningsForm;
		private IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			base.ResumeLayout(false);
		}
		/// <summary>
		/// All fields are assigned before AddControlsAndCreateObjects because the list contents and
		/// the button types depend on the step and the wizard flag.
		/// </summary>
		public SetConnectToBaszenlaLorSettingsForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sName = sNameIncoming;
			this.bWizard = bWizardIncoming;
			this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			this.baszenlaLorSettings = baszenlaLorSettingsIncoming;
			this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
			this.AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
			this.NewButton.Visible = false;
			this.NewButton.Pressed += new EventHandler(this.NewButton_Pressed);
			// Holds the channel numbers shown as rows; its length is the number of rows on step 5.
			int[] source;
			switch (this.iSummaryEnterSelectedIndex)
			{
			case 0:
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + this.mainMenuForm.allTextStrings.GPS_Compability, "", this.mainMenuForm);
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Satel3AS, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Simplex, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Trimtalk, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.PDLGmsk, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.PDL4FSK, this.mainMenuForm));
				// The wizard starts on the first protocol. Edit mode preselects the protocol
				// stored in gpsInformation, not the one in the passed settings, and an unlisted
				// protocol leaves nothing selected.
				if (this.bWizard)
				{
					this.listBox.SelectedIndex = 0;
				}
				else
				{
					switch (this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
					{
					case RadioProtocol.Satel3AS:
						this.listBox.SelectedIndex = 0;
						this.listBox.ChosenItem = 0;
						break;
					case RadioProtocol.Simplex:
						this.listBox.SelectedIndex = 1;
						this.listBox.ChosenItem = 1;
						break;
					case RadioProtocol.Trimtalk:
						this.listBox.SelectedIndex = 2;
						this.listBox.ChosenItem = 2;
						break;
					case RadioProtocol.PDLGmsk:
						this.listBox.SelectedIndex = 3;
						this.listBox.ChosenItem = 3;
						break;
					case RadioProtocol.PDL4FSK:
						this.listBox.SelectedIndex = 4;
						this.listBox.ChosenItem = 4;
						break;
					}
				}
				break;
			case 1:
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Frequency + " " + this.mainMenuForm.allTextStrings.GPS_FrequencySpacing, "", this.mainMenuForm);
				// Row order must match NextButton_Pressed: row 0 is 25 kHz and row 1 is 12.5 kHz.
				this.listBox.AddItem("25kHz");
				this.listBox.AddItem("12.5kHz");
				if (this.bWizard)
				{
					this.listBox.SelectedIndex = 0;
				}
				else
				{
					switch (this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
					{
					case ChannelSpacing.TwentyFivekHz:
						this.listBox.SelectedIndex = 0;
						this.listBox.ChosenItem = 0;
						break;
					case ChannelSpacing.TwelwePointFivekHz:
						this.listBox.SelectedIndex = 1;
						this.listBox.ChosenItem = 1;
						break;
					default:
						this.listBox.SelectedIndex = 0;
						this.listBox.ChosenItem = 0;
						break;
					}
				}
				break;
			case 3:
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection, "", this.mainMenuForm);
				this.listBox.AddItem(this.mainMenuForm.allTextStrings.Navigation_Yes);
				this.listBox.AddItem(this.mainMenuForm.allTextStrings.Navigation_No);
				if (this.bWizard)
				{
					// The wizard defaults to "No", which is row 1.
					this.listBox.SelectedIndex = 1;
				}
				else
				{
					if (this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage)
					{
						this.listBox.SelectedIndex = 0;
						this.listBox.ChosenItem = 0;
					}
					else
					{
						this.listBox.SelectedIndex = 1;
						this.listBox.ChosenItem = 1;
					}
				}
				break;
			case 4:
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_CorrectionFormat, "", this.mainMenuForm);
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V3, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V2_3, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMRpluss, this.mainMenuForm));
				this.listBox.AddItem(this.mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMR, this.mainMenuForm));
				if (this.bWizard)
				{
					this.listBox.SelectedIndex = 0;
				}
				else
				{
					// Unlike the other steps, this step preselects from the passed-in settings. An
					// unknown format selects row 0 without marking it chosen.
					switch (this.baszenlaLorSettings.correctionSignal)
					{
					case CorrectionSignal.RTCM_V3:
						this.listBox.ChosenItem = 0;
						this.listBox.SelectedIndex = 0;
						break;
					case CorrectionSignal.RTCM_V2_3:
						this.listBox.ChosenItem = 1;
						this.listBox.SelectedIndex = 1;
						break;
					case CorrectionSignal.CMRpluss:
						this.listBox.ChosenItem = 2;
						this.listBox.SelectedIndex = 2;
						break;
					case CorrectionSignal.CMR:
						this.listBox.ChosenItem = 3;
						this.listBox.SelectedIndex = 3;
						break;
					default:
						this.listBox.SelectedIndex = 0;
						break;
					}
				}
				break;
			case 5:
				this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Radio_Channel, "", this.mainMenuForm);
				source = new int[0];
				// With a new modem, channels come from ex.ReadRadioChannels and are numbered from
				// 1. For example, three stored frequencies give the rows "1 (…)", "2 (…)" and "3
				// (…)".
				if (this.mainMenuForm.gpsInformation.newModem)
				{
					this.NewButton.Visible = true;
					long[] array = this.mainMenuForm.ex.ReadRadioChannels();
					source = new int[array.Length];
					this.sAvailableChannels = new string[array.Length];
					for (int i = 0; i < source.Length; i++)
					{
						this.sAvailableChannels[i] = array[i].ToString();
						source[i] = i + 1;
					}
				}
				else
				{
					// Otherwise, both the frequency strings and the channel numbers are read from
					// the mountpoint list through the out parameters.
					ZalriVia.UsefulStringMethods.GetRadioChannelsAndFrequency(this.mainMenuForm.gpsInformation.sMountpointList, out this.sAvailableChannels, out source);
				}
				for (int j = 0; j < source.Count<int>(); j++)
				{
					// Each row label is the channel number followed by the frequency that
					// GetVeltebexFrequency formats from the string at the same index.
					this.listBox.AddItem(source[j].ToString() + " (" + this.mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(this.sAvailableChannels[j]) + ")");
				}
				// With no channels, the list is drawn empty and nothing is selected; Next then
				// leaves the channel settings unchanged because of its bounds check.
				if (source.Count<int>() == 0)
				{
					this.listBox.DrawListBox();
				}
				else
				{
					if (this.bWizard)
					{
						this.listBox.SelectedIndex = 0;
					}
					else
					{
						// iChannelNumber is stored as a 0-based row index, so it is used directly
						// here even though the row labels start at 1.
						this.listBox.SelectedIndex = this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;
						this.listBox.ChosenItem = this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;
					}
				}
				break;
			}
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			// The wizard gets Next/Back buttons, while edit mode gets Save and a regular Back
			// button.
			if (this.bWizard)
			{
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			}
			else
			{
				this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			}
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
		}
		private void NewButton_Pressed(object sender, EventArgs e)
		{
			// Hands the current step, settings and flags to NewFrequencyForm, then closes this
			// form.
			new NewFrequencyForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.Base, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm, true)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Disabling the form ignores further input while the next form opens. On the wizard's
			// step-5 branch, this form stays open but disabled behind the waiting form.
			this.Enabled = false;
			// Cases appear out of step order, but each one maps the selected row to exactly one
			// settings field; step 2 has no case because SetBaszenlaLorIDForm handles it.
			switch (this.iSummaryEnterSelectedIndex)
			{
			case 0:
				switch (this.listBox.SelectedIndex)
				{
				case 0:
					this.baszenlaLorSettings.radioProtocol = RadioProtocol.Satel3AS;
					break;
				case 1:
					this.baszenlaLorSettings.radioProtocol = RadioProtocol.Simplex;
					break;
				case 2:
					this.baszenlaLorSettings.radioProtocol = RadioProtocol.Trimtalk;
					break;
				case 3:
					this.baszenlaLorSettings.radioProtocol = RadioProtocol.PDLGmsk;
					break;
				case 4:
					this.baszenlaLorSettings.radioProtocol = RadioProtocol.PDL4FSK;
					break;
				}
				break;
			case 3:
				switch (this.listBox.SelectedIndex)
				{
				case 0:
					this.baszenlaLorSettings.bForwardMessage = true;
					break;
				case 1:
					this.baszenlaLorSettings.bForwardMessage = false;
					break;
				}
				break;
			case 1:
				switch (this.listBox.SelectedIndex)
				{
				case 0:
					this.baszenlaLorSettings.enumChannelSpacing = ChannelSpacing.TwentyFivekHz;
					break;
				case 1:
					this.baszenlaLorSettings.enumChannelSpacing = ChannelSpacing.TwelwePointFivekHz;
					break;
				}
				break;
			case 4:
				switch (this.listBox.SelectedIndex)
				{
				case 0:
					this.baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V3;
					break;
				case 1:
					this.baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V2_3;
					break;
				case 2:
					this.baszenlaLorSettings.correctionSignal = CorrectionSignal.CMRpluss;
					break;
				// Any row other than 0 to 2 maps to CMR, so it matches row 3 of the list.
				default:
					this.baszenlaLorSettings.correctionSignal = CorrectionSignal.CMR;
					break;
				}
				break;
			case 5:
				// Guards against an empty channel list or a missing selection, in which case the
				// previous channel values are kept.
				if (this.sAvailableChannels != null && this.listBox.SelectedIndex >= 0 && this.listBox.SelectedIndex < this.sAvailableChannels.Length)
				{
					this.baszenlaLorSettings.sChannelFrequency = this.sAvailableChannels[this.listBox.SelectedIndex];
					// The row index is stored, not the label number. For example, picking the
					// third row "3 (…)" stores iChannelNumber 2 and sAvailableChannels[2].
					this.baszenlaLorSettings.iChannelNumber = this.listBox.SelectedIndex;
				}
				break;
			}
			if (this.bWizard)
			{
				// Moving past step 5 ends the wizard. Step 2 goes to SetBaszenlaLorIDForm and step
				// 5 goes to a waiting form.
				this.iSummaryEnterSelectedIndex++;
				if (this.iSummaryEnterSelectedIndex <= 5)
				{
					if (this.iSummaryEnterSelectedIndex == 5)
					{
						// This form is passed to ShowWhenSettingUpGPSForm and is not closed here,
						// unlike the other branches.
						new ShowWhenSettingUpGPSForm(this.mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.SetBaseSettings, this, default(ZalriVia.Structs.CellularSettingsStruct), this.baszenlaLorSettings, this.sName, this.iSummaryEnterSelectedIndex, this.bFromDiggingWarningsForm)
						{
							Visible = true
						}.Activate();
						// The base station list request runs on a thread pool thread, so the UI
						// thread is not held while it executes.
						ThreadPool.QueueUserWorkItem(new WaitCallback(this.SendMessagesNow));
					}
					else if (this.iSummaryEnterSelectedIndex == 2)
					{
						new SetBaszenlaLorIDForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, this.baszenlaLorSettings, CorrectionSignalSource.Base, this.bFromDiggingWarningsForm)
						{
							Visible = true
						}.Activate();
						this.DisposeAndClose();
					}
					else
					{
						new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm)
						{
							Visible = true
						}.Activate();
						this.DisposeAndClose();
					}
				}
				else
				{
					// The navigation setup is created under sName first, and the base settings are
					// then written under the same name.
					this.mainMenuForm.ex.CreateNewNavigationSetup(this.sName, CorrectionSignalSource.Base, this.mainMenuForm);
					this.mainMenuForm.ex.WriteBaseSettings(this.sName, this.baszenlaLorSettings);
					new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarningsForm, true, false)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
				}
			}
			else
			{
				// Saves to storage and also updates the in-memory copy, which steps 0, 1, 3 and 5
				// read to preselect in edit mode.
				this.mainMenuForm.ex.WriteBaseSettings(this.sName, this.baszenlaLorSettings);
				this.mainMenuForm.gpsInformation.positionSystemStruct.baseSettings = this.baszenlaLorSettings;
				new BaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.Base, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
			}
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (this.bWizard)
			{
				// Stepping back from step 0 leaves the wizard and returns to NavigationSetupForm.
				this.iSummaryEnterSelectedIndex--;
				if (this.iSummaryEnterSelectedIndex < 0)
				{
					new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarningsForm, false, false)
					{
						Visible = true
					}.Activate();
				}
				else
				{
					new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm)
					{
						Visible = true
					}.Activate();
				}
				this.DisposeAndClose();
			}
			else
			{
				// Edit mode returns without saving; baszenlaLorSettings is changed only by
				// NextButton_Pressed.
				new BaszenlaLorSettingsForm(this.mainMenuForm, this.sName, this.iSummaryEnterSelectedIndex, CorrectionSignalSource.Base, this.bWizard, this.baszenlaLorSettings, this.bFromDiggingWarningsForm)
				{
					Visible = true
				}.Activate();
			}
			this.DisposeAndClose();
		}
		/// <summary>
		/// Queued from the wizard's step-5 branch, so it runs on a thread pool thread; it passes
		/// gpsInformation to GPSScripts.GetBaszenlaLorList.
		/// </summary>
		public void SendMessagesNow(object stateInfo)
		{
			GPSScripts.GetBaszenlaLorList(this.mainMenuForm.gpsInformation);
		}
		/// <summary>
		/// Detaches the Back and Next handlers before disposing those buttons, then disposes the
		/// picture box and list, and closes the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
