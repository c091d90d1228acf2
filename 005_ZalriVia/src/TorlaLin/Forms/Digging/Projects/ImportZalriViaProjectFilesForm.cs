/*
 * Lets the user pick one project file from an external source and import it. The list shows each
 * file's name and extension in two columns, filled index for index from the file array. Existing
 * project names are loaded at the same time, so picking a name already in the system asks for
 * confirmation before overwriting. The chosen source decides which project id and timestamp go
 * with the import. The import is handed to UseFulIOMethods.ImportZalriViaFiles, and then the form
 * closes. Back returns to MakeInZalriViaOrImportForm.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
    public class ImportZalriViaProjectFilesForm : ProjectSetupForm
    {
        /// <summary>
        /// saProjectFilesOnUSBIncoming holds file names with their extension. List rows map to it
        /// index for index. projectID and dateTimeAssociatedWithFile are only used for
        /// ZalriViaOffice files. toExchange preselects the current project.
        /// </summary>
        public ImportZalriViaProjectFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, HelpClasses.ZalriViaProjectsValues zalriViaProjectValuesIncoming, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            this.InitializeComponent();
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            this.mainMenuForm = mainMenuFormIncoming;
            this.ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.toExchange = toExchange;
            // Every field is set before AddControlsAndCreateObjects, which reads sourceOfProject,
            // toExchange and the file array.
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            // Loaded once here, and SelectButton_Pressed compares the picked name against this
            // list.
            this.ProjectFilesInSystemAlready = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.SelectButton.Pressed += this.SelectButton_Pressed;
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Projects, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
            this.listBox.FirstSmallHeading = this.mainMenuForm.allTextStrings.String_Name;
            this.listBox.SecondSmallHeading = this.mainMenuForm.allTextStrings.String_Type;
            if (this.sourceOfProject == SourceOfProjectFile.Cyrerex)
            {
                // Cyrerex display names come from GetNamesInCyrerexFormat and are indexed by the
                // same i as the file array. That method must therefore return at least as many
                // names as there are files.
                string[] array = UsefulStringMethods.GetNamesInCyrerexFormat(this.ProjectFilesOnUSBWithFileEnding);
                for (int i = 0; i < this.ProjectFilesOnUSBWithFileEnding.Length; i++)
                {
                    this.listBox.AddItem(array[i]);
                    // The type column is the extension without its dot: "site.xml" gives "xml".
                    this.listBox.AddItemSecondColum(Path.GetExtension(this.ProjectFilesOnUSBWithFileEnding[i]).Replace(".", string.Empty));
                }
            }
            else
            {
                for (int j = 0; j < this.ProjectFilesOnUSBWithFileEnding.Length; j++)
                {
                    // Other sources show the file name without folder or extension, so "site.xml"
                    // becomes "site".
                    this.listBox.AddItem(Path.GetFileNameWithoutExtension(this.ProjectFilesOnUSBWithFileEnding[j]));
                    this.listBox.AddItemSecondColum(Path.GetExtension(this.ProjectFilesOnUSBWithFileEnding[j]).Replace(".", string.Empty));
                }
            }
            // An empty list is drawn and left with no selection. SelectButton_Pressed checks
            // NumberOfItems before indexing.
            if (this.listBox.NumberOfItems <= 0)
            {
                this.listBox.DrawListBox();
                return;
            }
            if (this.toExchange)
            {
                // Starts at 0 and is passed by reference, so Contains can move it to the row
                // matching the current project.
                int selectedIndex = 0;
                UsefulStringMethods.Contains(this.listBox, this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ref selectedIndex);
                this.listBox.SelectedIndex = selectedIndex;
                return;
            }
            this.listBox.SelectedIndex = 0;
        }

        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= this.SelectButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The form is disabled while the press is handled. It is enabled again only on the paths
        /// that stay here: an empty list or a declined overwrite. Import paths close the form
        /// instead.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            if (this.listBox.NumberOfItems > 0)
            {
                // The file path is taken at the selected row's index, which works because rows
                // were added in the same order as the file array.
                string text = this.ProjectFilesOnUSBWithFileEnding[this.listBox.SelectedIndex];
                string sProjectName = this.listBox.ItemName(this.listBox.SelectedIndex);
                bool flag = false;
                for (int i = 0; i < this.ProjectFilesInSystemAlready.Length; i++)
                {
                    // Names are compared exactly after every dot is removed from the display name,
                    // so "site.v2" matches an existing "sitev2". The first match is enough.
                    if (this.ProjectFilesInSystemAlready[i] == sProjectName.Replace(".", ""))
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    OverwriteProjectYesNoForm overwriteProjectYesNoForm = new OverwriteProjectYesNoForm(this.mainMenuForm, sProjectName);
                    // Only DialogResult.OK goes on to import, and any other result re-enables the
                    // form.
                    if (overwriteProjectYesNoForm.ShowDialog() == DialogResult.OK)
                    {
                        this.ImportFiles(text, sProjectName);
                        return;
                    }
                    base.Enabled = true;
                    return;
                }
                else
                {
                    this.ImportFiles(text, sProjectName);
                }
            }
            else
            {
                base.Enabled = true;
            }
        }

        /// <summary>
        /// Cyrerex imports get id 0 and the file's last write time. ZalriViaOffice imports get the
        /// id and time given to the constructor, and USB pen imports get id 0 and the current time.
        /// Any other source imports nothing, but the form still closes.
        /// </summary>
        private void ImportFiles(string sFileName, string sProjectName)
        {
            switch (this.sourceOfProject)
            {
                case SourceOfProjectFile.Cyrerex:
                    this.Import(sFileName, sProjectName, SourceOfProjectFile.Cyrerex, 0L, File.GetLastWriteTime(sFileName), this.toExchange);
                    break;
                case SourceOfProjectFile.ZalriViaOffice:
                    this.Import(sFileName, sProjectName, SourceOfProjectFile.ZalriViaOffice, this.projectID, this.dateTimeAssociatedWithFile, this.toExchange);
                    break;
                case SourceOfProjectFile.USBPen:
                    this.Import(sFileName, sProjectName, SourceOfProjectFile.USBPen, 0L, DateTime.Now, this.toExchange);
                    break;
            }
            this.DisposeAndClose();
        }

        private void Import(string sFileName, string sProjectName, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            // Also passes this form and the whole file array along with the chosen file.
            UseFulIOMethods.ImportZalriViaFiles(sFileName, sProjectName, this.mainMenuForm, this.zalriViaProjectsValues, this, this.ProjectFilesOnUSBWithFileEnding, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, then the previous wizard screen is opened with the same
            // project values before this one closes.
            base.Enabled = false;
            MakeInZalriViaOrImportForm makeInZalriViaOrImportForm = new MakeInZalriViaOrImportForm(this.zalriViaProjectsValues);
            makeInZalriViaOrImportForm.Visible = true;
            makeInZalriViaOrImportForm.Activate();
            this.DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Name = "ImportProjectFilesForm";
            base.Text = "ImportProjectFilesForm";
            base.ResumeLayout(false);
        }

        private PictureBoxButton BackButton;

        private PictureBoxButton SelectButton;

        private TwoColumnListBox listBox;

        private string[] ProjectFilesOnUSBWithFileEnding;

        /// <summary>
        /// Starts as an empty array and is replaced in AddControlsAndCreateObjects.
        /// </summary>
        private string[] ProjectFilesInSystemAlready = new string[0];

        private SourceOfProjectFile sourceOfProject;

        private long projectID;

        private DateTime dateTimeAssociatedWithFile;

        /// <summary>
        /// When true, the current project's row is preselected, and the flag is also handed on to
        /// the import.
        /// </summary>
        private bool toExchange;

        private IContainer components;
    }
}
