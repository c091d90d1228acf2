/*
 * Lets the user choose a correction mountpoint from a list and passes the choice on to the
 * cellular settings step. The raw mountpoint list in gpsInformation is split into two parallel
 * arrays, codes and descriptions. The descriptions fill the list box, and the entry whose code
 * equals the stored position system's mountpoint is preselected. Next copies the selected code and
 * description into the cellSettings value that was handed in, writes it under sName and opens
 * CellularSettingsForm. Back opens CorrectionFormatForm in wizard mode, or CellularSettingsForm
 * otherwise. Both buttons forward sName, the summary index, the wizard flag, cellSettings and the
 * digging-warning flag unchanged.
 */
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.Structs;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using System;
using System.ComponentModel;

namespace TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms
{
	public class MountpointListForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private OneColumnListBox listBox;

		private string sName;

		private bool bWizard;

		private int iSummaryEnterSelectedIndex;

		/// <summary>
		/// NextButton_Pressed acts only while this is true.
		/// </summary>
		private bool bContinue = true;

		private bool bFromDiggingWarning;

		/// <summary>
		/// Cellular settings received from the previous form. Next fills in its mountpoint fields,
		/// and both buttons forward it to the next form.
		/// </summary>
		private CellularSettingsStruct cellSettings;

		/// <summary>
		/// Mountpoint codes. Index b here belongs to the same entry as index b in
		/// sMountPointDescriptions and as list row b.
		/// </summary>
		private string[] sMountPoints;

		private string[] sMountPointDescriptions;

		private IContainer components;
        
        public MountpointListForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sName = sNameIncoming;
			bWizard = bWizardIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			cellSettings = cellSettingsIncoming;
			bFromDiggingWarning = bFromDiggingWarningIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_MountPoint, "", mainMenuForm);
			// -2 means no match; any negative value makes the code below fall back to row 0.
			int forecastedSelectedIndex = -2;
			// Fills both arrays from the stored list. The loop below indexes sMountPoints by the
			// description index, so the two arrays must be the same length.
			UsefulStringMethods.GetMountpoints(mainMenuForm.gpsInformation.sMountpointList, out sMountPoints, out sMountPointDescriptions);
			for (int b = 0; b < sMountPointDescriptions.Length; b++)
			{
				listBox.AddItem(sMountPointDescriptions[b]);
				// Compares with the mountpoint of the position system held in gpsInformation, not
				// with the cellSettings field. If codes repeat, the last match wins.
				if (sMountPoints[b] == mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.MountPoint)
				{
					forecastedSelectedIndex = b;
				}
			}
			// Example: codes {"A","B"} with stored "B" select row 1. With stored "C", nothing
			// matches and row 0 is selected.
			if (listBox.NumberOfItems > 0)
			{
				if (forecastedSelectedIndex < 0)
				{
					listBox.SelectedIndex = 0;
				}
				else
				{
					listBox.ChosenItem = forecastedSelectedIndex;
					listBox.SelectedIndex = forecastedSelectedIndex;
				}
			}
			else
			{
				// With no items, no selection is set and the empty list is only drawn.
				listBox.DrawListBox();
			}
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// Wizard mode uses wizard Next/Back buttons; otherwise a Save button replaces Next.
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
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			if (bContinue)
			{
				// Returns without any effect when nothing valid is selected, for example when the
				// list is empty.
				if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= sMountPoints.Length)
				{
					return;
				}
				// Disables the form before writing and switching forms, so no further presses are
				// handled during the change.
				Enabled = false;
				cellSettings.MountPoint = sMountPoints[listBox.SelectedIndex];
				cellSettings.MountPointDesription = sMountPointDescriptions[listBox.SelectedIndex];
				mainMenuForm.ex.WriteCelluarSettings(sName, cellSettings);
				new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();
                DisposeAndClose(); 
            }
		}

		/// <summary>
		/// Requests the mountpoint list for cellSettings through GPSScripts. The object parameter
		/// matches the thread-pool callback signature and is not read.
		/// </summary>
		public void SendMessagesNow(object stateInfo)
		{
            GPSScripts.GetMountPointListNtripVeltebex(mainMenuForm.gpsInformation, cellSettings, mainMenuForm);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (bWizard)
			{
                new CorrectionFormatForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, CorrectionSignalSource.CPOS, bFromDiggingWarning) { Visible = true }.Activate();
            }
			else
			{
				new CellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarning) { Visible = true }.Activate();
            }
            DisposeAndClose();			
		}

		/// <summary>
		/// Unsubscribes the handlers first, then disposes the picture box, buttons and list box,
		/// then closes the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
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
			if (listBox != null)
			{
				listBox.Dispose();
			}
            UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true.
		/// </summary>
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
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			Name = "ChooseTypeOfZalriViaWorkForm";
			Text = "ChooseTypeOfZalriViaWorkForm";
			ResumeLayout(false);
		}
    }
}
