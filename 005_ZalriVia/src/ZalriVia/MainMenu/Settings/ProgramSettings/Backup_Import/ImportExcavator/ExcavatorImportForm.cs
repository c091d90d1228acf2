/*
 * Lists the excavator data files found on a USB disk, lets the user pick one and imports it into
 * the device's machine store. The three arrays passed in are parallel, indexed by position on the
 * USB disk. Null or empty file names are dropped into a compact list-box array, and
 * GetUSBIndexForListBoxIndex maps a list-box row back to its USB position. Names already on the
 * device are shown faded and are refused on Select. After a successful import the machine names
 * are re-read and ListBoxSettings runs again in repaint mode, so fading and selection are updated
 * without rebuilding the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
using TorlaLin.Forms.Settings.Backup_Import.ImportExcavator;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator
{
	/// <summary>
	/// Summary description for ExcavatorImportForm.
	/// </summary>
	internal class ExcavatorImportForm : ZalriViaForm
	{
		#region VariousClass##################################################################################################################
		
		private bool bCommandSuccessful;
		private PictureBoxButton BackButton;
		private PictureBoxButton SelectButton;
		private OneColumnListBox ExcavatorImportListBox;
		/// <summary>
		/// File names on the USB disk, which may be null or empty; the same index selects the
		/// matching entry in sFolderPaths and sExacavatorNamesInInternalFileSystem.
		/// </summary>
		private string[] saExcavatorDatFilesOnUSB;
		private string[] sExacavatorNamesInInternalFileSystem;
		private string[] sFolderPaths;
		private bool bIdenticalName;
		/// <summary>
		/// Names of machines already stored on this device, filled by GetAllMachinesNames and
		/// refreshed after each import; it starts empty so CheckIfIdenticalName has an array before
		/// the first fill.
		/// </summary>
		private string[] sExcavatorsOnThisTPC = new string[0];
		private int iNumberOfExcavatorsOnUSB;
		/// <summary>
		/// Non-empty USB file names in USB order; list-box row t shows entry t, and the array grows
		/// one item at a time through AddToStringArray.
		/// </summary>
		private string[] saExcavatorDatFilesOnUSB_ForListBox = new string[0];
		/// <summary>
		/// Set just before ListBoxSettings is re-run after an import so the existing list box and
		/// its items are reused; ListBoxSettings clears it again at the end.
		/// </summary>
		private bool bRepaintingBackground;
		/// <summary>
		/// Row of the first entry whose name is not yet on this device; it has meaning only while
		/// bExcavatorWithDifferentNameDetected is true.
		/// </summary>
		private int iIndexOfFirstExcavatorWithDifferentName;
		private bool bExcavatorWithDifferentNameDetected;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region ExcavatorImportForm###########################################################################################################
		internal ExcavatorImportForm(MainMenuForm mainMenuFormIncoming, string[] saExcavatorDatFilesOnUSBIncoming, string[] sFolderPathsIncoming, string[] sExacavatorNamesInInternalFileSystemIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The incoming arrays must be stored before AddControlsAndCreateObjects runs, because
			// it reads them while filling the list.
			mainMenuForm = mainMenuFormIncoming;
			saExcavatorDatFilesOnUSB = saExcavatorDatFilesOnUSBIncoming;
			sFolderPaths = sFolderPathsIncoming;
			sExacavatorNamesInInternalFileSystem = sExacavatorNamesInInternalFileSystemIncoming;
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			AddControlsAndCreateObjects();
		}
		#endregion

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				// Machine names are loaded before the list is built because ListBoxSettings
				// compares every USB entry against them.
				bCommandSuccessful = mainMenuForm.ex.GetAllMachinesNames(ref sExcavatorsOnThisTPC);
				ButtonSettings();
				ListBoxSettings();

			}
			catch (OutOfMemoryException e)
			{
				// On out-of-memory, the partly built controls are disposed, a full collection is
				// forced and the whole setup starts again through a recursive call.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				if (BackButton != null)
				{
					this.BackButton.Dispose();
				}
				if (SelectButton != null)
				{
					this.SelectButton.Dispose();
				}
				if (ExcavatorImportListBox != null)
				{
					this.ExcavatorImportListBox.Dispose();
				}
				if (PictureBox_ZalriViaForm != null)
				{
					this.PictureBox_ZalriViaForm.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (SelectButton != null)
			{
				this.SelectButton.Dispose();
			}
			if (ExcavatorImportListBox != null)
			{
				this.ExcavatorImportListBox.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			// The Pressed handlers are unhooked after the first disposal pass, then the controls
			// are disposed once more and the form is handed to
			// UseFulDisposeMethods.CloseAndDispose.
			if (SelectButton != null)
			{
				this.SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
			}
			if (BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (SelectButton != null)
			{
				this.SelectButton.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (ExcavatorImportListBox != null)
			{
				this.ExcavatorImportListBox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Returns a new array one longer than sOldArray, with sNewItem at the end; the ArrayList
		/// copies the old items, so the old array is left as it was and callers must assign the
		/// result.
		/// </summary>
		private string[] AddToStringArray(string[] sOldArray, string sNewItem)
		{
			ArrayList arrL = new ArrayList(sOldArray);
			arrL.Add(sNewItem);
			return (string[])arrL.ToArray(typeof(string));
		}

		/// <summary>
		/// Counts only non-null, non-empty USB entries to turn a list-box row into a USB position.
		/// Example: for USB files {"A", "", "B"} the list shows A and B. For row 1, "A" brings the
		/// remaining count from 1 to 0, the empty entry is skipped, and "B" returns position 2. A
		/// row past the last non-empty entry returns the row number itself.
		/// </summary>
		private int GetUSBIndexForListBoxIndex(int iListBoxIndex)
		{
			int iRemaining = iListBoxIndex;
			for (int i = 0; i < saExcavatorDatFilesOnUSB.Length; i++)
			{
				if (saExcavatorDatFilesOnUSB[i] != null && saExcavatorDatFilesOnUSB[i] != "")
				{
					if (iRemaining == 0) return i;
					iRemaining--;
				}
			}
			return iListBoxIndex;
		}

		private void ListBoxSettings()
		{
			try
			{
				// The list box is created and the compact array filled only on the first run; a
				// repaint run reuses both.
				if (!bRepaintingBackground)
				{
					ExcavatorImportListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.ProgramSettings_ExcavatorsOnUSBHardDisk, "", mainMenuForm);
					for (int i = 0; i < saExcavatorDatFilesOnUSB.Length; i++)
					{
						if (saExcavatorDatFilesOnUSB[i] != null && saExcavatorDatFilesOnUSB[i] != "")
						{
							saExcavatorDatFilesOnUSB_ForListBox = AddToStringArray(saExcavatorDatFilesOnUSB_ForListBox, saExcavatorDatFilesOnUSB[i]);
						}
					}
				}
				
				// Everything from here is recomputed on each run: the count, which rows are faded
				// and which row is selected.
				iIndexOfFirstExcavatorWithDifferentName = 0;
				bExcavatorWithDifferentNameDetected = false;
				iNumberOfExcavatorsOnUSB = 0;
				for (int t = 0; t < saExcavatorDatFilesOnUSB_ForListBox.Length; t++)
				{
					if (saExcavatorDatFilesOnUSB_ForListBox[t] != null)
					{
						if (!bRepaintingBackground)
						{
							ExcavatorImportListBox.AddItem(saExcavatorDatFilesOnUSB_ForListBox[t]);
						}
						iNumberOfExcavatorsOnUSB++;
						// A row whose name already exists on this device is faded; the first row
						// whose name does not exist is remembered for the default selection.
						bIdenticalName = CheckIfIdenticalName(sExcavatorsOnThisTPC, saExcavatorDatFilesOnUSB_ForListBox[t]);
						if (bIdenticalName)
						{
							ExcavatorImportListBox.TagItemAsFaded(t);
						}
						else
						{
							if (!bExcavatorWithDifferentNameDetected)
							{
								iIndexOfFirstExcavatorWithDifferentName = t;
								bExcavatorWithDifferentNameDetected = true;
							}
						}

					}
				}
				// The first importable row is selected, or the last row when every name is already
				// on the device. Example: with rows A, B, C and A and B stored, row 2 (C) is
				// selected. With all three stored, row 2 is selected as well. With none stored,
				// row 0 is selected.
				if (iNumberOfExcavatorsOnUSB > 0)
				{
					if (!bExcavatorWithDifferentNameDetected) ExcavatorImportListBox.SelectedIndex = (iNumberOfExcavatorsOnUSB - 1);
					else
					{
						if (iIndexOfFirstExcavatorWithDifferentName < iNumberOfExcavatorsOnUSB)
							ExcavatorImportListBox.SelectedIndex = iIndexOfFirstExcavatorWithDifferentName;
						else ExcavatorImportListBox.SelectedIndex = 0;
					}
				}
				
				if (bRepaintingBackground) bRepaintingBackground = false;
			}
			catch (Exception e)
			{
				e.ToString();
			}
		}

		private void ButtonSettings()
		{
			SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
			SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
		}

		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// The form stays disabled here; every branch below opens another form over it.
			this.Enabled = false;
			// When the device already holds the allowed maximum of machines, the exists form opens
			// with its extra flag set to true and nothing is imported.
			if (mainMenuForm.ex.NumberOfMachines() >= mainMenuForm.ex.MaxAllowableNumberOfMachines)
			{
				ExcavatorExistsForm excavatorExistsForm = new ExcavatorExistsForm(this, mainMenuForm, true);
				excavatorExistsForm.Visible = true;
				excavatorExistsForm.Activate();
				return;
			}
			// Choosing a name that is already stored opens the exists form instead of importing.
			bIdenticalName = CheckIfIdenticalName(sExcavatorsOnThisTPC, ExcavatorImportListBox.ItemName(ExcavatorImportListBox.SelectedIndex));
			if (bIdenticalName)
			{
				ExcavatorExistsForm excavatorExistsForm = new ExcavatorExistsForm(this, mainMenuForm);
				excavatorExistsForm.Visible = true;
				excavatorExistsForm.Activate();
			}
			else
			{
				// The row is mapped back to its USB position so that the folder path and internal
				// file name come from the same entry as the shown file name.
				int iUSBIndex = GetUSBIndexForListBoxIndex(ExcavatorImportListBox.SelectedIndex);
				if (mainMenuForm.ex.ImportExcavatorFromUSB(ExcavatorImportListBox.ItemName(ExcavatorImportListBox.SelectedIndex), sFolderPaths[iUSBIndex], sExacavatorNamesInInternalFileSystem[iUSBIndex]))
				{
					// After the import the machine becomes the current excavator, its mode is
					// written back as read, the temporary GNSS mount flag is cleared and sensor
					// calibration is stopped.
					bCommandSuccessful = mainMenuForm.ex.StoreCurrentExcavator(ExcavatorImportListBox.ItemName(ExcavatorImportListBox.SelectedIndex), mainMenuForm.gpsOrRegularModeEnum);
					mainMenuForm.ControlAndChangeValuesIfNecesaryContXAndLaser(ExcavatorImportListBox.ItemName(ExcavatorImportListBox.SelectedIndex));
					bCommandSuccessful = mainMenuForm.ex.WriteMode(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName));
					mainMenuForm.ex.StoreGNSSTemporarilyMountedSet(mainMenuForm.ex.GetCurrentExcavatorName, false);
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
					TellThingsHaveBeenChosenForm thingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, ExcavatorImportListBox.ItemName(ExcavatorImportListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Imported);
					thingsHaveBeenChosenForm.Visible = true;
					thingsHaveBeenChosenForm.Activate();
					// Names are re-read and the list is refreshed in repaint mode, so the imported
					// row becomes faded and the selection moves to the next importable row.
					bCommandSuccessful = mainMenuForm.ex.GetAllMachinesNames(ref sExcavatorsOnThisTPC);
					bRepaintingBackground = true;
					ListBoxSettings();
				}
				else
				{
					// A failed import shows the failure form and closes this one, so the user does
					// not return to the list.
					ExcavatorImportFailedForm excavatorImportFailedForm = new ExcavatorImportFailedForm(mainMenuForm);
					excavatorImportFailedForm.Visible = true;
					excavatorImportFailedForm.Activate();
					DisposeAndClose();
				}
			}
		}

		/// <summary>
		/// Returns true only when a non-null stored name equals sNameToCompareWith exactly, using
		/// case-sensitive ordinal string equality; when the machine store reports zero machines,
		/// the array is not searched.
		/// </summary>
		private bool CheckIfIdenticalName(string[] sExcavatorsOnThisMachine, string sNameToCompareWith)
		{
			bool b = false;
			if (mainMenuForm.ex.NumberOfMachines() == 0) b = false;
			else
			{
				for (int iExcavatorsOnThisMachine = 0; iExcavatorsOnThisMachine < sExcavatorsOnThisMachine.Length; iExcavatorsOnThisMachine++)
				{
					if (sExcavatorsOnThisMachine[iExcavatorsOnThisMachine] != null)
					{
						if (sExcavatorsOnThisMachine[iExcavatorsOnThisMachine] == sNameToCompareWith)
						{
							b = true;
							break;
						}
					}
				}
			}
			return b;
		}

		/// <summary>
		/// Returns to the backup and import menu, opening it before this form is closed.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			BackupImportForm backupImportForm = new BackupImportForm(mainMenuForm);
			backupImportForm.Visible = true;
			backupImportForm.Activate();
			DisposeAndClose();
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
			// ExcavatorImportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ExcavatorImportForm";
			this.Text = "ExcavatorImportForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
