/*
 * Lists the background map files passed in by the caller and starts importing the one the user
 * picks. Files are shown sorted, with the name and the extension in separate columns, and the
 * chosen name is compared with the maps already stored in the project. A name clash opens an
 * overwrite confirmation that is given this form, which stays open but disabled; otherwise the
 * import form opens and this form is disposed. Back returns to the choice between making a map
 * here and importing one.
 */
using System;
using System.IO;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
    public class ImportZalriViaBackGroundMapFilesForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private TwoColumnListBox listBox;
        /// <summary>
        /// Names of maps already in the project; it starts as an empty array and is filled during
        /// setup.
        /// </summary>
        private string[] ProjectFilesInSystemAlready = new string[0];
        /// <summary>
        /// Full file names as received; Array.Sort reorders this same array in place during setup,
        /// so after that its entry i matches list row i.
        /// </summary>
        private string[] ProjectFilesOnUSBWithFileEnding;
        private string sProjectName;
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ImportZalriViaBackGroundMapFilesForm(MainMenuForm mainMenuFormIncoming,
            string[] saProjectFilesOnUSBIncoming, string sProjectNameIncoming,
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            sProjectName = sProjectNameIncoming;
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            toReturnTo = toReturnToIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            // Read once when the form is built, and used for every later clash check.
            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames(sProjectName);
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap,
                mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // Sorting before the rows are added keeps row i and array entry i in step, which
            // SelectButton_Pressed relies on.
            Array.Sort(ProjectFilesOnUSBWithFileEnding);
            listBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Name;
            listBox.SecondSmallHeading = mainMenuForm.allTextStrings.String_Type;
            for (var i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
            {
                // A file named Site.xml gives the row Site in the name column and xml in the type
                // column.
                listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
                listBox.AddItemSecondColum(Path.GetExtension(ProjectFilesOnUSBWithFileEnding[i]).Replace(".", string.Empty));
            }
            // Preselects the first file when any exist; otherwise the empty list is only drawn.
            if (listBox.NumberOfItems > 0)
                listBox.SelectedIndex = 0;
            else
                listBox.DrawListBox();
        }

        /// <summary>
        /// Detaches the handlers, disposes the buttons, picture box and list, then closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (SelectButton != null) SelectButton.Pressed -= SelectButton_Pressed;

            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (listBox != null)
                listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Returns before anything changes if no row is selected or the index is outside the
            // file array.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= ProjectFilesOnUSBWithFileEnding.Length)
                return;
            // Disabling the form first stops further presses while the next form is created.
            Enabled = false;
            var tempFileUsedName = ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
            // The clash check compares the name without extension to the stored map names with an
            // exact, case-sensitive match, while the full file name is what is passed on.
            var tempFileName = listBox.ItemName(listBox.SelectedIndex);
            var bAlreadyExisting = false;
            for (var i = 0; i < ProjectFilesInSystemAlready.Length; i++)
                if (ProjectFilesInSystemAlready[i] == tempFileName)
                {
                    bAlreadyExisting = true;
                    break;
                }

            // On a clash this form is left open and disabled and passed to the overwrite form.
            if (bAlreadyExisting)
            {
                var tempForm = new OverwriteBackGroundMapYesNoForm(mainMenuForm, this, sProjectName, tempFileUsedName,
                    ProjectFilesOnUSBWithFileEnding, toGoWhenBackPushed, toReturnTo);
                tempForm.Visible = true;
                tempForm.Activate();
            }
            else
            {
                // Without a clash the import form gets the full file name and the whole list, and
                // this form is closed.
                var tempForm = new ShowWhenImportingBackGroundMapForm(mainMenuForm, tempFileUsedName,
                    ProjectFilesOnUSBWithFileEnding, toGoWhenBackPushed, toReturnTo, sProjectName, false);
                tempForm.Visible = true;
                tempForm.Activate();
                DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables the form, then hands back to the make-or-import choice before closing.
            Enabled = false;
            var tempForm = new MakeInZalriViaOrImportBackGroundInfoForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the other controls are released in
            // DisposeAndClose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
