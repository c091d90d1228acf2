/*
 * Lists the project files found on a USB stick, tags as faded those whose names already exist in
 * the local projects folder, and copies the chosen one into that folder. The constructor stores
 * the main menu, the USB file names and the USB path, applies the window settings and calls
 * AddControlsAndCreateObjects. That method reads the local folder names, or creates the folder if
 * it is missing, and then builds the buttons and the list. Select copies the file, rereads the
 * local folder and calls ListBoxSettings again with bRepaintingBackground set, so only fading and
 * selection are recomputed. Back opens SettingsForm and disposes this form.
 */
using ZalriVia;
using TorlaLin.Backup;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// For importing project files from a USB stick.
    /// </summary>
    public class ImportZaltetroProjectFilesForm
        : ZalriViaForm
    {
        #region Private Fields
        /// <summary>
        /// Gates every Console trace in this form; it is static and false, so nothing is printed
        /// unless it is changed here.
        /// </summary>
        static bool bDEBUG = false;

        /// <summary>
        /// Names are supplied by the caller and null entries are skipped, so list rows count only
        /// the non-null entries.
        /// </summary>
        string[] saProjectFilesOnUSB = null;
        /// <summary>
        /// Starts empty so that CheckIfIdenticalName and the debug length check still work when the
        /// folder cannot be read or has just been created.
        /// </summary>
        string[] saProjectFilesOnThisTPC = new string[0];

        bool bIdenticalName = false;
        /// <summary>
        /// Set only when the folder existed or was created; Select copies nothing while it is
        /// false.
        /// </summary>
        bool bProjectsFolderExists = false;

        /// <summary>
        /// Counts the non-null USB entries added so far, so after each increment the current
        /// entry's row index is this value minus one.
        /// </summary>
        int iNumberOfProjectFilesOnUSB = 0;

        /// <summary>
        /// True only from a successful copy until the end of the next ListBoxSettings; it makes
        /// that call reuse the existing list instead of building a new one.
        /// </summary>
        bool bRepaintingBackground = false;

        int iIndexOfFirstProjectFileWithDifferentName = 0;
        bool bProjectFileWithDifferentNameDetected = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox ProjectFilesListBox;

        /// <summary>
        /// The source path is built as this value plus a backslash plus the file name.
        /// </summary>
        string sUSBpath = "";
        #endregion Private Fields

        #region Constructor
        /// <summary>
        /// For browsing project filesMetaData on USB stick and import them to this TPC.
        /// </summary>
        public ImportZaltetroProjectFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, string sUSBpathIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            sUSBpath = sUSBpathIncoming;

            // Needs mainMenuForm, so the fields above must be assigned first.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
        #endregion Constructor


        // Public methods
        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                if (Directory.Exists(mainMenuForm.ex.GetProjectsFolderPath))
                {
                    bProjectsFolderExists = true;

                    try
                    {
                        // GetFiles returns full paths; each one is replaced by the
                        // BackupImportMethods result, which CheckIfIdenticalName then compares
                        // with the bare USB names.
                        saProjectFilesOnThisTPC = Directory.GetFiles(mainMenuForm.ex.GetProjectsFolderPath);

                        for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                            saProjectFilesOnThisTPC[i] = BackupImportMethods.ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saProjectFilesOnThisTPC[i]);
                    }
                    catch (Exception ex)
                    {
                        // A read failure is ignored and the array keeps its earlier contents,
                        // empty on first use, so no rows are faded.
                        ex.ToString();
                    }
                }
                else
                {
                    try
                    {
                        // After a successful creation the local list stays empty and every USB
                        // file shows as importable; if creation fails the flag stays false and
                        // Select does nothing.
                        Directory.CreateDirectory(mainMenuForm.ex.GetProjectsFolderPath);
                        bProjectsFolderExists = true;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }


                if (bDEBUG == true)
                {
                    if (saProjectFilesOnThisTPC.Length >= 1)
                    {
                        Console.WriteLine("\nImportZaltetroProjectFilesForm: Project filesMetaData on disk:");
                        for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                        {
                            Console.WriteLine("\nsaProjectFilesOnThisTPC[" + i.ToString() + "] = " + saProjectFilesOnThisTPC[i]);
                        }
                    }
                    else
                    {
                        Console.WriteLine("\nImportZaltetroProjectFilesForm: No project filesMetaData on disk.");
                    }
                }


                // The buttons are built before the list.
                ButtonSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex1)
            {
                // On OutOfMemoryException the controls built so far are disposed, garbage is
                // collected and the whole method runs again; each further OutOfMemoryException
                // repeats this.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                if (SelectButton != null)
                {
                    SelectButton.Dispose();
                }
                if (ProjectFilesListBox != null)
                {
                    ProjectFilesListBox.Dispose();
                }
                if (PictureBox_ZalriViaForm != null)
                {
                    PictureBox_ZalriViaForm.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex1.ToString();

                AddControlsAndCreateObjects();
            }
        }
        #endregion AddControlsAndCreateObjects

        #region DisposeAndClose
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (ProjectFilesListBox != null)
            {
                ProjectFilesListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            // Removing a new delegate works because delegates compare equal by target and method.
            if (SelectButton != null)
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);


            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (ProjectFilesListBox != null)
            {
                ProjectFilesListBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose




        // Private methods
        #region ListBoxSettings
        private void ListBoxSettings()
        {
            try
            {
                // The list box is created and filled only on the first build; a repaint keeps its
                // rows.
                if (!bRepaintingBackground)
                {
                    ProjectFilesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_ProjectFilesOnUSB, "", mainMenuForm);
                }


                // Reset so that each call recomputes fading and selection from scratch.
                iIndexOfFirstProjectFileWithDifferentName = 0;
                bProjectFileWithDifferentNameDetected = false;
                iNumberOfProjectFilesOnUSB = 0;

                for (int i = 0; i < saProjectFilesOnUSB.Length; i++)
                {
                    // A null entry takes no row: for USB {a, null, b}, a is row 0 and b is row 1.
                    if (saProjectFilesOnUSB[i] != null)
                    {
                        if (!bRepaintingBackground)
                        {
                            ProjectFilesListBox.AddItem(saProjectFilesOnUSB[i]);
                        }

                        iNumberOfProjectFilesOnUSB++;

                        bIdenticalName = CheckIfIdenticalName(saProjectFilesOnThisTPC, saProjectFilesOnUSB[i]);
                        if (bIdenticalName == true)
                        {
                            ProjectFilesListBox.TagItemAsFaded(iNumberOfProjectFilesOnUSB - 1);
                        }
                        else
                        {
                            // Only the first name that is not present locally is recorded.
                            if (bProjectFileWithDifferentNameDetected == false)
                            {
                                iIndexOfFirstProjectFileWithDifferentName = iNumberOfProjectFilesOnUSB - 1;
                                bProjectFileWithDifferentNameDetected = true;
                            }
                        }
                    }
                }

                // For local {a} and USB {a, b, c}, row 0 is faded and row 1 is recorded and
                // selected; if every name is already local, the last row is selected instead.
                if (iNumberOfProjectFilesOnUSB > 0)
                {
                    if (bProjectFileWithDifferentNameDetected == false)
                    {
                        ProjectFilesListBox.SelectedIndex = iNumberOfProjectFilesOnUSB - 1;
                    }
                    else
                    {
                        // The recorded index is a list row, so it stays below the listed
                        // count. Otherwise the first row is chosen.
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
                    bRepaintingBackground = false;
            }
            catch (Exception ex)
            {
                // Any failure while building the list is ignored, leaving the list as far as it
                // got.
                ex.ToString();
            }
        }
        #endregion ListBoxSettings

        #region ButtonSettings
        private void ButtonSettings()
        {
            // Both buttons come from the shared button factory; the handlers attached here are
            // removed again in DisposeAndClose.
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        #endregion ButtonSettings


        // Private event handler methods
        #region SelectButton_Pressed
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Faded rows are not blocked: a name that already exists locally can still be selected
            // and copied.
            bIdenticalName = false;

            if (bIdenticalName == false)
            {
                if (bProjectsFolderExists == true)
                {
                    // Row names are the USB names exactly as they were added.
                    string sFileName = ProjectFilesListBox.ItemName(ProjectFilesListBox.SelectedIndex);

                    if (bDEBUG == true)
                    {
                        Console.WriteLine("\nImportZaltetroProjectFilesForm.SelectButton_Pressed: sFileName = " + sFileName);
                    }

                    // The target is the folder path with the name appended directly, so the folder
                    // path must end with a separator for the copy to land inside it; if CopyFile
                    // returns false nothing else happens.
                    if (BackupImportMethods.CopyFile(sUSBpath + @"\" + sFileName, mainMenuForm.ex.GetProjectsFolderPath + sFileName) == true)
                    {
                        // The confirmation form shows the imported name together with the
                        // Navigation_Imported text.
                        TellThingsHaveBeenChosenForm tTCF = new TellThingsHaveBeenChosenForm(this, mainMenuForm, ProjectFilesListBox.ItemName(ProjectFilesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Imported);
                        tTCF.Visible = true;
                        tTCF.Activate();

                        if (Directory.Exists(mainMenuForm.ex.GetProjectsFolderPath))
                        {
                            try
                            {
                                // Rereading the folder makes the copied name count as local for
                                // the refresh below.
                                saProjectFilesOnThisTPC = Directory.GetFiles(mainMenuForm.ex.GetProjectsFolderPath);

                                for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                                    saProjectFilesOnThisTPC[i] = BackupImportMethods.ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saProjectFilesOnThisTPC[i]);
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }


                        if (bDEBUG == true)
                        {
                            if (saProjectFilesOnThisTPC != null)
                            {
                                Console.WriteLine("\n--Project filesMetaData on disk:");
                                for (int i = 0; i < saProjectFilesOnThisTPC.Length; i++)
                                {
                                    Console.WriteLine("\nsaProjectFilesOnThisTPC[" + i.ToString() + "] = " + saProjectFilesOnThisTPC[i]);
                                }
                            }
                            else
                            {
                                Console.WriteLine("\n--No project filesMetaData on disk.");
                            }
                        }


                        // For local {} and USB {a, b}, importing a fades row 0 and selects row 1;
                        // importing b then fades both rows and selects the last row.
                        bRepaintingBackground = true;

                        ListBoxSettings();
                    }
                }
                else
                {
                    if (bDEBUG == true)
                    {
                        Console.WriteLine("\n--bProjectsFolderExists == false.");
                    }
                }
            }
        }
        #endregion SelectButton_Pressed

        #region CheckIfIdenticalName
        /// <summary>
        /// Performs a linear, case-sensitive exact match that skips null entries; it returns false
        /// for an empty array or a null name.
        /// </summary>
        private bool CheckIfIdenticalName(string[] sReference, string sNameToCompareWith)
        {
            bool bIdenticalName = false;
            for (int i = 0; i < sReference.Length; i++)
            {
                if (sReference[i] != null)
                {
                    if (sReference[i] == sNameToCompareWith)
                    {
                        bIdenticalName = true;
                        break;
                    }
                }
            }
            return bIdenticalName;
        }
        #endregion CheckIfIdenticalName

        #region BackButton_Pressed
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled so that no further presses reach it while the next form opens
            // and this one is disposed.
            this.Enabled = false;

            SettingsForm mesForm = new SettingsForm(mainMenuForm);
            mesForm.Visible = true;
            mesForm.Activate();
            DisposeAndClose();
        }
        #endregion BackButton_Pressed

        /// <summary>
        /// Releases only the designer container here; the buttons and list are disposed in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the designer layout before the constructor applies the standard window settings.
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
    }
}
