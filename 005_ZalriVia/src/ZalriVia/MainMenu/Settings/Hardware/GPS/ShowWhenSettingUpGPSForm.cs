/*
 * A progress window shown while GPS and cellular setup runs. A 100 ms timer polls
 * mainMenuForm.gpsInformation, turns its cellStatus into a status line and redraws it, appending "
 * ." on ticks where the status has not changed. When the connection script succeeds, the receiver
 * answers, or a mount-point or radio-channel list is ready, the tick opens the page chosen by
 * windowComeFrom and closes this window. During a cellular connection with neither flag set, the
 * tick stops polling and shows an OK button instead. bFinishedDrawing keeps the drawing work from
 * overlapping, and prevoius holds the status seen on the last tick.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	internal class ShowWhenSettingUpGPSForm : ZalriViaForm
	{
		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		internal ShowWhenSettingUpGPSForm(MainMenuForm mainMenuFormIncoming, ShowWhenSettingUpGPSForm.WindowComeFrom windowComeFromIncoming,
			ZalriViaForm digFormIncoming, CellularSettingsStruct cellStructIncoming, BaszenlaLorSettingsStruct baseSettingsStructIncoming,
			string sNamecellIncoming, int iSummaryEnterIncoming, bool bFromDiggingWarningIncoming)
		{
			InitializeComponent();
			bFromDiggingWarning = bFromDiggingWarningIncoming;
			iSummaryEnter = iSummaryEnterIncoming;
			mainMenuForm = mainMenuFormIncoming;
			windowComeFrom = windowComeFromIncoming;
			cellStruct = cellStructIncoming;
			baseSettingsStruct = baseSettingsStructIncoming;
			digForm = digFormIncoming;
			sNameCell = sNamecellIncoming;
			// Called after every field is stored, since the timer it starts reads them on each
			// tick.
			AddControlsAndCreateObjects();
		}
		#endregion constructor

		public override void AddControlsAndCreateObjects()
		{
			//set standard properties
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			//OK button, shown only when the setup failed
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
			OKButton.Visible = false;

			sTextToWrite = "";
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			//timer used to update the status text
			timer = new System.Windows.Forms.Timer();
			// At 100 ms, an unchanged status gains one " ." about ten times a second.
			timer.Interval = 100;
			timer.Enabled = true;
			timer.Tick += new EventHandler(timer_Tick);
		}

		void OKButton_Pressed(object sender, System.EventArgs e)
		{
			// From BaseSettingsBack, OK opens the navigation setup page and closes digForm. From
			// any other origin, digForm is shown, activated and enabled again.
			if (windowComeFrom == WindowComeFrom.BaseSettingsBack)
			{
				new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false) { Visible = true }.Activate();
				digForm.DisposeAndClose();
			}
			else
			{
				// Errors while restoring digForm are swallowed, so this window still closes.
				try
				{
					digForm.Visible = true;
					digForm.Activate();
					digForm.Enabled = true;
				}
				catch
				{
				}
			}
			this.DisposeAndClose();
		}

		/// <summary>
		/// Sets a new status text when the status changed, otherwise adds a dot to the current text
		/// </summary>
		private void UpdateStatusText(CellularConnectionStatus status, string sNewText)
		{
			// A changed status repaints the background and replaces the text; an unchanged one
			// only appends " ". For example, three ticks on ConnectingIP after a change give the
			// IP text followed by " . .".
			if (prevoius != status)
			{
				mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
				sTextToWrite = sNewText;
			}
			else
			{
				sTextToWrite += " .";
			}
		}

		void timer_Tick(object sender, System.EventArgs e)
		{
			// Cleared while a tick draws, so a tick arriving during that work skips to the close
			// check.
			if (bFinishedDrawing)
			{
				bFinishedDrawing = false;
				switch (mainMenuForm.gpsInformation.cellStatus)
				{
					case CellularConnectionStatus.ConnectingToCellChip:
						UpdateStatusText(CellularConnectionStatus.ConnectingToCellChip,
							mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.GPS_Cellular_Network);
						break;
					case CellularConnectionStatus.ConnectingToRadio:
						UpdateStatusText(CellularConnectionStatus.ConnectingToRadio,
							mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.GPS_Radio);
						break;
					case CellularConnectionStatus.Disconnection:
						UpdateStatusText(CellularConnectionStatus.Disconnection, mainMenuForm.allTextStrings.Cellular_DisConnecting);
						break;
					case CellularConnectionStatus.FailedAPN:
						UpdateStatusText(CellularConnectionStatus.FailedAPN,
							mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + mainMenuForm.allTextStrings.Cellular_APN);
						break;
					case CellularConnectionStatus.FailedIP:
						UpdateStatusText(CellularConnectionStatus.FailedIP,
							mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + mainMenuForm.allTextStrings.Cellular_IP);
						break;
					case CellularConnectionStatus.FailedMountPoint:
						UpdateStatusText(CellularConnectionStatus.FailedMountPoint,
							mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + mainMenuForm.allTextStrings.Cellular_Caster);
						break;
					case CellularConnectionStatus.FailedNoContact:
						UpdateStatusText(CellularConnectionStatus.FailedNoContact,
							mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + mainMenuForm.allTextStrings.Sensor_NoContactSensor + " " + mainMenuForm.allTextStrings.GPS_GPS);
						break;
					case CellularConnectionStatus.ConnectingAPN:
						UpdateStatusText(CellularConnectionStatus.ConnectingAPN, mainMenuForm.allTextStrings.Cellular_APN);
						break;
					case CellularConnectionStatus.ConnectingIP:
						UpdateStatusText(CellularConnectionStatus.ConnectingIP, mainMenuForm.allTextStrings.Cellular_IP);
						break;
					case CellularConnectionStatus.SavingBaszenlaLor:
						UpdateStatusText(CellularConnectionStatus.SavingBaszenlaLor, mainMenuForm.allTextStrings.Navigation_Save);
						break;
					case CellularConnectionStatus.RoverSettings:
						UpdateStatusText(CellularConnectionStatus.RoverSettings,
							mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.allTextStrings.Navigation_Settings);
						break;
					case CellularConnectionStatus.ConnectingMountPoint:
						UpdateStatusText(CellularConnectionStatus.ConnectingMountPoint, mainMenuForm.allTextStrings.Cellular_Caster);
						break;
					case CellularConnectionStatus.ConnectingToGPSBoard:
						UpdateStatusText(CellularConnectionStatus.ConnectingToGPSBoard,
							mainMenuForm.allTextStrings.Cellular_SetupOK + "\n" + mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.GPS_GPS);
						break;
					// Statuses not listed, including the two list-OK states checked below, keep
					// the text and add a dot.
					default:
						sTextToWrite += " .";
						break;
				}

				//add the contact text once the receiver has answered
				if (mainMenuForm.gpsInformation.VeltebexTypeAnswerReceived &&
					!UsefulStringMethods.Contains(sTextToWrite, mainMenuForm.allTextStrings.GPS_ContactWithGPS))
				{
					// Added only once, because of the Contains check; the dots are stripped and
					// the background is repainted first.
					mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
					sTextToWrite = sTextToWrite.Replace(" .", string.Empty) + "\r\n" + mainMenuForm.allTextStrings.GPS_ContactWithGPS + " " + mainMenuForm.allTextStrings.Navigation_OK;
				}
				// Stored after the switch so the next tick compares against this tick's status.
				prevoius = mainMenuForm.gpsInformation.cellStatus;

				mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
				mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
				// Forces the picture box to repaint now with what was just drawn.
				PictureBox_ZalriViaForm.Refresh();

				// During a cellular connection, a successful script or an answer from the receiver
				// ends the window. On any tick where neither flag is set yet, the tick handler is
				// detached, which freezes the text, and OK is shown.
				if (mainMenuForm.gpsInformation.typeOfOperation == TorlaLin.GPS_Classes.GNSSInitializationParameters.TypeOfOperation.ConnectingCellular)
				{
					if (mainMenuForm.gpsInformation.bScriptSuccesful)
					{
						bDisposeAndClose = true;
					}
					else if (mainMenuForm.gpsInformation.VeltebexTypeAnswerReceived)
					{
						bDisposeAndClose = true;
					}
					else
					{
						if (timer != null)
						{
							timer.Tick -= new EventHandler(timer_Tick);
						}
						OKButton.Visible = true;
					}
				}
				if ((mainMenuForm.gpsInformation.cellStatus == CellularConnectionStatus.ListOfMountPointsOK) ||
					(mainMenuForm.gpsInformation.cellStatus == CellularConnectionStatus.ListOfRadioChannelsOK))
				{
					bDisposeAndClose = true;
				}
				bFinishedDrawing = true;
			}

			// Checked outside the drawing block, so it also runs on ticks that skip drawing.
			if (bDisposeAndClose)
			{
				// Detached first so no further tick runs while the next page opens.
				if (timer != null)
				{
					timer.Tick -= new EventHandler(timer_Tick);
				}
				// The Set- origins pass true and the plain origins pass false as the fourth
				// argument. Every origin except mainMenu disposes digForm; mainMenu only restores
				// the main menu.
				switch (windowComeFrom)
				{
					case WindowComeFrom.SetCellSettings:
						new MountpointListForm(mainMenuForm, sNameCell, iSummaryEnter, true, cellStruct, bFromDiggingWarning) { Visible = true }.Activate();
						digForm.DisposeAndClose();
						break;
					case WindowComeFrom.CellSettings:
						new MountpointListForm(mainMenuForm, sNameCell, iSummaryEnter, false, cellStruct, bFromDiggingWarning) { Visible = true }.Activate();
						digForm.DisposeAndClose();
						break;
					case WindowComeFrom.mainMenu:
						mainMenuForm.SetButtons();
						mainMenuForm.Visible = true;
						mainMenuForm.Enabled = true;
						mainMenuForm.Activate();
						break;
					case WindowComeFrom.SetBaseSettings:
						new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNameCell, iSummaryEnter, true, baseSettingsStruct, bFromDiggingWarning) { Visible = true }.Activate();
						digForm.DisposeAndClose();
						break;
					case WindowComeFrom.BaseSettings:
						new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNameCell, iSummaryEnter, false, baseSettingsStruct, bFromDiggingWarning) { Visible = true }.Activate();
						digForm.DisposeAndClose();
						break;
					case WindowComeFrom.BaseSettingsBack:
						new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false) { Visible = true }.Activate();
						digForm.DisposeAndClose();
						break;
				}
				this.DisposeAndClose();
			}
		}

		public override void DisposeAndClose()
		{
			if (timer != null)
			{
				timer.Tick -= new EventHandler(timer_Tick);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (OKButton != null)
			{
				OKButton.Pressed -= new EventHandler(OKButton_Pressed);
				// OK's handler is removed before the button is disposed.
				UseFulDisposeMethods.Dispose(OKButton);
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			this.Name = "FirstPointTrenchBottomForm";
			this.Text = "FirstPointTrenchBottomForm";
			this.ResumeLayout(false);

		}

		#endregion

		#endregion dispose

		#region variables
		System.ComponentModel.IContainer components;
		string sTextToWrite;
		System.Windows.Forms.Timer timer;
		PictureBoxButton OKButton;
		ShowWhenSettingUpGPSForm.WindowComeFrom windowComeFrom;
		ZalriViaForm digForm;
		CellularSettingsStruct cellStruct;
		BaszenlaLorSettingsStruct baseSettingsStruct;
		string sNameCell;
		int iSummaryEnter;
		bool bFromDiggingWarning;
		bool bDisposeAndClose;
		/// <summary>
		/// Starts as ConnectingMountPoint. If that is already the status on the first tick,
		/// UpdateStatusText sees no change and sTextToWrite becomes " ." instead of the caster
		/// text.
		/// </summary>
		CellularConnectionStatus prevoius = CellularConnectionStatus.ConnectingMountPoint;
		/// <summary>
		/// Starts true so the first tick draws.
		/// </summary>
		bool bFinishedDrawing = true;
		#endregion variables

		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum WindowComeFrom
		{
			/// <summary>
			/// Each member picks the page opened after success; only BaseSettingsBack also changes
			/// where OK leads.
			/// </summary>
			mainMenu,
			SetCellSettings,
			CellSettings,
			SetBaseSettings,
			BaseSettings,
			BaseSettingsBack
		}
	}
}
