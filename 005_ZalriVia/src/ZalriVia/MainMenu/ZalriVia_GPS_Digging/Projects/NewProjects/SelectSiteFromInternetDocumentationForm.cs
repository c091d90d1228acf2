/*
 * Wizard step that lists the sites the signed-in user may access and stores the chosen one in the
 * export settings before moving on to the export-type step. Sites are fetched once during setup
 * over an SQL connection to the office database. A failed connection, a user not marked OK, or an
 * SqlException leaves the list empty. Next with a valid selection opens ExportDocumentionForm with
 * the updated settings. Back returns to the USB-or-internet choice.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    using ZalriVia;
    using ZalriVia.DatabaseOperationsZalriViaCloud;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    internal class SelectSiteFromInternetDocumentationForm : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        private ExportDocSettings exportDocSettings;
        /// <summary>
        /// This array runs parallel to the list rows: row i shows siteClasses[i].Name, so the
        /// selected index picks the site directly.
        /// </summary>
        private ClassDefinitions.SiteClass[] siteClasses;
        private string sProjectName;
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private string[] ProjectFilesInSystemAlready = new string[0];

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            base.ResumeLayout(false);
        }

        internal SelectSiteFromInternetDocumentationForm(MainMenuForm mainMenuFormIncoming, ExportDocSettings exportDocSettings, string sProjectName, ZalriViaProjectsValues.ToReturnTo toReturnTo)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.exportDocSettings = exportDocSettings;
            this.sProjectName = sProjectName;
            this.toReturnTo = toReturnTo;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.ProjectFilesInSystemAlready = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.SelectButton_Pressed);
            try
            {
                // The using block disposes the connection whether the query succeeds or throws.
                using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    // The outcome is stored on mainMenuForm rather than locally, so it is shared
                    // beyond this form.
                    this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);
                    // The site query runs only when the connection opened and the user is
                    // accepted. Otherwise an empty array lets the list-filling loop below run with
                    // zero iterations.
                    if (this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed || !this.mainMenuForm.ZalriViaOfficeUserOK)
                    {
                        this.siteClasses = new ClassDefinitions.SiteClass[0];
                    }
                    else
                    {
                        this.siteClasses = SiteOperations.GetAllSitesWhereUserHaveAccessrightsInMachineControl(this.mainMenuForm.UserClass, sqlConnection);
                    }
                }
            }
            catch (SqlException ex)
            {
                // On an SQL error the list is left empty and the exception goes to the shared
                // handler. The form is then enabled so Back stays usable.
                this.siteClasses = new ClassDefinitions.SiteClass[0];
                UseFulIOMethods.HandleSqlException(ex, this.mainMenuForm);
                base.Enabled = true;
            }
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Site, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);
            for (int i = 0; i < this.siteClasses.Length; i++)
            {
                this.listBox.AddItem(this.siteClasses[i].Name);
            }
            // With no sites, nothing is selected and the empty list is drawn as it is.
            if (this.listBox.NumberOfItems > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
            }
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed. Then the drawing surface and list
        /// are released and the form closes.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Guards against no selection or an index outside siteClasses. For example, after a
            // failed connection the array is empty, so any index fails this check and Next does
            // nothing.
            if (this.listBox.SelectedIndex < 0 || this.listBox.SelectedIndex >= this.siteClasses.Length)
            {
                return;
            }

            // Disabling the form blocks repeated presses. The form then closes, so it is not
            // enabled again.
            base.Enabled = false;
            // The chosen site is written into the shared settings before ExportDocumentionForm is
            // built with them.
            this.exportDocSettings.Site = this.siteClasses[this.listBox.SelectedIndex];
            new ExportDocumentionForm(this.mainMenuForm, this.sProjectName, this.toReturnTo, this.exportDocSettings) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            new ExportDocumentionToUSBOrInternetForm(this.mainMenuForm, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
            this.DisposeAndClose();
        }
    }
}
