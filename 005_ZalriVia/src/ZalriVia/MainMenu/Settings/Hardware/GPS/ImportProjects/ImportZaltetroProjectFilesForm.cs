/*
 * Shows the project files found on a USB stick in a list and copies the selected one into the
 * local projects folder. The constructor receives the USB file names and folder;
 * AddControlsAndCreateObjects then reads the local projects folder, creating it if absent, and
 * builds the buttons and the list. ListBoxSettings fades each USB entry whose name already exists
 * locally and preselects the first one that does not. After each successful copy,
 * SelectButton_Pressed rereads the local folder and reruns ListBoxSettings in repaint mode. The
 * list items stay in place, but their fading and the selection follow the new local contents. Back
 * opens SettingsForm and closes this form.
 */
using System;
using System.Collections.Generic;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods;
using System.IO;




namespace ZalriVia.MainMenu.Settings.Hardware.GPS.ImportProjects
{
    class ImportZaltetroProjectFilesForm : ZalriViaForm
    {
        /// <summary>
        /// When true, the local and USB file lists and the chosen file name are written to the
        /// console.
        /// </summary>
        private static bool bDEBUG = false;

        /// <summary>
        /// Folder on the USB stick. SelectButton_Pressed joins it with a listed name, inserting a
        /// backslash, to build the copy source.
        /// </summary>
        private string sUSBpath = "";

        PictureBoxButton BackButton;
        PictureBoxButton SelectButton;

        /// <summary>
        /// List of the project files found on the USB stick.
        /// </summary>
        OneColumnListBox ProjectFilesListBox;

        /// <summary>
        /// USB names as passed to the constructor. The array may hold null entries, which
        /// ListBoxSettings skips, so list positions count only the non-null entries.
        /// </summary>
        private string[] saProjectFilesOnUSB;
        /// <summary>
        /// Local project file names after ExtractFileNameFromCompletePathAndRemoveUnwantedFiles. It
        /// starts empty, so if the folder is new or cannot be listed, every USB file is treated as
        /// not yet imported.
        /// </summary>
        private string[] saProjectFilesOnThisTPC = new string[0];

        /// <summary>
        /// Scratch result of CheckIfIdenticalName for the entry being examined;
        /// SelectButton_Pressed resets it.
        /// </summary>
        bool bIdenticalName = false;
        /// <summary>
        /// Set once the projects folder is found or created. SelectButton_Pressed copies nothing
        /// while it is false.
        /// </summary>
        bool bProjectsFolderExists = false;
        int iNumberOfProjectFilesOnUSB = 0;
        /// <summary>
        /// Set by SelectButton_Pressed just before it calls ListBoxSettings, telling that method to
        /// keep the existing list box and its items and only redo fading and selection.
        /// ListBoxSettings clears it again at the end.
        /// </summary>
        bool bRepaintingBackground = false;
        /// <summary>
        /// A list position (the count of non-null entries before it), not an index into
        /// saProjectFilesOnUSB.
        /// </summary>
        int iIndexOfFirstProjectFileWithDifferentName = 0;
        bool bProjectFileWithDifferentNameDetected = false;

        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A form listing the project files on the USB stick so they can be imported.
        /// </summary>
        internal ImportZaltetroProjectFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, string sUSBpathIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;

            this.sUSBpath = sUSBpathIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            

            // Must run after the USB list is stored, because ListBoxSettings reads
            // saProjectFilesOnUSB.
            AddControlsAndCreateObjects();
        }


      



        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                if (Directory.Exists(this.mainMenuForm.ex.GetProjectsFolderPath))
                {
                    bProjectsFolderExists = true;

                    try
                    {
                        saProjectFilesOnThisTPC = Directory.GetFiles(mainMenuForm.ex.GetProjectsFolderPath);

                        for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                        {
                            // Each full path is reduced to the name form used in the USB list, so
                            // CheckIfIdenticalName can compare the two with plain string equality.
                            saProjectFilesOnThisTPC[i] = BackupImportMethods.ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saProjectFilesOnThisTPC[i], mainMenuForm.ex.GetProjectsFolderPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
                else
                {
                    try
                    {
                        // No folder yet: it is created so a later copy has a destination, and the
                        // local list stays empty.
                        Directory.CreateDirectory(this.mainMenuForm.ex.GetProjectsFolderPath);

                        bProjectsFolderExists = true;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }

                if (bDEBUG)
                {
                    if (saProjectFilesOnThisTPC.Length >= 1)
                    {
                        System.Console.WriteLine("\nImportZaltetroProjectFilesForm: Project files on disk:");

                        for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                        {
                            System.Console.WriteLine("\nsaProjectFilesOnThisTPC[" + i.ToString() + "] = " + saProjectFilesOnThisTPC[i]);
                        }
                    }
                    else
                    {
                        System.Console.WriteLine("\nImportZaltetroProjectFilesForm: No project files on disk.");
                    }
                }

                // ListBoxSettings runs after the local list above is filled, because that list
                // decides which entries are faded.
                ButtonSettings();

                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the controls built so far are disposed, a full
                // collection is forced and finalizers are waited for. The whole setup is then
                // retried by calling this method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                if (BackButton != null)
                {
                    this.BackButton.Dispose();
                }

                if (SelectButton != null)
                {
                    this.SelectButton.Dispose();
                }

                if (ProjectFilesListBox != null)
                {
                    this.ProjectFilesListBox.Dispose();
                }

                if (PictureBox_ZalriViaForm != null)
                {
                    PictureBox_ZalriViaForm.Dispose();
                }
                
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the buttons, list box and picture box, detaches both button handlers and then
        /// closes the form through CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.ProjectFilesListBox != null)
            {
                this.ProjectFilesListBox.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ProjectFilesListBox != null)
            {
                ProjectFilesListBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds or refreshes the USB list. Example: USB {"a", null, "b", "c"} with local {"a",
        /// "b"} gives the list a, b, c; a and b at positions 0 and 1 are faded, and c is found at
        /// position 2 and becomes the selection.
        /// </summary>
        private void ListBoxSettings()
        {
            try
            {
                // Only the first call creates the list box and adds items; a repaint call reuses
                // the items already there.
                if (!bRepaintingBackground)
                {
                    ProjectFilesListBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_ProjectFilesOnUSB,
                    "", this.mainMenuForm);
                }

                // The counters are reset on every call, so a repaint recomputes them from scratch
                // against the current local list.
                iIndexOfFirstProjectFileWithDifferentName = 0;
                bProjectFileWithDifferentNameDetected = false;
                iNumberOfProjectFilesOnUSB = 0;

                for (int i = 0; i < saProjectFilesOnUSB.Length; i++)
                {
                    if (saProjectFilesOnUSB[i] != null)
                    {
                        if (!bRepaintingBackground)
                        {
                            ProjectFilesListBox.AddItem(saProjectFilesOnUSB[i]);
                        }

                        // The count is raised before use, so count - 1 is this entry's list
                        // position.
                        iNumberOfProjectFilesOnUSB++;

                        //Find first ProjectFile on the USB that does not have the same name as one on the TPC.
                        bIdenticalName = CheckIfIdenticalName(saProjectFilesOnThisTPC, saProjectFilesOnUSB[i]);
                        if (bIdenticalName)
                        {
                            ProjectFilesListBox.TagItemAsFaded(iNumberOfProjectFilesOnUSB - 1);
                        }
                        else
                        {
                            if (!bProjectFileWithDifferentNameDetected)
                            {
                                iIndexOfFirstProjectFileWithDifferentName = iNumberOfProjectFilesOnUSB - 1;
                                bProjectFileWithDifferentNameDetected = true;
                            }
                        }
                    }
                }

                // With no non-null USB entries, nothing is selected.
                if (iNumberOfProjectFilesOnUSB > 0)
                {
                    // Every entry already exists locally, so the last one is selected. Example:
                    // once c from the example above is imported, all three names match and
                    // position 2 is selected.
                    if (!bProjectFileWithDifferentNameDetected)
                    {
                        ProjectFilesListBox.SelectedIndex = iNumberOfProjectFilesOnUSB - 1;
                    }
                    else
                    {
                        if (iIndexOfFirstProjectFileWithDifferentName < iNumberOfProjectFilesOnUSB)
                        {
                            ProjectFilesListBox.SelectedIndex = iIndexOfFirstProjectFileWithDifferentName;
                        }
                        else
                        {
                            ProjectFilesListBox.SelectedIndex = 0;
                        }
                    }
                }

                if (bRepaintingBackground)
                {
                    bRepaintingBackground = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        #region Skjerm vedkommende ikke ser
        /// <summary>
        /// Both buttons come from the shared button factory, which receives this form to place them
        /// on. Each Pressed handler is detached again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }


        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Resets the shared scratch flag; ListBoxSettings sets it again for each entry.
            bIdenticalName = false;

            if (bProjectsFolderExists)
            {
                // The file name is the text of the selected list item, which is the USB name
                // exactly as passed in.
                string sFileName = ProjectFilesListBox.ItemName(ProjectFilesListBox.SelectedIndex);

                if (bDEBUG)
                {
                    System.Console.WriteLine("\nImportZaltetroProjectFilesForm.SelectButton_Pressed: sFileName = " + sFileName);
                }

                // The source is the USB folder, a backslash and the name. The destination appends
                // the name straight after GetProjectsFolderPath with no separator added. Nothing
                // below runs unless CopyFile returns true.
                if (BackupImportMethods.CopyFile(
                    sUSBpath + "\\" + sFileName,
                    mainMenuForm.ex.GetProjectsFolderPath + sFileName))
                {
                    // Confirms the import by showing the chosen name with the Navigation_Imported
                    // text.
                    TellThingsHaveBeenChosenForm tthbcf = new TellThingsHaveBeenChosenForm(this, 
                    this.mainMenuForm, ProjectFilesListBox.ItemName(ProjectFilesListBox.SelectedIndex),
                    this.mainMenuForm.allTextStrings.Navigation_Imported);

                    tthbcf.Visible = true;
                    tthbcf.Activate();

                    if (Directory.Exists(mainMenuForm.ex.GetProjectsFolderPath))
                    {

                        try
                        {
                            // Rereads the local folder so the newly copied file now counts as
                            // present.
                            saProjectFilesOnThisTPC = Directory.GetFiles(mainMenuForm.ex.GetProjectsFolderPath);

                            for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                            {
                                saProjectFilesOnThisTPC[i] = BackupImportMethods.ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saProjectFilesOnThisTPC[i], mainMenuForm.ex.GetProjectsFolderPath);
                            }

                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }

                    }

                    if (bDEBUG)
                    {
                        if (saProjectFilesOnThisTPC != null)
                        {
                            System.Console.WriteLine("\n--Project files on disk:");

                            for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                            {
                                System.Console.WriteLine("\nsaProjectFilesOnThisTPC[" + i.ToString() + "] = " + saProjectFilesOnThisTPC[i]);
                            }
                        }
                        else
                        {
                            System.Console.WriteLine("\n--No project files on disk.");
                        }
                    }

                    // Repaint mode keeps the list and its items. ListBoxSettings then fades the
                    // imported file and moves the selection to the next file not yet on disk.
                    bRepaintingBackground = true;

                    ListBoxSettings();
                }
            }
            else
            {
                if (bDEBUG)
                {
                    System.Console.WriteLine("\n--bProjectsFolderExists == false.");
                }
            }
        }

        

        /// <summary>
        /// Returns true if sNameToCompareWith is found among the names in sReference.
        /// </summary>
        /// <param name="sReference"></param>
        /// <param name="sNameToCompareWith"></param>
        /// <returns></returns>
        private bool CheckIfIdenticalName(string[] sReference, string sNameToCompareWith)
        {
            // Linear scan using ==, an exact, case-sensitive ordinal comparison. Null entries are
            // skipped and an empty array gives false. Example: {"a", null, "B"} checked against
            // "b" returns false.
            bool bIdenticalFileNameFound = false;

            for (int i = 0; i < sReference.Length; i++)
            {
                if (sReference[i] != null)
                {
                    if (sReference[i] == sNameToCompareWith)
                    {
                        bIdenticalFileNameFound = true;
                        break;
                    }
                }
            }

            return bIdenticalFileNameFound;
        }
        #endregion


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so no further presses reach it while SettingsForm opens
            // and this one is torn down.
            this.Enabled = false;

            SettingsForm sf = new SettingsForm(this.mainMenuForm);

            sf.Visible = true;
            sf.Activate();

            DisposeAndClose();
        }








        #region Windows Form Designer
        /// <summary>
        /// Clear up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: DPI autoscaling and a 638 by 455 client area. The controls themselves
        /// are created later in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImportProjectFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            this.ResumeLayout(false);

        }
        #endregion





    }
}
