/*
 * Lists project files found on a source (Cyrerex, the office or a USB pen) and imports the one the
 * user selects. AddControlsAndCreateObjects loads the names of projects already in the system,
 * fills a two-column list with each file's name and extension, and preselects a row.
 * SelectButton_Pressed checks for a name clash, asks before overwriting, and hands the file to
 * UseFulIOMethods.ImportZalriViaFiles with an id and timestamp that depend on the source, after
 * which the form closes. Back goes to MakeInZalriViaOrImportForm. Rows are added in the same order
 * as ProjectFilesOnUSBWithFileEnding, so a row index also indexes that array.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ClassOfThePointList;
using ClassOfKoFile;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using CyrerexMathLibraryDotNET;
using System.Reflection;
using ClassOfGeodeticPointList;
using ZalriVia.AmbassadorToTheCloudCE;
using ZalriViaImages;
using IxraVoCE;
using ZalriVia.LanguageTextStrings;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
    class ImportZalriViaProjectFilesForm : ProjectSetupForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton SelectButton;
        TwoColumnListBox listBox;
        /// <summary>
        /// Names of projects already stored; filled when the controls are built and used for the
        /// overwrite check.
        /// </summary>
        string[] ProjectFilesInSystemAlready = new string[0];
        /// <summary>
        /// Full paths of the files offered for import; list row i describes entry i.
        /// </summary>
        string[] ProjectFilesOnUSBWithFileEnding;
        SourceOfProjectFile sourceOfProject;
        Int64 projectID;
        DateTime dateTimeAssociatedWithFile;
        /// <summary>
        /// When true, the current project is preselected and the flag is passed on to the import.
        /// </summary>
        bool toExchange;
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The id and timestamp given here are only used for office imports.
        /// </summary>
        internal ImportZalriViaProjectFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, SourceOfProjectFile sourceOfProject, Int64 projectID, DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            this.InitializeComponent();
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            mainMenuForm = mainMenuFormIncoming;
            ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.toExchange = toExchange;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Projects, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            listBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Name;
            listBox.SecondSmallHeading = mainMenuForm.allTextStrings.String_Type;            

            // Projects from Cyrerex are shown with names reformatted by GetNamesInCyrerexFormat,
            // which must return one name per path or the loop below goes out of range.
            if (sourceOfProject == SourceOfProjectFile.Cyrerex)
            {
                string[] nameStringsInCyrerexFormat = UsefulStringMethods.GetNamesInCyrerexFormat(ProjectFilesOnUSBWithFileEnding);

                for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
                {
                    listBox.AddItem(nameStringsInCyrerexFormat[i]);
                    // The second column shows the extension without its dot; for example, a path
                    // ending in Road.xml gives xml.
                    listBox.AddItemSecondColum(Path.GetExtension(ProjectFilesOnUSBWithFileEnding[i]).Replace(".", String.Empty));
                }
            }
            else
            {
                for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
                {
                    // Other sources show the file name without folder or extension; for example, a
                    // path ending in Road.xml shows as Road.
                    listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
                    listBox.AddItemSecondColum(Path.GetExtension(ProjectFilesOnUSBWithFileEnding[i]).Replace(".", String.Empty));
                }
            }
            
            if (listBox.NumberOfItems > 0)
            {
                if (toExchange)
                {
                    // indexOfProject starts at 0, so the first row stays selected unless Contains
                    // sets another index for the current project.
                    int indexOfProject = 0;
                    UsefulStringMethods.Contains(listBox, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ref indexOfProject);
                    listBox.SelectedIndex = indexOfProject;
                }
                else
                {
                    listBox.SelectedIndex = 0;
                }
            }
            else
            {
                // With no rows no selection is made, so the list is drawn directly to show its
                // empty state.
                listBox.DrawListBox();
            }
        }

        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
            }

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

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The form stays disabled while the selection is handled and is re-enabled only on the
            // paths that do not import and close.
            this.Enabled = false;
            
            if (listBox.NumberOfItems > 0)
            {
                string sFileName = ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
                string sProjectName = listBox.ItemName(listBox.SelectedIndex);
                
                bool bProjectNameExistsInSystemAlready = false;
                for (int PtN = 0; PtN < ProjectFilesInSystemAlready.Length; PtN++)
                {
                    // Dots are removed from the list name before comparing, so a file listed as
                    // Road.v2 clashes with a stored project named Roadv2.
                    if (ProjectFilesInSystemAlready[PtN] == sProjectName.Replace(".", ""))
                    {
                        bProjectNameExistsInSystemAlready = true;
                        break;
                    }
                }

                if (bProjectNameExistsInSystemAlready)
                {
                    OverwriteProjectYesNoForm overwriteProjectYesNoForm = new OverwriteProjectYesNoForm(mainMenuForm, sProjectName);
                    // Only DialogResult.OK imports; any other answer leaves the form open and
                    // usable again.
                    if (overwriteProjectYesNoForm.ShowDialog() == DialogResult.OK)
                    {
                        ImportFiles(sFileName, sProjectName);
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }
                else
                {
                    ImportFiles(sFileName, sProjectName);
                }
            }
            else
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Each source passes its own id and timestamp: Cyrerex uses the file's last write time,
        /// office files use the id and time given to the constructor, and USB files use the current
        /// time with id 0.
        /// </summary>
        void ImportFiles(string sFileName, string sProjectName)
        {
            switch (sourceOfProject)
            {
                case SourceOfProjectFile.Cyrerex:
                    Import(sFileName, sProjectName, SourceOfProjectFile.Cyrerex, 0, File.GetLastWriteTime(sFileName), toExchange);
                    break;
                case SourceOfProjectFile.ZalriViaOffice:
                    Import(sFileName, sProjectName, SourceOfProjectFile.ZalriViaOffice, projectID, dateTimeAssociatedWithFile, toExchange);
                    break;
                case SourceOfProjectFile.USBPen:
                    Import(sFileName, sProjectName, SourceOfProjectFile.USBPen, 0, DateTime.Now, toExchange);
                    break;
            }
            // The form closes after the import call, and also when the source matches none of the
            // cases and nothing is imported.
            DisposeAndClose();
        }

        void Import(string sFileName, string sProjectName, SourceOfProjectFile sourceOfProject, long projectID, System.DateTime dateTimeAssociatedWithFile, bool toExchange)
        {
            // This form and the full file list are passed along with the chosen file and name.
            UseFulIOMethods.ImportZalriViaFiles(sFileName, sProjectName, mainMenuForm, zalriViaProjectsValues, this, ProjectFilesOnUSBWithFileEnding, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchange);
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The previous step is built from the same project values and shown before this form
            // closes.
            MakeInZalriViaOrImportForm makeInZalriViaOrImportForm = new MakeInZalriViaOrImportForm(zalriViaProjectsValues);
            makeInZalriViaOrImportForm.Visible = true;
            makeInZalriViaOrImportForm.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only DPI scaling, scrolling and the 638 by 455 client size; all controls are added
        /// in AddControlsAndCreateObjects.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            this.ResumeLayout(false);
        }
    }
}
