/*
 * Lists the sites the current user may access on the remote office database and lets the user pick
 * one to continue an export over the internet. On construction it opens a SQL connection, stores
 * on the main menu form whether the connection failed, and loads the sites only when the office
 * user is OK and the connection opened. The site names fill a one-column list box in array order.
 * Next opens a new connection, reloads the chosen site with its benchmark count, opens the
 * folder-selection form when the site uses a folder structure, and then closes this form. Back
 * reopens the USB-or-office export form.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using FolderStructureClass = ClassDefinitions.FolderStructureClass;
using PlanClass = ClassDefinitions.PlanClass;
using SiteClass = ClassDefinitions.SiteClass;

namespace TorlaLin.Forms.Digging.Projects
{
    public class SelectSiteToExportToFromInternetForm : ProjectSetupForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// Sites shown in the list box, with list item i matching siteClasses[i] because items are
        /// added in array order; set to an empty array when not connected, when the user is not OK
        /// or on a SqlException.
        /// </summary>
        private SiteClass[] siteClasses;

        /// <summary>
        /// Starts empty and is replaced by the saved project names in AddControlsAndCreateObjects.
        /// </summary>
        private string[] ProjectFilesInSystemAlready = new string[0];

        private IContainer components;

        public SelectSiteToExportToFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            // mainMenuForm and zalriViaProjectsValues must be set before
            // AddControlsAndCreateObjects, which reads both, so that call comes last.
            InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            base.zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            // The Next button goes to SelectButton_Pressed; DisposeAndClose removes this same
            // handler before disposing the button.
            NextButton.Pressed += SelectButton_Pressed;
            try
            {
                // The connection result is stored on the main menu form so other screens can read
                // it; sites are queried only when the office user is OK and the connection is open.
                using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);
                    if (mainMenuForm.ZalriViaOfficeUserOK && !mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                    {
                        siteClasses = SiteOperations.GetAllSitesWhereUserHaveAccessrightsInMachineControl(mainMenuForm.UserClass, sqlConnection);
                    }
                    else
                    {
                        siteClasses = new SiteClass[0];
                    }
                }
            }
            catch (SqlException ex)
            {
                ZalriVia.UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                siteClasses = new SiteClass[0];
            }
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Site, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            for (int i = 0; i < siteClasses.Length; i++)
            {
                listBox.AddItem(siteClasses[i].Name);
            }
            // With zero sites, any SelectedIndex fails the Next handler's range check against a
            // length of 0, so Next does nothing.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed, and the form is closed only after
        /// all its parts are released.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= SelectButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Guards the index against the cached array, e.g. with 3 sites an index of -1 or 3
            // returns at once without disabling the form.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= siteClasses.Length)
            {
                return;
            }
            // Disabled so the user cannot press again during the database round-trip; each early
            // return below enables it again.
            base.Enabled = false;
            int numberOfBenchmarks = 0;
            try
            {
            using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);
                if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                {
                    base.Enabled = true;
                    return;
                }
                // Replaces the cached entry with a freshly read site and fills numberOfBenchmarks
                // by ref, so the next lines read the current UseFolderStructure and
                // FolderStructureID.
                siteClasses[listBox.SelectedIndex] = SiteOperations.GetSiteWithNumberOfBenchmarks(siteClasses[listBox.SelectedIndex].ID, ref numberOfBenchmarks, sqlConnection);
                if (siteClasses[listBox.SelectedIndex].UseFolderStructure)
                {
                    // The folder structure is loaded by ID on the same open connection, and the
                    // new form starts at FolderStructureClass.TopLevelID.
                    SelectFileAndFolderToExportToFromInternetForm selectFileAndFolderToExportToFromInternetForm = new SelectFileAndFolderToExportToFromInternetForm(mainMenuForm, zalriViaProjectsValues, siteClasses[listBox.SelectedIndex], SiteOperations.GetFolderStructureFromID(siteClasses[listBox.SelectedIndex].FolderStructureID, sqlConnection), FolderStructureClass.TopLevelID);
                    selectFileAndFolderToExportToFromInternetForm.Visible = true;
                    selectFileAndFolderToExportToFromInternetForm.Activate();
                }
                else
                {
                    PlanClass planClass = new PlanClass(siteClasses[listBox.SelectedIndex].ID, 0L, mainMenuForm.UserClass.ID);
                    mainMenuForm.zalriViaProjectSettingsIO.GetProjectPath(base.zalriViaProjectsValues.sProjectName, mainMenuForm);
                }
            }
            }
            catch (SqlException ex)
            {
                ZalriVia.UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                base.Enabled = true;
                return;
            }
            // This form closes once the site is read; any next screen is already visible by then.
            DisposeAndClose();
        }

        /// <summary>
        /// Disables this form, opens the export choice form with the project name and return target
        /// from the shared project values, and then closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            ExportToUsbOrOfficeForm exportToUsbOrOfficeForm = new ExportToUsbOrOfficeForm(mainMenuForm, base.zalriViaProjectsValues.sProjectName, base.zalriViaProjectsValues.toReturnTo);
            exportToUsbOrOfficeForm.Visible = true;
            exportToUsbOrOfficeForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Releases only the designer container; the buttons and list box are released in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling at 96 dpi and a 638 by 455 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            this.ResumeLayout(false);
        }
    }
}
