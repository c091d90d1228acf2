/*
 * Lets the user browse one site's folder tree from the office database and pick a plan to import,
 * either as a new project or to update an existing one. One constructor takes a site that is
 * already loaded. The other loads the site by ID and turns on update mode, with the plan ID to
 * preselect. AddControlsAndCreateObjects fetches every plan of the site once; PopulateListView
 * then lists the subfolders and plans whose parent is the current folderID, so moving between
 * folders only changes folderID and refills the list. Choosing a plan passes the whole plans
 * array, and the plan's position in it, to ImportZalriViaOfficeFile and closes the form.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ClassDefinitions;
using System.Data.SqlClient;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using System.Windows.Forms;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for SelectFileAndFolderFromInternetForm.
    /// </summary>
    internal class SelectFileAndFolderFromInternetForm : ProjectSetupForm
    {
        //Needed to be able to dispose the designer:
        #region "Windows Form Designer generated code "
        private System.ComponentModel.IContainer components;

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

        //Required by the Windows Form Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // AutoScaleBaseSize
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // AutoScroll
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// NextButton and DetailsButton share one handler, and only one of them is visible at a
        /// time, depending on whether the selected entry is a folder or a plan.
        /// </summary>
        private PictureBoxButton BackButton, NextButton, DetailsButton;

        private string[] ProjectFilesInSystemAlready = new string[] { };


        /// <summary>
        /// Each entry is tagged through itemTag with either a FolderStructureClass.FolderStructure
        /// or a PlanClass, and the handlers branch on that tag's type.
        /// </summary>
        private TwoColumnListBox listBox;
        private SiteClass siteClass;
        /// <summary>
        /// All plans of the site across every folder, as returned by GetAllPlans; positions in this
        /// array differ from list indexes.
        /// </summary>
        private PlanClass[] projects;
        /// <summary>
        /// Set only by the siteID constructor, together with toUpdatePlan.
        /// </summary>
        private long projectIDToUpdate;
        /// <summary>
        /// fromBackGroundMap decides whether comments are fetched before import and is passed back
        /// to the site list on Back.
        /// </summary>
        private bool toUpdatePlan, fromBackGroundMap;


        private FolderStructureClass folderStructure;
        /// <summary>
        /// The folder whose contents are shown; it starts at the value passed in, moves down when a
        /// folder is opened and moves up on Back.
        /// </summary>
        private long folderID;

        internal SelectFileAndFolderFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, ClassDefinitions.SiteClass siteClass, bool fromBackGroundMap, FolderStructureClass folderStructureClass, long folderID)
        {
            InitializeComponent();
            this.folderStructure = folderStructureClass;
            this.folderID = folderID;
            this.fromBackGroundMap = fromBackGroundMap;
            mainMenuForm = mainMenuFormIncoming;
            this.siteClass = siteClass;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();

        }

        internal SelectFileAndFolderFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, long siteID, long projectIDToUpdate, bool fromBackGroundMap, FolderStructureClass folderStructureClass, long folderID)
        {
            ProjectFilesInSystemAlready = new string[] { };

            InitializeComponent();
            this.folderStructure = folderStructureClass;
            this.folderID = folderID;
            this.fromBackGroundMap = fromBackGroundMap;
            mainMenuForm = mainMenuFormIncoming;
            int nrBenchmarks;
            // This connection is used only to load the site record; the plans are read later
            // through GetAllPlans, which is not given this connection.
            using (SqlConnection cnnOffice = new SqlConnection(DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
				// A failed open is recorded on mainMenuForm, but the site lookup is still
				// attempted.
				mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(cnnOffice);

                this.siteClass = ZalriVia.DatabaseOperationsZalriViaCloud.SiteOperations.GetSiteWithNumberOfBenchmarks(siteID, out nrBenchmarks, cnnOffice);
            }
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // Only this constructor turns on update mode, so PopulateListView will look for
            // projectIDToUpdate to preselect.
            this.toUpdatePlan = true;
            this.projectIDToUpdate = projectIDToUpdate; ;
            AddControlsAndCreateObjects();
        }


        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(SelectButton_Pressed);
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(SelectButton_Pressed);
            try
            {
                // siteClass must already be set here, which is why both constructors assign it
                // before calling AddControlsAndCreateObjects.
                projects = ZalriVia.DatabaseOperationsZalriViaCloud.SiteOperations.GetAllPlans(siteClass.ID, true);
            }
            catch (SqlException ex)
            {
				MyTrace.Write("SelectFileAndFolderFromInternetForm can't read in the ZalriVia Office database for Sql Online Exception: " + ex.Message);
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);                
                // On a database error the form still opens and lists only folders; if there are no
                // folders either, the empty list is drawn and the select handler does nothing.
                projects = new PlanClass[] { };
            }


            listBox = new TwoColumnListBox(this, mainMenuForm);
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
            PopulateListView();  

        }

        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a folder shows DetailsButton to open it; selecting a plan shows NextButton
            // to import it.
            if (listBox.itemTag[listBox.SelectedIndex] is FolderStructureClass.FolderStructure)
            {
                NextButton.Visible = false;
                DetailsButton.Visible = true;
            }
            else
            {
                NextButton.Visible = true;
                DetailsButton.Visible = false;
            }
        }

        private void PopulateListView()
        {
            // Folders are added before plans, so subfolders always come first. For example, two
            // subfolders and three plans put the folders at 0–1 and the plans at 2–4.
            for (int i = 0; i < folderStructure.Folders.Count; i++)
            {
                if (folderStructure.Folders[i].ParentID == folderID)
                    listBox.AddItem(folderStructure.Folders[i]);
            }

            for (int i = 0; i < projects.Length; i++)
            {
                if (projects[i].FolderID == folderID)
                    listBox.AddItem(projects[i]);
            }
            
            // With no entries the list is drawn here directly, because no selection is set in that
            // case.
            if (listBox.NumberOfItems > 0)
            {
                if (toUpdatePlan)
                {
                    //Update plan, find the plan that is already in project.
                    bool PlanFound = false;
                    // The loop index ii counts the entries of this folder as they are shown in the
                    // list, folders included.
                    for (int ii = 0; ii < listBox.NumberOfItems; ii++)
                    {
                        // Matches by plan ID and skips folder entries through the type check. Each
                        // entry that does not match sets the selection to 0 until a match sets its
                        // own index and ends the loop, so if nothing matches, the first entry
                        // stays selected.
                        if (listBox.itemTag[ii] is PlanClass && ((PlanClass)listBox.itemTag[ii]).ID == this.projectIDToUpdate)
                        {
                            listBox.SelectedIndex = ii;
                            PlanFound = true;
                            break;
                        }
                        if (!PlanFound)
                        {
                            listBox.SelectedIndex = 0;
                        }
                    }

                }
                else
                {
                    // A new import starts on the first entry, which is a folder whenever the
                    // current folder has subfolders.
                    listBox.SelectedIndex = 0;
                }
            }
            else
            {
                listBox.DrawListBox();
            }
            
        }
        /// <summary>
        /// Remove events then dispose
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { this.BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { this.NextButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (DetailsButton != null) { this.DetailsButton.Pressed -= new EventHandler(SelectButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();

            if (listBox != null) { this.listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // With an empty list, both buttons do nothing.
            if (listBox.NumberOfItems > 0)
            {
                if (listBox.itemTag[listBox.SelectedIndex] is FolderStructureClass.FolderStructure)
                {
                    FolderStructureClass.FolderStructure selectedFolder = (FolderStructureClass.FolderStructure)listBox.itemTag[listBox.SelectedIndex];
                    folderID = selectedFolder.ID;
                    // Opening a folder clears the list and refills it for the new folderID while
                    // the form stays open.
                    listBox.RemoveAllItems();
                    PopulateListView();
                }
                else
                {
                    PlanClass selectedPlan = (PlanClass)listBox.itemTag[listBox.SelectedIndex];
                    //Find the index
                    int planIndex = 0;
                    for (int i = 0; i < projects.Length; i++)
                    {
                        if (projects[i].ID == selectedPlan.ID)
                        {
                            planIndex = i;
                            break;
                        }
                    }
                    // Coming from the background map, the plan is imported without its comments;
                    // otherwise the comments are fetched and shown if needed before the import.
                    if (fromBackGroundMap)
                    {
                        this.Enabled = false;
                        UseFulIOMethods.ImportZalriViaOfficeFile(projects, planIndex, this, zalriViaProjectsValues, toUpdatePlan, fromBackGroundMap);
                        DisposeAndClose();
                    }
                    else
                    {
                        //Download comments
                        this.Enabled = false;
                        // selectedPlan is passed by ref, so the local may be replaced or filled
                        // with the plan's comments before ShowCommentsIfNecessary reads it.
                        ZalriVia.DatabaseOperationsZalriViaCloud.SiteOperations.GetCommentsToPlanFile(ref selectedPlan);
                        UsefulFormClasses.ShowCommentsIfNecessary(selectedPlan, this.mainMenuForm);

                        UseFulIOMethods.ImportZalriViaOfficeFile(projects, planIndex, this, zalriViaProjectsValues, toUpdatePlan, fromBackGroundMap);
                        DisposeAndClose();
                    }
                }
            }            
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // At the top folder, Back leaves for the site list and keeps fromBackGroundMap; below
            // it, Back moves to the parent folder and refills the list in place.
            if (folderID == FolderStructureClass.TopLevelID)
            {
                SelectSiteFromInternetForm frmSelectSite = new SelectSiteFromInternetForm(this.mainMenuForm, zalriViaProjectsValues, this.fromBackGroundMap);
                frmSelectSite.Visible = true;
                frmSelectSite.Activate();
                DisposeAndClose();
            }
            else
            {
                listBox.RemoveAllItems();
                folderID = folderStructure.GetParentID(folderID);
                PopulateListView();
                // Re-enabled only on this in-place path, because the other path closes the form.
                this.Enabled = true;
            }           
        }
    }
}
