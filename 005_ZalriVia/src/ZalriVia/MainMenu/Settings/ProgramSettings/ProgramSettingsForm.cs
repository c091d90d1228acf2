/*
 * Settings menu that opens regional settings, backup and import, touch-screen calibration, an info
 * screen and a program update, with Back leading to hardware settings. The plain navigation
 * handlers disable the form, show the next form and call DisposeAndClose. The info button queues
 * Gethash on the thread pool; Gethash hashes NK.bin and times a small file write into fields that
 * are passed to the info form. The update button looks for an update version on the office server
 * and on an attached USB disk and lets the user choose when both exist. It then either downloads,
 * unpacks and reboots, or hands over to the USB update assistant.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.RegionalSettings;
using ZalriVia.MainMenu.Settings.ProgramSettings.ScreenCalibration;
using ZalriVia.MainMenu.Settings.ProgramSettings.ProgramUpdate;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import;
using OpenNETCF.Windows.Forms;
using CalriLio;
using IxraVo;
using ZalriViaStringAndValueMethods;
using BribeNia;

namespace ZalriVia.MainMenu.Settings.ProgramSettings
{
	/// <summary>
	/// Summary description for ProgramSettingsForm.
	/// </summary>
	internal class ProgramSettingsForm : ZalriViaForm
	{
		private PictureBoxButton RegionalSettingsButton;
		private PictureBoxButton InfoButton;
		private PictureBoxButton BackupAndImportButton;
		private PictureBoxButton UpdateProgramButton;
		private PictureBoxButton CalibrateTouchScreenButton;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Hash computed by ZalriViaIOMethods.MD5 from NK.bin in Gethash; it stays null until
		/// Gethash finds the file.
		/// </summary>
		private byte[] hash;
		/// <summary>
		/// Timings taken with TimerClass in Gethash. timeToComputeHash is measured from the same
		/// start as timeToReadHash, and timeToWrite from a later reset.
		/// </summary>
		private double timeToReadHash;
		private double timeToComputeHash;
		private double timeToWrite;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region ProgramSettingsForm###########################################################################################################
		internal ProgramSettingsForm(MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// mainMenuForm must be set before AddControlsAndCreateObjects, which reads its window,
			// button and graphic helpers.
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		#endregion

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				// Window settings are applied inside the try, so an out-of-memory retry repeats
				// them as well.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException e)
			{
				// On out-of-memory, the controls are disposed, a full collection is forced and
				// setup is retried by calling this method again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				this.PictureBox_ZalriViaForm.Dispose();
				if (RegionalSettingsButton != null)
				{
					this.RegionalSettingsButton.Dispose();
				}
				if (BackupAndImportButton != null)
				{
					this.BackupAndImportButton.Dispose();
				}
				if (InfoButton != null)
				{
					this.InfoButton.Dispose();
				}
				if (UpdateProgramButton != null)
				{
					this.UpdateProgramButton.Dispose();
				}
				if (CalibrateTouchScreenButton != null)
				{
					this.CalibrateTouchScreenButton.Dispose();
				}
				if (BackButton != null)
				{
					this.BackButton.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		internal override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (RegionalSettingsButton != null)
			{
				this.RegionalSettingsButton.Dispose();
			}
			if (BackupAndImportButton != null)
			{
				this.BackupAndImportButton.Dispose();
			}
			if (InfoButton != null)
			{
				this.InfoButton.Dispose();
			}
			if (UpdateProgramButton != null)
			{
				this.UpdateProgramButton.Dispose();
			}
			if (CalibrateTouchScreenButton != null)
			{
				this.CalibrateTouchScreenButton.Dispose();
			}
			if (BackButton != null)
			{
				this.BackButton.Dispose();
			}
			// Pressed handlers are unhooked after the first disposal pass, then every control is
			// disposed again before the form is handed to UseFulDisposeMethods.CloseAndDispose.
			if (RegionalSettingsButton != null)
			{
				this.RegionalSettingsButton.Pressed -= new EventHandler(RegionalSettingsButton_Pressed);
			}
			if (BackupAndImportButton != null)
			{
				this.BackupAndImportButton.Pressed -= new EventHandler(BackupAndImportButton_Pressed);
			}
			if (InfoButton != null)
			{
				this.InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);
			}
			if (CalibrateTouchScreenButton != null)
			{
				this.CalibrateTouchScreenButton.Pressed -= new EventHandler(this.CalibrateTouchScreenButton_Pressed);
			}
			if (UpdateProgramButton != null)
			{
				this.UpdateProgramButton.Pressed -= new EventHandler(UpdateProgramButton_Pressed);
			}
			if (BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (RegionalSettingsButton != null)
			{
				this.RegionalSettingsButton.Dispose();
			}
			if (BackupAndImportButton != null)
			{
				this.BackupAndImportButton.Dispose();
			}
			if (InfoButton != null)
			{
				this.InfoButton.Dispose();
			}
			if (UpdateProgramButton != null)
			{
				this.UpdateProgramButton.Dispose();
			}
			if (CalibrateTouchScreenButton != null)
			{
				this.CalibrateTouchScreenButton.Dispose();
			}
			if (BackButton != null)
			{
				this.BackButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings()
		{
			// Draws the current machine's mode text directly on the form's graphics. The text is
			// offset from the form's location by the tracking-label distances in
			// graphicParameters, and the font is scaled to the screen.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

		}

		private void ButtonSettings()
		{
			// Each settings button gets an icon, a localized caption and a type value that tells
			// the factory which button it is; its Pressed handler is attached right after
			// creation.
			RegionalSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.user_world_128x128(), mainMenuForm.allTextStrings.Navigation_RegionalSettings, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.RegionalSettingsButton);
			RegionalSettingsButton.Pressed += new EventHandler(RegionalSettingsButton_Pressed);
			BackupAndImportButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.memorystick_128x128(), mainMenuForm.allTextStrings.Navigation_BackupImport, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.BackUpAndImportButton);
			BackupAndImportButton.Pressed += new EventHandler(BackupAndImportButton_Pressed);
			InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			InfoButton.Pressed += new EventHandler(InfoButton_Pressed);
			CalibrateTouchScreenButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.monitor_preferences_128x128(), mainMenuForm.allTextStrings.Navigation_CalibrateTouchScreen, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.CalibrateTouchScreenButton);
			CalibrateTouchScreenButton.Pressed += new EventHandler(CalibrateTouchScreenButton_Pressed);
			UpdateProgramButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.monitor_preferences_128x128(), mainMenuForm.allTextStrings.Navigation_UpdateProgram, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.UpdateProgramButton);
			UpdateProgramButton.Pressed += new EventHandler(UpdateProgramButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

		}

		/// <summary>
		/// Runs on a thread-pool thread. The clock is reset once, before the read, so
		/// timeToComputeHash includes the read time. Example: if the read takes 2 units and hashing
		/// 1, timeToReadHash is 2 and timeToComputeHash is 3. When NK.bin is missing, the hash
		/// fields keep their previous values.
		/// </summary>
		private void Gethash(object obj)
		{
			
			TimerClass timer = new TimerClass();
			try
			{
			string fileName = PathsNeededForStartup.GetRootDriveDirectory() + "NK.bin";
			if (File.Exists(fileName))
			{
				ZalriViaIOMethods.MD5 md5 = ZalriViaIOMethods.MD5.Create();
				timer.ResetStartTime();
				hash = ZalriViaIOMethods.FileMethods.ReadAllBytes(fileName);
				timeToReadHash = timer.TimeElapsed();
				hash = md5.ComputeHash(hash);
				timeToComputeHash = timer.TimeElapsed();
			}
			timer.ResetStartTime();
			// The clock is reset again, and the numbers 0 to 127 are written one per line to a
			// file opened by the relative name Test2; timeToWrite covers only this write.
			using (StreamWriter sw = new StreamWriter("Test2"))
			{
				for (byte i = 0; i < 128; i++)
				{
					sw.WriteLine(i.ToString());
				}
			}
			timeToWrite = timer.TimeElapsed();
			}
			catch {}

			// Reached whether or not the work above threw, so the wait always ends.
			StopWait(true, string.Empty);
		}

		private void InfoButton_Pressed(object sender, EventArgs e)
		{
			// Hashing runs on a thread-pool thread, and Gethash finishes by calling StopWait,
			// which pairs with the StartWait below.
			ThreadPool.QueueUserWorkItem(Gethash);
			
			StartWait("Wait");
			// The info form receives the hash and timing fields as they hold at this point.
			ComputerInfoForm computerInfoForm = new ComputerInfoForm(mainMenuForm, hash, timeToReadHash, timeToComputeHash, timeToWrite);
			computerInfoForm.Visible = true;
			computerInfoForm.Activate();
			DisposeAndClose();
		}

		private void RegionalSettingsButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			RegionalSettingsForm regionalSettingsForm = new RegionalSettingsForm(mainMenuForm);
			regionalSettingsForm.Activate();
			regionalSettingsForm.Visible = true;
			DisposeAndClose();
		}

		private void BackupAndImportButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			BackupImportForm backupImportForm = new BackupImportForm(mainMenuForm);
			backupImportForm.Visible = true;
			backupImportForm.Activate();
			DisposeAndClose();
		}

		private void CalibrateTouchScreenButton_Pressed(object sender, EventArgs e)
		{
			try
			{
				// Any exception while opening the calibration form is caught and ignored.
				this.Enabled = false;
				CalibrateTouchScreenForm calibrateForm = new CalibrateTouchScreenForm(mainMenuForm);
				calibrateForm.Visible = true;
				calibrateForm.Activate();
				DisposeAndClose();
			}
			catch {}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			HardwareSettingsForm hardwareSettingsForm = new HardwareSettingsForm(mainMenuForm);
			hardwareSettingsForm.Visible = true;
			hardwareSettingsForm.Activate();
			DisposeAndClose();
			
		}

		private void UpdateProgramButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			// Both versions default to 0.0 and the found flags to false, so a source counts only
			// when its lookup completes.
			bool internetVersionFound = false;
			Version newInternetVersion = new Version("0.0");
			long officeID = 0;


			// The office server is asked only when an internet connection is detected. The same
			// call fills officeID, which the download uses later, and any exception leaves
			// internetVersionFound false.
			if (ZalriVia.GNSS.GNSSController.IsInternetConnected())
			{
				try
				{
					newInternetVersion = ZalriVia.DatabaseOperationsZalriViaCloud.SoftwareUpdateOperationsZalriViaMachines.GetNewestVersionNumberForUpdateThroughDPOffice(ref officeID, UsefulBoolMethods.IsRegularWindows());
					internetVersionFound = true;
				}
				catch { }
			}

			string usbDiskPath = string.Empty;
			
			// The USB disk path is filled only when a disk is attached, and only then is the disk
			// searched for a new version.
			bool usbFound = PathsNeededForStartup.IsUSBHardDiskAttached(ref usbDiskPath);
			Version newUSBVersion = new Version("0.0");
			bool usbVersionFound = false;
			if (usbFound)
			{
				newUSBVersion = VersionMethods.GetNewVersionOnUSB(usbDiskPath, ref usbVersionFound);
			}
			// Version of the BribeNia startup program, passed to the USB update assistant as its
			// argument.
			Version currentStartupVersion = VersionMethods.GetVersion(PathsNeededForStartup.BribeNiaProgramExePath);
			// When both sources are found, the user chooses: Yes means the office, No means the
			// USB disk, and anything else cancels. USB alone goes straight to the USB update.
			// Internet alone upgrades only when this program's version is lower, and neither shows
			// a message. Example: running 2.3 with 2.4 online and no USB disk leads to
			// UpgradeFromZalriViaOffice; with 2.3 online, the no-new-version message appears.
			if (usbVersionFound)
			{
				if (internetVersionFound)
				{
					UpdateFromUSBOrZalriViaOfficeForm f = new UpdateFromUSBOrZalriViaOfficeForm(mainMenuForm, newInternetVersion, newUSBVersion);
					switch (f.ShowDialog())
					{
						case DialogResult.Yes:
							{
								this.Enabled = false;
								this.UpgradeFromZalriViaOffice(newInternetVersion, officeID, mainMenuForm.ThisVersion);
								break;
							}
						case DialogResult.No:
							{
								UpdateFromUSB(usbDiskPath, currentStartupVersion, mainMenuForm.ThisVersion, newUSBVersion);
								break;
							}
						default:
							{
								this.Enabled = true;
								break;
							}
					}
				}
				else
				{
					UpdateFromUSB(usbDiskPath, currentStartupVersion, mainMenuForm.ThisVersion, newUSBVersion);
				}
			}
			else
			{
				if (internetVersionFound)
				{
					if (mainMenuForm.ThisVersion < newInternetVersion)
					{
						this.UpgradeFromZalriViaOffice(newInternetVersion, officeID, mainMenuForm.ThisVersion);
					}
					else
					{
						// The localized no-new-firmware text is reused; Replace changes it only
						// where the exact lowercase word "firmware" appears.
						MessageBoxDP mbx1 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GPS_NoNewFirmware.Replace("firmware", "software"), MessageBoxDP.Buttons.OK);
						mbx1.ShowDialog();
						this.Enabled = true;
						this.Visible = true;
						this.Activate();
						this.BringToFront();
					}
				}
				else
				{
					MessageBoxDP mbx2 = new MessageBoxDP(mainMenuForm, "No version found", MessageBoxDP.Buttons.OK);
					mbx2.ShowDialog();
					this.Enabled = true;
				}

			}
		}

		/// <summary>
		/// After confirmation the steps run in order: download the package for officeID, unzip it
		/// and delete the zip. Then BribeNia files newer than the installed startup version are
		/// copied, the ready-for-update marker is created, processes are stopped and values stored,
		/// and the device is warm-reset. Declining only re-enables the form.
		/// </summary>
		private void UpgradeFromZalriViaOffice(Version newDPOfficeVersion, long officeID, Version thisVersion)
		{
			DoYouWantToUpgradeForm upgradeForm = new DoYouWantToUpgradeForm(mainMenuForm, thisVersion, newDPOfficeVersion, false);
			DialogResult upgradeResult = upgradeForm.ShowDialog();
			if (upgradeResult == DialogResult.Yes)
			{
				//Download and Unzip
				DownloadingFileForm downLoadingFileForm = new DownloadingFileForm(mainMenuForm, officeID);
				downLoadingFileForm.ShowDialog();
				UnzippingFileForm unzipFileForm = new UnzippingFileForm(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath);
				unzipFileForm.ShowDialog();
				//Delete ZipFile
				if (File.Exists(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath))
				{
					File.Delete(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath);
				}
				//Copy BribeNia-Files if newer
				Version currentDPStartUpVersion = VersionMethods.GetCurrentVersionBribeNia();
				// Directory.GetFiles returns only the files directly inside the update folder, not
				// the contents of subfolders.
				string[] filesAndSubFolder = System.IO.Directory.GetFiles(PathsNeededForStartup.SoftwareUpdateFolder);
				foreach (string fileOrFolder in filesAndSubFolder)
				{
					FileMethods.CopyBribeNiaAndCorrespondingFilesIfNewer(fileOrFolder, currentDPStartUpVersion);
				}

				// The marker file is created only after the copy loop has finished.
				File.Create(PathsNeededForStartup.AllFilesCopiedAndReadyForUpdate);
				UseFulIOMethods.KillProcessesAndStoreRightValuesOnUpdate(mainMenuForm, thisVersion);
				Reboot.WarmReset();
			}
			else
			{
				this.Enabled = true;
			}
		}

		/// <summary>
		/// On confirmation, running processes are stopped and values stored first. Then the update
		/// assistant on the USB disk is started with the current startup version as its argument,
		/// and the main menu form is closed. Declining re-enables this form and brings it back into
		/// view.
		/// </summary>
		private void UpdateFromUSB(string usbPath, Version currentStartupVersion, Version thisVersion, Version usbVersion)
		{
			DoYouWantToUpgradeForm upgradeForm = new DoYouWantToUpgradeForm(mainMenuForm, thisVersion, usbVersion, true);
			DialogResult upgradeResult = upgradeForm.ShowDialog();
			if (upgradeResult == DialogResult.Yes)
			{
				UseFulIOMethods.KillProcessesAndStoreRightValuesOnUpdate(mainMenuForm, thisVersion);	
				System.Diagnostics.Process prc = new System.Diagnostics.Process();
				prc.StartInfo.FileName = PathsNeededForStartup.ZalriViaProgramUpdateAssistant(usbPath);
				prc.StartInfo.Arguments = currentStartupVersion.ToString();
				prc.Start();
				mainMenuForm.Close();
			}
			else
			{
				this.Enabled = true;
				this.BringToFront();
				this.Activate();
				this.Visible = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ProgramSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ProgramSettingsForm";
			this.Text = "ProgramSettingsForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
