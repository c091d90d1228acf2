/*
 * Lists the radio link settings held in a BaszenlaLorSettingsStruct as label/value rows, and
 * routes the Edit button to the editor for the selected row. The constructor keeps the navigation
 * setup name, correction source, wizard flag and settings, then builds the buttons and a six-row
 * list. Row 2 and the other rows except row 5 open an editor and close this form. Row 5 opens a
 * progress form and queues a query for the radio list on a worker thread. Back waits until the GPS
 * operation is Regular again, and in wizard mode it creates and writes the navigation setup. It
 * then shows a progress form and queues storing of the settings in the background.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriViaIOMethods;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	internal class BaszenlaLorSettingsForm : TorlaLin.Forms.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;
		private PictureBoxButton BackButton;
		private PictureBoxButton DetailsButton;
		private TwoColumnListBox listBox;

		/// <summary>
		/// Passed to CreateNewNavigationSetup when the wizard saves.
		/// </summary>
		private CorrectionSignalSource cposOrBase;
		private string sNavigationSetupName;
		/// <summary>
		/// True when reached from the wizard. In that case Back becomes a Save button and also
		/// writes the setup.
		/// </summary>
		private bool bWizard;
		/// <summary>
		/// Settings shown in the list and handed to each form opened from here.
		/// </summary>
		private BaszenlaLorSettingsStruct baszenlaLorSettings;
		/// <summary>
		/// Not used by this form itself; only passed on to the forms it opens.
		/// </summary>
		private bool bFromDiggingWarningsForm;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = " BaszenlaLorSettingsForm";
			this.Text = " BaszenlaLorSettingsForm";
			this.ResumeLayout(false);

		}
		#endregion
        internal BaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource cposOrBaseIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			bWizard = bWizardIncoming;
			mainMenuForm = mainMenuFormIncoming;
			sNavigationSetupName = sSelectNameIncong;
			cposOrBase = cposOrBaseIncoming;
			baszenlaLorSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects()
		{			
			// Applies the standard window layout and draws the current machine mode as the form's
			// tracking title.
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// The wizard needs a Save button in place of Back. Both go to BackButton_Pressed.
			if (bWizard)
			{
				BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			}
			else
			{
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			}
			BackButton.Pressed +=new EventHandler(BackButton_Pressed);

			DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			DetailsButton.Pressed +=new EventHandler(DetailsButton_Pressed);
			
			// The list title joins the navigation settings text and the radio name text.
			listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Settings + " " + mainMenuForm.allTextStrings.GPS_BaszenlaLor, "", mainMenuForm);
			InitalizeOneGPSListBox();
			listBox.SelectedIndex = 0;
		}
        
		private void InitalizeOneGPSListBox()
		{
			// Rows are added in pairs: AddItem adds the label and AddItemSecondColum adds its
			// value. The resulting indexes are what DetailsButton_Pressed switches on: 0 protocol,
			// 1 spacing, 2 ID, 3 forwarding, 4 format, 5 channel.
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_Compability);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetProtocol(baszenlaLorSettings.radioProtocol, mainMenuForm));

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_FrequencySpacing);
			// Spacing values other than these two add no second-column text for this row.
			switch (baszenlaLorSettings.enumChannelSpacing)
			{
				case ChannelSpacing.TwentyFivekHz:
					listBox.AddItemSecondColum("25kHz");
					break;
				case ChannelSpacing.TwelwePointFivekHz:
					listBox.AddItemSecondColum("12.5kHz");
					break;
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " + mainMenuForm.allTextStrings.GPS_ID);
			listBox.AddItemSecondColum(baszenlaLorSettings.ID.ToString());

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection);
			// Shows the localised yes or no text for the forwarding flag.
			if (baszenlaLorSettings.bForwardMessage)
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
			}
			else
			{
				listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
			}

			listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(baszenlaLorSettings.correctionSignal, mainMenuForm));

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
            // Shows the channel number followed by its frequency in brackets.
            listBox.AddItemSecondColum(Convert.ToString(baszenlaLorSettings.iChannelNumber) + " (" + mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(baszenlaLorSettings.sChannelFrequency) + ")");

			listBox.SelectedIndex = 0;

		}

		private void DetailsButton_Pressed(object sender, EventArgs e)
		{
			switch (listBox.SelectedIndex)
            {
				// Row 2 opens the ID editor with Base as the correction source, then closes this
				// form.
				case 2:
					{
                        new SetBaszenlaLorIDForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, CorrectionSignalSource.Base, bFromDiggingWarningsForm) { Visible = true }.Activate();
						DisposeAndClose();
						break;
					}
				// Row 5 keeps this form open and passes it to the progress form. The radio list
				// query runs on a thread-pool thread while that form is shown.
				case 5:
					{
                        Form form = new ShowWhenSettingUpGPSForm(mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettings, this, new CellularSettingsStruct(), baszenlaLorSettings, sNavigationSetupName, listBox.SelectedIndex, bFromDiggingWarningsForm);
						form.Visible = true;
						form.Activate();
                        ThreadPool.QueueUserWorkItem(new WaitCallback(SendMessagesNow));			
						break;
					}
				default:
					{
                        // Other rows open the connection settings editor with the selected row
                        // index, then close this form.
                        new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, baszenlaLorSettings, bFromDiggingWarningsForm) { Visible = true }.Activate();
						DisposeAndClose();
						break;
					}
			}	
		}

        /// <summary>
        /// Thread-pool callback that requests the radio list through the shared gpsInformation.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            GPSScripts.GetBaszenlaLorList(mainMenuForm.gpsInformation);
        }
        /// <summary>
        /// Thread-pool callback that stores the settings through the shared gpsInformation.
        /// </summary>
        internal void SendStoreVeltebexSettingsNow(object stateInfo)
        {
            GPSScripts.StoreBaszenlaLorSettingsVeltebex(mainMenuForm.gpsInformation);
        }
		private void BackButton_Pressed(object sender, EventArgs e)
		{
            //Wait until the mesage has been send.
            while (mainMenuForm.gpsInformation.typeOfOperation != TorlaLin.GPS_Classes.GNSSInitializationParameters.TypeOfOperation.Regular)
            {
                // Checks again every 500 ms. The handler goes on only when typeOfOperation is back
                // to Regular.
                Thread.Sleep(500);
            }
			if (bWizard)
			{
                // The setup is created first so that WriteBaseSettings can store the settings
                // under its name.
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, cposOrBase, mainMenuForm);
				mainMenuForm.ex.WriteBaseSettings(sNavigationSetupName, baszenlaLorSettings);
			}
            // The progress form is told it comes from Back and is given this form, which is not
            // closed here.
            new ShowWhenSettingUpGPSForm(mainMenuForm, ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettingsBack, this, new CellularSettingsStruct(), baszenlaLorSettings, sNavigationSetupName, listBox.SelectedIndex, bFromDiggingWarningsForm) { Visible = true }.Activate();
            // The store runs on a worker thread after the progress form has been shown.
            ThreadPool.QueueUserWorkItem(new WaitCallback(SendStoreVeltebexSettingsNow));
		}

		// NEW DISPOSE AND CLOSE
		//
		public override void DisposeAndClose()
		{
			// Unhooks the handlers before disposing the controls, then closes the form through
			// CloseAndDispose.
			if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
			if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

			if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
			if (BackButton != null) { BackButton.Dispose(); }
			if (DetailsButton != null) { DetailsButton.Dispose(); }
			if (listBox != null) { listBox.Dispose(); }
			UseFulDisposeMethods.CloseAndDispose(this);
		}

	} // end of class
} // end of namespace
