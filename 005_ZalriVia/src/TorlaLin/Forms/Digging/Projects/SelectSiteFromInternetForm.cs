/*
 * Lists the office-server sites the logged-in user has access to and opens the matching plan
 * browser for the chosen one. AddControlsAndCreateObjects fetches the sites once on an office
 * connection and fills a one-column list in array order, so list index i is siteClasses[i].
 * Pressing next reloads that site with its benchmark count. It then opens the folder browser at
 * the top folder when the site uses a folder structure, or the flat plan list otherwise, and
 * closes this form. A failed connection or a SqlException re-enables the form and leaves it open.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using ZalriVia;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Background;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Business.Entities;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using FolderStructureClass = ClassDefinitions.FolderStructureClass;
using SiteClass = ClassDefinitions.SiteClass;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SelectSiteFromInternetForm : ProjectSetupForm
    {
        #region Variables

        private string[] ProjectFilesInSystemAlready = new string[0];
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listBox;
        /// <summary>
        /// Sites in list order; when next is pressed, the entry at the selected index is replaced
        /// by a freshly read copy.
        /// </summary>
        SiteClass[] siteClasses;
        /// <summary>
        /// Passed on to the next plan form; it also chooses where Back leads.
        /// </summary>
        bool fromBackGroundMap;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the list right away and selects the first site, if there is one.
        /// </summary>
        public SelectSiteFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool fromBackGroundMap)
        {
            InitializeComponent();

            this.fromBackGroundMap = fromBackGroundMap;
            this.mainMenuForm = mainMenuFormIncoming;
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

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(SelectButton_Pressed);

            // Get the siteClasses
            try
            {
                // The connection is disposed at the end of the using block, once the sites are
                // read.
                using (SqlConnection zalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaConnection);
                    // Sites are asked for only when the office user is valid and the connection is
                    // open; otherwise the list stays empty and shows the no-project text.
                    if (this.mainMenuForm.ZalriViaOfficeUserOK && !mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                    {
                        siteClasses = SiteOperations.GetAllSitesWhereUserHaveAccessrightsInMachineControl(this.mainMenuForm.UserClass, zalriViaConnection);
                    }
                    else
                    {
                        siteClasses = new SiteClass[0];
                    }
                }
            }
            catch (SqlException e)
            {
                // The error is reported and the list is left empty.
                UseFulIOMethods.HandleSqlException(e, this.mainMenuForm);
                siteClasses = new SiteClass[0];
            }

            // create the controls
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Site, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
            for (int i = 0; i < siteClasses.Length; i++)
            {
                this.listBox.AddItem(siteClasses[i].Name);
            }
            // The first site is selected; an empty list is drawn directly.
            if (this.listBox.NumberOfItems > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
            }

        }

        #endregion

        #region Exit
        /// <summary>
        /// Unhooks the button handlers, disposes the controls and closes the form; the null checks
        /// cover controls that were never created.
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

        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Returns without action when the index does not point into siteClasses, for example
            // on an empty list.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= siteClasses.Length)
            {
                return;
            }
            // The form is disabled while the server is queried, and each early exit below enables
            // it again.
            this.Enabled = false;
            int numberOfBenchmarks = 0;
            try
            {
            using (SqlConnection zalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(zalriViaConnection);
                // Gives up on this press when the connection could not be opened; the flag stays
                // on the main menu form.
                if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                {
                    this.Enabled = true;
                    return;
                }
                // Replaces the listed site with a copy read again by ID; its UseFolderStructure
                // and FolderStructureID decide which form comes next.
                siteClasses[listBox.SelectedIndex] = SiteOperations.GetSiteWithNumberOfBenchmarks(siteClasses[listBox.SelectedIndex].ID, ref numberOfBenchmarks, zalriViaConnection);
                if (siteClasses[listBox.SelectedIndex].UseFolderStructure)
                {
                    // The folder structure is read on the same connection, so this call must stay
                    // inside the using block; browsing starts at FolderStructureClass.TopLevelID.
                    new SelectFileAndFolderFromInternetForm(this.mainMenuForm, zalriViaProjectsValues, 
                        siteClasses[listBox.SelectedIndex], this.fromBackGroundMap,
                        SiteOperations.GetFolderStructureFromID(siteClasses[listBox.SelectedIndex].FolderStructureID, zalriViaConnection), 
                        FolderStructureClass.TopLevelID) 
                        { Visible = true }.Activate();
                }
                else
                {
                    // A site without folders gets the flat plan list.
                    new SelectFileFromInternetForm(this.mainMenuForm, zalriViaProjectsValues, siteClasses[listBox.SelectedIndex], this.fromBackGroundMap) 
                        { Visible = true }.Activate();
                }
            }
            }
            catch (SqlException ex)
            {
                // The form stays open and enabled, so another site can be tried.
                UseFulIOMethods.HandleSqlException(ex, this.mainMenuForm);
                this.Enabled = true;
                return;
            }
            // Reached only after the next form has been opened.
            this.DisposeAndClose();
        }

        /// <summary>
        /// With fromBackGroundMap, Back returns to the background-info form with the current
        /// project and the return targets held in zalriViaProjectsValues; otherwise it returns to
        /// the import start form, and this form closes in both cases.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.fromBackGroundMap)
            {
                new MakeInZalriViaOrImportBackGroundInfoForm(
                    this.mainMenuForm,
                    this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, 
                    this.zalriViaProjectsValues.toGoToWhenBackPushed, 
                    this.zalriViaProjectsValues.toReturnTo) 
                    { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                new MakeInZalriViaOrImportForm(this.zalriViaProjectsValues) { Visible = true }.Activate();
                this.DisposeAndClose();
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
