/*
 * Lets the user browse a site's folder tree on the office server within the export flow, using the
 * same navigation as the import browser. AddControlsAndCreateObjects loads all plans of the site
 * once. PopulateListView then lists the subfolders and plans under folderID and is rerun whenever
 * the select buttons move down a folder or Back moves up. Choosing a plan entry builds a new plan
 * object for the site and the current user and looks up the file path of the current project by
 * its name. Back at the top folder returns to the export site selection.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.HelpClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using FolderStructureClass = ClassDefinitions.FolderStructureClass;
using PlanClass = ClassDefinitions.PlanClass;
using SiteClass = ClassDefinitions.SiteClass;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SelectFileAndFolderToExportToFromInternetForm : ProjectSetupForm
    {
        #region Variables

        private string[] ProjectFilesInSystemAlready = new string[0];
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;
        TwoColumnListBox listBox;
        SiteClass siteClass;
        /// <summary>
        /// All plans of the site in every folder; PopulateListView keeps only those whose FolderID
        /// equals folderID.
        /// </summary>
        PlanClass[] projects;
        long projectIDToUpdate;
        /// <summary>
        /// The only constructor does not set this, so it keeps its false default and
        /// PopulateListView takes the branch that selects the first entry.
        /// </summary>
        bool toUpdatePlan;
        private FolderStructureClass folderStructure;
        /// <summary>
        /// Folder whose children are listed; it changes when the user opens a folder or presses
        /// Back.
        /// </summary>
        private long folderID;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the site, folder structure and start folder before the controls are built,
        /// because AddControlsAndCreateObjects reads them.
        /// </summary>
        public SelectFileAndFolderToExportToFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, SiteClass siteClass,FolderStructureClass folderStructureClass,long folderID)
        {
            InitializeComponent();
            this.projectIDToUpdate = 0;

            this.folderStructure = folderStructureClass;
            this.folderID = folderID;
            this.mainMenuForm = mainMenuFormIncoming;
            this.siteClass = siteClass;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        #region Initial
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            ProjectFilesInSystemAlready = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(SelectButton_Pressed);

            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            // The use and view buttons both run SelectButton_Pressed; only one of them is visible,
            // depending on whether a folder or a plan is selected.
            this.DetailsButton.Pressed += new EventHandler(SelectButton_Pressed);

            try
            {
                // A SqlException is reported and leaves an empty plan array, so only folders
                // appear.
                projects = SiteOperations.GetAllPlans(siteClass.ID, true);
            }
            catch (SqlException e)
            {
                UseFulIOMethods.HandleSqlException(e, this.mainMenuForm);
                projects = new PlanClass[0];
            }

            // create the controls
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm);
            this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

            this.PopulateListView();
        }

        /// <summary>
        /// A folder shows the view button and a plan shows the use button.
        /// </summary>
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBox.itemTag[listBox.SelectedIndex] is FolderStructureClass.FolderStructure)
            {
                this.NextButton.Visible = false;
                this.DetailsButton.Visible = true;
            }
            else
            {
                this.NextButton.Visible = true;
                this.DetailsButton.Visible = false;
            }

        }

        /// <summary>
        /// Subfolders of folderID come first and that folder's plans after them; each entry's
        /// itemTag holds the added object, which the select handler tests by type.
        /// </summary>
        private void PopulateListView()
        {
            for (int i = 0; i < this.folderStructure.Folders.Count; i++)
            {
                if (this.folderStructure.Folders[i].ParentID == this.folderID)
                {
                    this.listBox.AddItem(this.folderStructure.Folders[i]);
                }
            }
            for (int i = 0; i < this.projects.Length; i++)
            {
                if (this.projects[i].FolderID == this.folderID)
                {
                    this.listBox.AddItem(this.projects[i]);
                }
            }

            // With the default toUpdatePlan, the first entry is selected; an empty list is drawn
            // directly instead.
            if (this.listBox.NumberOfItems > 0)
            {
                if (toUpdatePlan)
                {
                    bool found = false;
                    for (int i = 0; i < projects.Length; i++)
                    {
                        if (projects[i].ID == projectIDToUpdate)
                        {
                            this.listBox.SelectedIndex = i;
                            found = true;
                            break;
                        }
                        if (!found)
                        {
                            this.listBox.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.listBox.SelectedIndex = 0;
                }
            }
            else
            {
                this.listBox.DrawListBox();
            }
        }

        #endregion

        #region Exit
        /// <summary>
        /// Removes the button handlers, then disposes the buttons, the picture box and the list,
        /// and closes the form; the null checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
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
        /// On a non-empty list, a folder entry opens that folder, and a plan entry goes on to
        /// prepare the export.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            if (listBox.NumberOfItems > 0)
            {
                if (this.listBox.itemTag[listBox.SelectedIndex] is FolderStructureClass.FolderStructure)
                {
                    FolderStructureClass.FolderStructure folder = (FolderStructureClass.FolderStructure)this.listBox.itemTag[listBox.SelectedIndex];
                    this.folderID = folder.ID;

                    // Cleared first because PopulateListView only appends.
                    this.listBox.RemoveAllItems();
                    this.PopulateListView();
                    return;
                }
                // The new plan gets the site ID, 0 and the logged-in user's ID.
                PlanClass newProject = new PlanClass(siteClass.ID, 0, this.mainMenuForm.UserClass.ID);
                // get the file-path
                string[] projectPath = this.mainMenuForm.zalriViaProjectSettingsIO.GetProjectPath(zalriViaProjectsValues.sProjectName, this.mainMenuForm);
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // At the top folder, Back opens the export site selection and closes this form;
            // otherwise it climbs to the parent folder.
            if (this.folderID == FolderStructureClass.TopLevelID)
            {
                SelectSiteToExportToFromInternetForm selectSiteForm = new SelectSiteToExportToFromInternetForm(this.mainMenuForm, this.zalriViaProjectsValues);
                selectSiteForm.Visible = true;
                selectSiteForm.Activate();
                this.DisposeAndClose();
            }
            else
            {
                this.listBox.RemoveAllItems();
                // The parent folder becomes current, and the list is rebuilt for it before the
                // form is enabled again.
                this.folderID = this.folderStructure.GetParentID(this.folderID);
                this.PopulateListView();
                this.Enabled = true;
            }
        }

        #endregion

        #endregion
        #region Windows Form Designer generated code


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the form's own controls are released
            // in DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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

        #endregion
    }
}
