/*
 * Lets the user walk a site's folder tree on the office server and pick a plan to import, either
 * as a plan file or as a background file. The constructor stores the site, the folder structure
 * and the starting folder. AddControlsAndCreateObjects then loads every plan of the site once, and
 * PopulateListView shows the subfolders and plans under the current folderID. The list is rebuilt
 * whenever folderID changes: the select buttons move down a level and the back button moves up.
 * Picking a plan hands the full plan array and that plan's index to the import routine, then
 * closes the form.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Controls;
using TorlaLin.HelpClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Background;
using ZalriVia.Business.Entities;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using FolderStructureClass = ClassDefinitions.FolderStructureClass;
using PlanClass = ClassDefinitions.PlanClass;
using SiteClass = ClassDefinitions.SiteClass;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SelectFileAndFolderFromInternetForm : ProjectSetupForm
    {
        #region Variables

        /// <summary>
        /// Filled from the local project names when the controls are created.
        /// </summary>
        private string[] ProjectFilesInSystemAlready = new string[0];
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;
        TwoColumnListBox listBox;
        SiteClass siteClass;
        /// <summary>
        /// Every plan of the site across all folders, loaded once; PopulateListView filters it by
        /// FolderID for each folder shown, so moving between folders never queries the server
        /// again.
        /// </summary>
        PlanClass[] projects;
        /// <summary>
        /// ID of the plan to preselect when the list is built; it is read only while toUpdatePlan
        /// is true.
        /// </summary>
        long projectIDToUpdate;
        /// <summary>
        /// Set only by the constructor that takes a site ID; while it is false, PopulateListView
        /// selects the first entry.
        /// </summary>
        bool toUpdatePlan;
        /// <summary>
        /// Passed on to the import routine and to the site form that Back opens; when true, the
        /// plan comments are not loaded before the import.
        /// </summary>
        bool fromBackGroundMap;
        private FolderStructureClass folderStructure;
        /// <summary>
        /// Folder whose children are currently listed; it starts at the constructor's value and
        /// changes as the user moves down or up, and Back leaves the form once it equals
        /// FolderStructureClass.TopLevelID.
        /// </summary>
        private long folderID;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Used when the site object is already at hand; no plan is preselected because
        /// toUpdatePlan keeps its false default.
        /// </summary>
        public SelectFileAndFolderFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, SiteClass siteClass, bool fromBackGroundMap,FolderStructureClass folderStructureClass,long folderID)
        {
            InitializeComponent();

            this.folderStructure = folderStructureClass;
            this.folderID = folderID;
            this.fromBackGroundMap = fromBackGroundMap;
            this.mainMenuForm = mainMenuFormIncoming;
            this.siteClass = siteClass;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // Must run after the fields are set, because it reads siteClass, folderStructure and
            // folderID to load and filter the list.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reopens the browser on a known site and plan: the site is read by ID from the office
        /// database, and projectIDToUpdate marks the plan to select once the list is built.
        /// </summary>
        public SelectFileAndFolderFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, long siteID, long projectIDToUpdate, bool fromBackGroundMap, FolderStructureClass folderStructureClass, long folderID)
        {
            ProjectFilesInSystemAlready = new string[0];

            InitializeComponent();
            this.folderStructure = folderStructureClass;
            this.folderID = folderID;
            this.fromBackGroundMap = fromBackGroundMap;
            this.mainMenuForm = mainMenuFormIncoming;
            int numberOfBenchmarks = 0;
            using (SqlConnection zalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Records on the main menu form whether opening the office connection failed.
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaConnection);
                siteClass = SiteOperations.GetSiteWithNumberOfBenchmarks(siteID, ref numberOfBenchmarks, zalriViaConnection);
            }
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // Set before AddControlsAndCreateObjects because PopulateListView reads toUpdatePlan
            // and projectIDToUpdate during that call.
            this.toUpdatePlan = true;
            this.projectIDToUpdate = projectIDToUpdate;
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
            // The use and view buttons both run SelectButton_Pressed; the selection handler keeps
            // only one of them visible, and SelectButton_Pressed decides by the selected item's
            // type.
            this.DetailsButton.Pressed += new EventHandler(SelectButton_Pressed);

            try
            {
                // A SqlException is reported and leaves the plan array empty, so the list still
                // shows the folders but no plans.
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
        /// A selected folder shows the view button and a selected plan shows the use button.
        /// </summary>
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // itemTag holds the object passed to AddItem, so this type test tells folders from
            // plans.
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
        /// Adds the subfolders of folderID first and then its plans, so folders always come before
        /// plans; for example, two subfolders and three plans give folders at entries 0–1 and plans
        /// at 2–4.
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

            // When a plan is being updated, the entry whose plan ID equals projectIDToUpdate is
            // selected; otherwise the first entry is.
            if (this.listBox.NumberOfItems > 0)
            {
                if (toUpdatePlan)
                {
                    bool found = false;
                    for (int i = 0; i < this.listBox.NumberOfItems; i++)
                    {
                        if (this.listBox.itemTag[i] is PlanClass && ((PlanClass)this.listBox.itemTag[i]).ID == projectIDToUpdate)
                        {
                            // The index i counts the entries of this folder as they are shown in
                            // the list, folders included.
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
                // With nothing to select, the empty list is drawn directly.
                this.listBox.DrawListBox();
            }
        }

        #endregion

        #region Exit
        /// <summary>
        /// Unhooks the button handlers first, then disposes the controls and closes the form; a new
        /// EventHandler removes the earlier one because delegates with the same target and method
        /// compare equal, and the null checks cover controls that were never created.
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
        /// A folder entry opens that folder and rebuilds the list; a plan entry is imported and the
        /// form closes.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            if (listBox.NumberOfItems > 0)
            {
                if (this.listBox.itemTag[listBox.SelectedIndex] is FolderStructureClass.FolderStructure)
                {
                    FolderStructureClass.FolderStructure folder = (FolderStructureClass.FolderStructure)this.listBox.itemTag[listBox.SelectedIndex];
                    this.folderID = folder.ID;

                    // The list is cleared first because PopulateListView only appends.
                    this.listBox.RemoveAllItems();
                    this.PopulateListView();
                    return;
                }
                PlanClass projectToLoad = (PlanClass)this.listBox.itemTag[listBox.SelectedIndex];
                // The list index can't be passed on, since it counts folders and only this
                // folder's plans, so the plan's position in the full projects array is found by
                // ID; for example, a plan at list entry 2 that is projects[5] gives 5.
                int indexInProjectsStaticArray = 0;
                for (int i = 0; i < projects.Length; i++)
                {
                    if (projects[i].ID == projectToLoad.ID)
                    {
                        indexInProjectsStaticArray = i;
                        break;
                    }
                }
                // for background-files
                if (this.fromBackGroundMap)
                {
                    // Disabling blocks further presses while the import runs before the form
                    // closes.
                    this.Enabled = false;
                    UseFulIOMethods.ImportZalriViaOfficeFile(this.projects, indexInProjectsStaticArray, this, this.zalriViaProjectsValues, this.toUpdatePlan, this.fromBackGroundMap);
                    this.DisposeAndClose();
                }
                // for plan-files
                else
                {
                    this.Enabled = false;
                    // For plan files, the comments are loaded into the selected plan and shown
                    // when needed before the import starts.
                    SiteOperations.GetCommentsToPlanFile(ref projectToLoad);
                    UsefulFormClasses.ShowCommentsIfNecessary(projectToLoad, this.mainMenuForm);
                    UseFulIOMethods.ImportZalriViaOfficeFile(this.projects, indexInProjectsStaticArray, this, this.zalriViaProjectsValues, this.toUpdatePlan, this.fromBackGroundMap);
                    this.DisposeAndClose();
                }
            }
        }



        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // At the top folder, Back opens site selection and passes fromBackGroundMap on; below
            // it, Back climbs one level.
            if (this.folderID == FolderStructureClass.TopLevelID)
            {
                SelectSiteFromInternetForm selectSiteForm = new SelectSiteFromInternetForm(this.mainMenuForm, this.zalriViaProjectsValues, this.fromBackGroundMap);
                selectSiteForm.Visible = true;
                selectSiteForm.Activate();
                this.DisposeAndClose();
            }
            else
            {
                this.listBox.RemoveAllItems();
                // GetParentID gives the folder above, and the list is rebuilt for it before the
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
            // Only the designer container is released here; the buttons and the list are released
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
