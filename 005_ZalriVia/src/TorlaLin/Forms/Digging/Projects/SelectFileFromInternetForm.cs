/*
 * Lets the user pick one plan of a site that has no folder structure and import it, as a plan file
 * or as a background file. AddControlsAndCreateObjects loads the site's plans and adds each one in
 * array order as a name-and-type row, so a list index is also the plan's index in the projects
 * array. SelectButton_Pressed relies on that and passes the selected index straight to the import
 * routine before closing the form. Back always returns to site selection.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Business.Entities;
using TorlaLin.Controls;
using TorlaLin.HelpClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using PlanClass = ClassDefinitions.PlanClass;
using SiteClass = ClassDefinitions.SiteClass;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SelectFileFromInternetForm : ProjectSetupForm
    {
        #region Variables

        private string[] ProjectFilesInSystemAlready = new string[0];
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        TwoColumnListBox listBox;
        SiteClass siteClass;
        /// <summary>
        /// Plans of the site in list order; list entry i is projects[i].
        /// </summary>
        PlanClass[] projects;
        long projectIDToUpdate;
        /// <summary>
        /// Set only by the constructor that takes a site ID; the entry whose plan ID equals
        /// projectIDToUpdate is then selected.
        /// </summary>
        bool toUpdatePlan;
        bool fromBackGroundMap;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor

        /// <summary>
        /// Used from site selection with the site already loaded; the first plan is preselected.
        /// </summary>
        public SelectFileFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, SiteClass siteClass, bool fromBackGroundMap)
        {
            InitializeComponent();

            this.fromBackGroundMap = fromBackGroundMap;
            this.mainMenuForm = mainMenuFormIncoming;
            this.siteClass = siteClass;
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reopens the list for a known site and plan: the site is read by ID on an office
        /// connection, and toUpdatePlan and projectIDToUpdate are set before the controls are built
        /// because the selection step reads them.
        /// </summary>
        public SelectFileFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, long siteID, long projectIDToUpdate, bool fromBackGroundMap)
        {
            ProjectFilesInSystemAlready = new string[0];

            InitializeComponent();

            this.fromBackGroundMap = fromBackGroundMap;
            this.mainMenuForm = mainMenuFormIncoming;
            int numberOfBenchmarks = 0;
            using (SqlConnection zalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaConnection);
                siteClass = SiteOperations.GetSiteWithNumberOfBenchmarks(siteID, ref numberOfBenchmarks, zalriViaConnection);
            }
            this.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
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


            try
            {
                // A SqlException is reported and leaves the array empty, so the list has no rows.
                projects = SiteOperations.GetAllPlans(siteClass.ID, false);
            }
            catch (SqlException e)
            {
                UseFulIOMethods.HandleSqlException(e, this.mainMenuForm);
                projects = new PlanClass[0];
            }

            // create the controls
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Projects, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
            this.listBox.FirstSmallHeading = this.mainMenuForm.allTextStrings.String_Name;
            this.listBox.SecondSmallHeading = this.mainMenuForm.allTextStrings.String_Type;

            for (int i = 0; i < projects.Length; i++)
            {
                this.listBox.AddItem(projects[i].Name);
                // Removes every dot from the extension, so ".txt" shows as "txt" in the type
                // column.
                this.listBox.AddItemSecondColum(projects[i].FileExtension.Replace(".", string.Empty));
            }
            // When updating, the matching plan is selected, with the first entry as the fallback
            // when no ID matches; otherwise the first entry is selected, and an empty list is
            // drawn directly.
            if (this.listBox.NumberOfItems > 0)
            {
                if (toUpdatePlan)
                {
                    bool found = false;
                    for (int i = 0; i < projects.Length; i++)
                    {
                        if (projects[i].ID == projectIDToUpdate)
                        {
                            found = true;
                            this.listBox.SelectedIndex = i;
                            break;
                        }
                    }
                    if (!found)
                    {
                        this.listBox.SelectedIndex = 0;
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
        /// Unhooks the button handlers before disposing the buttons, the picture box and the list,
        /// then closes; the null checks cover controls that were never created.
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

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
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
        /// Does nothing on an empty list; the form is disabled during the import and closed
        /// afterwards.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            if (listBox.NumberOfItems > 0)
            {
                // for background-files
                if (this.fromBackGroundMap)
                {
                    this.Enabled = false;

                    UseFulIOMethods.ImportZalriViaOfficeFile(this.projects, listBox.SelectedIndex, this, this.zalriViaProjectsValues, this.toUpdatePlan, this.fromBackGroundMap);
                    this.DisposeAndClose();
                }
                // for plan-files
                else
                {
                    this.Enabled = false;
                    // Passing the array element by ref lets GetCommentsToPlanFile write into that
                    // slot, so the array handed to the import holds what it loaded.
                    SiteOperations.GetCommentsToPlanFile(ref this.projects[listBox.SelectedIndex]);
                    UsefulFormClasses.ShowCommentsIfNecessary(this.projects[listBox.SelectedIndex], this.mainMenuForm);

                    UseFulIOMethods.ImportZalriViaOfficeFile(this.projects, listBox.SelectedIndex, this, this.zalriViaProjectsValues, this.toUpdatePlan, this.fromBackGroundMap);
                    this.DisposeAndClose();
                }
            }
        }

        /// <summary>
        /// Passes fromBackGroundMap to the site form so the next choice stays in the same mode.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            SelectSiteFromInternetForm selectSiteForm = new SelectSiteFromInternetForm(this.mainMenuForm, this.zalriViaProjectsValues, this.fromBackGroundMap);
            selectSiteForm.Visible = true;
            selectSiteForm.Activate();
            this.DisposeAndClose();
        }

        #endregion

        #endregion
        #region Windows Form Designer generated code


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the other controls are released in
            // DisposeAndClose.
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
