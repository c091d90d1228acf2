/*
 * Shows a progress screen while the GPS and cellular link are being set up, polling shared status
 * from mainMenuForm.gpsInformation on a 100 ms timer. On each tick, a change in a listed
 * cellStatus clears the background and sets a new message, while an unchanged or unlisted status
 * appends " ." to show progress. When the GPS answers, a contact line is added to the message.
 * When setup finishes or a mount point or radio channel list arrives, the tick opens the form that
 * matches the WindowComeFrom value and closes the calling form and itself, or returns to the main
 * menu. If an NTRIP client setup ends without success or a GPS answer, polling stops and an OK
 * button appears so the user can go back by hand.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.Structs;
using TorlaLin.Text;
using System;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
	public class ShowWhenSettingUpGPSForm : TorlaLin.Forms.ZalriViaForm
	{
		/// <summary>
		/// Identifies the caller and selects the form opened when setup ends. The Set values open
		/// their settings form with true and the plain values with false, BaseSettingsBack opens
		/// navigation setup, and mainMenu returns to the main menu.
		/// </summary>
		[System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum WindowComeFrom
		{
			mainMenu,
			SetCellSettings,
			CellSettings,
			SetBaseSettings,
			BaseSettings,
			BaseSettingsBack
		}

		/// <summary>
		/// Status seen on the previous tick, which starts as ConnectingMountPoint. A first tick in
		/// that status therefore takes the "unchanged" branch and only appends a dot to the empty
		/// text, giving " .".
		/// </summary>
		private CellularConnectionStatus prevoius = CellularConnectionStatus.ConnectingMountPoint;

		private ShowWhenSettingUpGPSForm.WindowComeFrom windowComeFrom;

		/// <summary>
		/// The form that opened this one. It is shown again on OK, or closed when the next form is
		/// opened, except on the mainMenu path.
		/// </summary>
		private ZalriViaForm digForm;

		private ZalriVia.Structs.CellularSettingsStruct cellStruct;

		private BaszenlaLorSettingsStruct baseSettingsStruct;

		/// <summary>
		/// Message drawn on each tick. It grows by " ." per tick while the status stays the same.
		/// </summary>
		private string sTextToWrite;

		private System.Windows.Forms.Timer timer;

		private string sNameCell;

		private int iSummaryEnter;

		private TorlaLin.Controls.PictureBoxButton OKButton;

		/// <summary>
		/// Passed through unchanged to whichever form is opened next.
		/// </summary>
		private bool bFromDiggingWarning;

		/// <summary>
		/// Set during a tick once setup is over, and acted on at the end of that same tick.
		/// </summary>
		private bool bDisposeAndClose;

		/// <summary>
		/// Set false while a tick is drawing and true when it finishes. A tick that finds it false
		/// skips the drawing part but still checks bDisposeAndClose.
		/// </summary>
		private bool bFinishedDrawing = true;

		private System.ComponentModel.IContainer components = null;

		public ShowWhenSettingUpGPSForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ShowWhenSettingUpGPSForm.WindowComeFrom windowComeFromIncoming, ZalriViaForm digFormIncoming, ZalriVia.Structs.CellularSettingsStruct cellStructIncoming, BaszenlaLorSettingsStruct baseSettingsStructIncoming, string sNamecellIncoming, int iSummaryEnterIncoming, bool bFromDiggingWarningIncoming)
		{
			this.InitializeComponent();
			this.bFromDiggingWarning = bFromDiggingWarningIncoming;
			this.iSummaryEnter = iSummaryEnterIncoming;
			this.mainMenuForm = mainMenuFormIncoming;
			this.windowComeFrom = windowComeFromIncoming;
			this.cellStruct = cellStructIncoming;
			this.baseSettingsStruct = baseSettingsStructIncoming;
			this.digForm = digFormIncoming;
			this.sNameCell = sNamecellIncoming;
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The OK button starts hidden and becomes visible only after an NTRIP setup ends without
		/// success. The timer is enabled here, so polling starts as soon as the form is built.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
			this.OKButton.Pressed += new System.EventHandler(this.OKButton_Pressed);
			this.OKButton.Visible = false;
			this.sTextToWrite = "";
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.timer = new System.Windows.Forms.Timer();
			this.timer.Interval = 100;
			this.timer.Enabled = true;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
		}

		private void OKButton_Pressed(object sender, System.EventArgs e)
		{
			// For BaseSettingsBack, OK opens navigation setup and closes the caller. For every
			// other origin, the caller is shown and enabled again, and any exception from that is
			// ignored.
			if (this.windowComeFrom == ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettingsBack)
			{
				new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarning, false, false)
				{
					Visible = true
				}.Activate();
				this.digForm.DisposeAndClose();
			}
			else
			{
				try
				{
					this.digForm.Visible = true;
					this.digForm.Activate();
					this.digForm.Enabled = true;
				}
				catch
				{
				}
			}
			this.DisposeAndClose();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			if (this.bFinishedDrawing)
			{
				this.bFinishedDrawing = false;
				// Every listed status follows one pattern: on a change, redraw the background and
				// replace the text, and otherwise append " .". For example, three ticks in
				// ConnectingIP give the IP text, then the IP text plus " .", then the IP text plus
				// " . .".
				switch (this.mainMenuForm.gpsInformation.cellStatus)
				{
				case CellularConnectionStatus.ConnectingToCellChip:
					if (this.prevoius != CellularConnectionStatus.ConnectingToCellChip)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.GPS_Cellular_Network;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.ConnectingToRadio:
					if (this.prevoius != CellularConnectionStatus.ConnectingToRadio)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.GPS_Radio;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.Disconnection:
					if (this.prevoius != CellularConnectionStatus.Disconnection)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_DisConnecting;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.FailedAPN:
					if (this.prevoius != CellularConnectionStatus.FailedAPN)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + AllTextStrings_NotNeedingTranslation.Cellular_APN;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.FailedIP:
					if (this.prevoius != CellularConnectionStatus.FailedIP)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + this.mainMenuForm.allTextStrings.Cellular_IP;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.FailedMountPoint:
					if (this.prevoius != CellularConnectionStatus.FailedMountPoint)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " + this.mainMenuForm.allTextStrings.Cellular_Caster;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.FailedNoContact:
					if (this.prevoius != CellularConnectionStatus.FailedNoContact)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = string.Concat(new string[]
						{
							this.mainMenuForm.allTextStrings.Cellular_ThisFailed,
							": ",
							this.mainMenuForm.allTextStrings.Sensor_NoContactSensor,
							" ",
							this.mainMenuForm.allTextStrings.GPS_GPS
						});
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.ConnectingAPN:
					if (this.prevoius != CellularConnectionStatus.ConnectingAPN)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = AllTextStrings_NotNeedingTranslation.Cellular_APN;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.ConnectingIP:
					if (this.prevoius != CellularConnectionStatus.ConnectingIP)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_IP;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.SavingBaszenlaLor:
					if (this.prevoius != CellularConnectionStatus.SavingBaszenlaLor)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Navigation_Save;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.RoverSettings:
					if (this.prevoius != CellularConnectionStatus.RoverSettings)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.GPS_GPS + " " + this.mainMenuForm.allTextStrings.Navigation_Settings;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.ConnectingMountPoint:
					if (this.prevoius != CellularConnectionStatus.ConnectingMountPoint)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_Caster;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				case CellularConnectionStatus.ConnectingToGPSBoard:
					if (this.prevoius != CellularConnectionStatus.ConnectingToGPSBoard)
					{
						this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
						this.sTextToWrite = this.mainMenuForm.allTextStrings.Cellular_SetupOK + "\n" + this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.GPS_GPS;
					}
					else
					{
						this.sTextToWrite += " .";
					}
					break;
				// Unlisted statuses, including the list-OK statuses checked further down, only
				// append a dot.
				default:
					this.sTextToWrite += " .";
					break;
				}
				// Once the GPS has answered, the dots are stripped and a contact line is added.
				// The Contains check stops it being added again on later ticks, but a status
				// change replaces the text, so the line is re-added on that same tick.
				if (this.mainMenuForm.gpsInformation.VeltebexTypeAnswerReceived && !ZalriVia.UsefulStringMethods.Contains(this.sTextToWrite, this.mainMenuForm.allTextStrings.GPS_ContactWithGPS))
				{
					this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
					this.sTextToWrite = this.sTextToWrite.Replace(" .", string.Empty) + "\r\n" + this.mainMenuForm.allTextStrings.GPS_ContactWithGPS + " " + this.mainMenuForm.allTextStrings.Navigation_OK;
				}
				// Stored after the switch so that the next tick compares against this tick's
				// status.
				this.prevoius = this.mainMenuForm.gpsInformation.cellStatus;
				this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
				this.mainMenuForm.gmc.drawStringMet.ErrorWindowText(this.sTextToWrite, this.Graphics_ZalriViaForm, this.mainMenuForm);
				this.PictureBox_ZalriViaForm.Refresh();
				// For an NTRIP client, a successful script or a GPS answer ends the screen.
				// Otherwise the tick handler is detached, so no further ticks run this code, and
				// the OK button is shown.
				if (this.mainMenuForm.gpsInformation.typeOfOperation == TypeOfCommunication.NTRIPClient)
				{
					if (this.mainMenuForm.gpsInformation.bScriptSuccesful)
					{
						this.bDisposeAndClose = true;
					}
					else if (this.mainMenuForm.gpsInformation.VeltebexTypeAnswerReceived)
					{
						this.bDisposeAndClose = true;
					}
					else
					{
						if (this.timer != null)
						{
							this.timer.Tick -= new System.EventHandler(this.timer_Tick);
						}
						this.OKButton.Visible = true;
					}
				}
				// A received list of mount points or radio channels also ends the screen, whatever
				// the communication type.
				if (this.mainMenuForm.gpsInformation.cellStatus == CellularConnectionStatus.ListOfMountPointsOK || this.mainMenuForm.gpsInformation.cellStatus == CellularConnectionStatus.ListOfRadioChannelsOK)
				{
					this.bDisposeAndClose = true;
				}
				this.bFinishedDrawing = true;
			}
			// Checked on every tick, even when drawing was skipped because of the bFinishedDrawing
			// guard.
			if (this.bDisposeAndClose)
			{
				// Detaching the tick handler first stops a later tick from opening the next form a
				// second time.
				if (this.timer != null)
				{
					this.timer.Tick -= new System.EventHandler(this.timer_Tick);
				}
				switch (this.windowComeFrom)
				{
				case ShowWhenSettingUpGPSForm.WindowComeFrom.SetCellSettings:
					new MountpointListForm(this.mainMenuForm, this.sNameCell, this.iSummaryEnter, true, this.cellStruct, this.bFromDiggingWarning)
					{
						Visible = true
					}.Activate();
					this.digForm.DisposeAndClose();
					break;
				case ShowWhenSettingUpGPSForm.WindowComeFrom.CellSettings:
					new MountpointListForm(this.mainMenuForm, this.sNameCell, this.iSummaryEnter, false, this.cellStruct, this.bFromDiggingWarning)
					{
						Visible = true
					}.Activate();
					this.digForm.DisposeAndClose();
					break;
				// The mainMenu path only refreshes and shows the main menu, and digForm is not
				// closed.
				case ShowWhenSettingUpGPSForm.WindowComeFrom.mainMenu:
					this.mainMenuForm.SetButtons();
					this.mainMenuForm.Visible = true;
					this.mainMenuForm.Enabled = true;
					this.mainMenuForm.Activate();
					break;
				case ShowWhenSettingUpGPSForm.WindowComeFrom.SetBaseSettings:
					new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameCell, this.iSummaryEnter, true, this.baseSettingsStruct, this.bFromDiggingWarning)
					{
						Visible = true
					}.Activate();
					this.digForm.DisposeAndClose();
					break;
				case ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettings:
					new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameCell, this.iSummaryEnter, false, this.baseSettingsStruct, this.bFromDiggingWarning)
					{
						Visible = true
					}.Activate();
					this.digForm.DisposeAndClose();
					break;
				case ShowWhenSettingUpGPSForm.WindowComeFrom.BaseSettingsBack:
					new NavigationSetupForm(this.mainMenuForm, this.bFromDiggingWarning, false, false)
					{
						Visible = true
					}.Activate();
					this.digForm.DisposeAndClose();
					break;
				}
				this.DisposeAndClose();
			}
		}

		/// <summary>
		/// Detaches the tick and OK handlers, disposes the picture box and OK button, and then
		/// closes the form.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.timer != null)
			{
				this.timer.Tick -= new System.EventHandler(this.timer_Tick);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.OKButton != null)
			{
				this.OKButton.Pressed -= new System.EventHandler(this.OKButton_Pressed);
				ZalriVia.UseFulDisposeMethods.Dispose(this.OKButton);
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
			base.Name = "FirstPointTrenchBottomForm";
			this.Text = "FirstPointTrenchBottomForm";
			this.ResumeLayout(false);
		}
	}
}
