/*
 * Lists the files in the first dependency folder and offers Back, Import, Info and Delete for
 * them. AddControlsAndCreateObjects reads the folder through GetAllFileNamesInDependencyFolder.
 * Each action opens another form and closes this one: Info opens FilesInfoForm for the selected
 * name, Import opens LocalizerFileImportForm with the files of an attached USB drive, and Back
 * goes to LocalizerForm. A confirmed delete removes the file and reopens a fresh FilesDetailsForm
 * so the list is rebuilt. IsFileInUse compares names with the current localization's dependencies
 * to pick the confirmation text.
 */
using ZalriVia.Geodesy;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    public class FilesDetailsForm : ZalriViaForm
    {
        #region Fields
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton ImportButton;
        private TorlaLin.Controls.PictureBoxButton DeleteButton;

        private OneColumnListBox listBox;
        private TorlaLin.Controls.PictureBoxButton InfoButton;
        /// <summary>
        /// First entry of DependencyManager.DependenciesPaths, read once in the constructor; file
        /// paths are built by joining it and a file name with a backslash.
        /// </summary>
        private string filepath;
        private IContainer components;
        #endregion Fields

        #region Constructors
        public FilesDetailsForm(MainMenuForm mainMenuFormIncoming) : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            filepath = DependencyManager.DependenciesPaths[0];
            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Methods

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                // Built as the standard New button, then relabelled and given the import image.
                ImportButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
                ImportButton.TextString = mainMenuForm.allTextStrings.Navigation_Import;
                ImportButton.Image = ImageFileRetriever.import1();
                ImportButton.Pressed += ImportButton_Pressed;

                InfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.information1_128x128(), mainMenuForm.allTextStrings.Project_Info);
                InfoButton.Pressed += InfoButton_Pressed;

                DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
                DeleteButton.Pressed += DeleteButton_Pressed;

                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Files, string.Empty, mainMenuForm);
                listBox.ChosenItem = 0;

                var fileNames = GetAllFileNamesInDependencyFolder();

                // With no files, Delete and Info are hidden and a "none" placeholder row is drawn,
                // so those handlers cannot act on that row; the early return skips setting
                // SelectedIndex.
                if (fileNames.Count == 0)
                {
                    DeleteButton.Visible = false;
                    InfoButton.Visible = false;
                    listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                    listBox.DrawListBox();
                    return;
                }

                foreach (var fileName in fileNames)
                {
                    listBox.AddItem(fileName);
                }

                listBox.SelectedIndex = listBox.ChosenItem;
            }
            catch (OutOfMemoryException)
            {

            }

        }


        private bool IsFileInUse(string fileName)
        {
            // True when any dependency of mainMenuForm.localization has exactly this file name,
            // compared with case-sensitive string equality.
            return mainMenuForm.localization.Dependencies.Where(dependency => dependency.FileName == fileName).Any();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            var isFileInUse = IsFileInUse(listBox.SelectedItemName);
            // The in-use question is chosen when the current localization depends on the file;
            // either format receives the file name as argument {0}.
            var confirmMessage = string.Format(isFileInUse ? mainMenuForm.allTextStrings.FileInUseDeleteQuestion : mainMenuForm.allTextStrings.FileDeleteQuestion, listBox.SelectedItemName);
            var messageBox = new MessageBoxDP(mainMenuForm, confirmMessage, MessageBoxDP.Buttons.YesAndNo);
            var dialogResult = messageBox.ShowDialog();
            if (dialogResult == DialogResult.Yes)
            {
                var file = listBox.SelectedItemName;
                // Runs only after Yes; any other dialog result leaves the file and the form
                // untouched.
                System.IO.File.Delete(filepath +"\\"+ file);
                // A new instance re-reads the folder, so the deleted file drops out of the list.
                var dependFilesForm = new FilesDetailsForm(this.mainMenuForm) { Visible = true };
                dependFilesForm.Activate();
                DisposeAndClose();
            }
        }
        private IList<string> GetAllFileNamesInDependencyFolder()
        {
            IList<string> fileNames = new System.Collections.Generic.List<string>();

            // A missing folder yields an empty list, which AddControlsAndCreateObjects shows as
            // the "none" row.
            if (!Directory.Exists(filepath))
            {
                return fileNames;
            }

            // Directory.GetFiles returns top-level files only, and Path.GetFileName keeps just the
            // name, e.g. "folder\\a.xml" becomes "a.xml".
            var filePaths = Directory.GetFiles(filepath);

            foreach (var path in filePaths)
            {
                fileNames.Add(Path.GetFileName(path));
            }

            return fileNames;
        }

        private void InfoButton_Pressed(object sender, EventArgs e)
        {
            var fileName = listBox.SelectedItemName;
            var infoForm = new FilesInfoForm(mainMenuForm, fileName) { Visible = true };
            infoForm.Activate();
            DisposeAndClose();
        }

        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            var usbPath = string.Empty;
            // IsUSBDriveAttached writes the drive path into usbPath through ref; it is read only
            // when the call returns true.
            if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref usbPath)) //get the attached usb drivepath
            {
                // Only files at the root of the drive are offered for import.
                string[] selectableFiles = Directory.GetFiles(usbPath);

                LocalizerFileImportForm importForm = new LocalizerFileImportForm(mainMenuForm, selectableFiles) { Visible = true };
                importForm.Activate();
                DisposeAndClose();
                return;
            }

            // Without a USB drive an error form opens and this form is not closed.
            GeneralErrorForm errorForm = new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true };
            errorForm.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            var localizerForm = new LocalizerForm(this.mainMenuForm) { Visible = true };
            localizerForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (InfoButton != null)
            {
                InfoButton.Dispose();
            }

            if (ImportButton != null)
            {
                ImportButton.Dispose();
            }
            if (DeleteButton != null)
            {
                DeleteButton.Dispose();
            }
            // Each button and the list box created in AddControlsAndCreateObjects is disposed,
            // where it exists, before the form closes.
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FilesDetailsForm";
            this.Text = "FilesDetailsForm";
            this.ResumeLayout(false);
        }
        #endregion Methods
    }
}
