/*
 * Lists .xml or .dc files found on an attached USB drive so the user can pick one to import as a
 * custom localization. The file type passed in chooses the extension: any type containing "xml",
 * in any case, gives *.xml, and anything else gives *.dc. GetFilesList fills the filepaths array
 * with full paths and returns the sorted bare file names shown in the list. ImportButton_Pressed
 * maps the chosen name back to a full path through that array and opens CustomLocalizationForm.
 * With no files, a single placeholder message is shown and Import is hidden.
 */
namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    #region Using Directives

    using ZalriVia.Common.Utilities.FileUtilities;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms;
    using TorlaLin.Forms.MainMenu;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;

    #endregion

    public class ListLocalizationFilesForm : ZalriViaForm
    {
        #region Fields

        private PictureBoxButton BackButton;
        private OneColumnListBox listBox;
        private PictureBoxButton ImportButton;
        /// <summary>
        /// Full paths from the latest scan, which ImportButton_Pressed searches to turn a displayed
        /// name back into a path; it stays null when no USB drive was found.
        /// </summary>
        private string[] filepaths;

        /// <summary>String indicating the preselected file type.</summary>
        private string selectedFileType;
        private Container components = null;

        #endregion

        public ListLocalizationFilesForm(MainMenuForm mainMenuFormIncoming, string selectedFileType)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.selectedFileType = selectedFileType;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                ImportButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                ImportButton.Pressed += new System.EventHandler(ImportButton_Pressed);

                listBox = new OneColumnListBox(this, selectedFileType, string.Empty, mainMenuForm);
                // Index 0 is chosen here and applied to SelectedIndex once the files are added, so
                // the first name in sorted order is preselected.
                listBox.ChosenItem = 0;

                List<string> files = GetFilesList();

                // With no files, the placeholder text is the only list item and Import is hidden,
                // so the placeholder is never sent on as a file name.
                if (files.Count == 0)
                {
                    listBox.AddItem(mainMenuForm.allTextStrings.LocalizationNoFiles);
                    ImportButton.Visible = false;
                    listBox.DrawListBox();
                }
                else
                {
                    foreach (string p in files)
                    {
                        listBox.AddItem(p);
                    }

                    listBox.SelectedIndex = listBox.ChosenItem;
                }
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private List<string> GetFilesList()
        {
            string filepath = string.Empty;
            List<string> fileDC = new List<string>();

            // The drive's path comes back through the ref argument; without a drive the returned
            // list stays empty and filepaths keeps its previous value.
            if (StartupPaths.IsUSBDriveAttached(ref filepath) == true)
            {
                // Any type containing "xml" in any case selects *.xml; every other value,
                // including an empty one, selects *.dc.
                if (selectedFileType.ToLower().Contains("xml"))
                {
                    filepaths = Directory.GetFiles(filepath, "*.xml");
                }
                else
                {
                    filepaths = Directory.GetFiles(filepath, "*.dc");
                }

                foreach (string localFilePath in filepaths)
                {
                    fileDC.Add(Path.GetFileName(localFilePath));
                }
            }

            // Sorts with the default culture-aware comparer, so "a.dc" comes before "B.dc",
            // although an ordinal sort would put "B.dc" first.
            fileDC.Sort();
            return fileDC;
        }

        #region PictureBox Pressed/Changed Methods

        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            string selectedfilepath = null;

            // The placeholder row also counts as an item, but Import is hidden in that case.
            if (listBox.NumberOfItems > 0)
            {
                string selectedDC = listBox.SelectedItemName;

                // The first full path whose file name equals the selected name is used.
                foreach (string p in filepaths)
                {
                    // Ordinal comparison matches the exact name produced by Path.GetFileName
                    // during the scan; if nothing matches, null is passed to
                    // CustomLocalizationForm.
                    if (string.Equals(Path.GetFileName(p), selectedDC, StringComparison.Ordinal))
                    {
                        selectedfilepath = p;
                        break;
                    }
                }

                new CustomLocalizationForm(mainMenuForm, selectedfilepath) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always returns to AddLocalizationsForm, whatever file type was chosen.
            new AddLocalizationsForm(mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        #endregion

        #region IForm Methods

        public override void DisposeAndClose()
        {
            // Null checks cover a constructor that stopped at a caught OutOfMemoryException before
            // these controls were created.
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        #region Dispose Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ListLocalizationFilesForm";
            this.Text = "ListLocalizationFilesForm";
            this.ResumeLayout(false);
        }
    }
}
