/*
 * A wizard step that lists the office database sites the logged-in user may access and stores the
 * chosen site in the export settings. During setup it opens a SQL connection to the office
 * database and records in mainMenuForm whether opening failed. It queries sites only when the
 * connection opened and the office user is marked OK; otherwise, or on a SqlException, the list is
 * empty. Select stores the site and opens ExportDocumentionForm, Back reopens
 * ExportDocumentionToUSBOrInternetForm, and both close this form through DisposeAndClose.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using System;
using System.Windows.Forms;
using Microsoft.Extensions.Configuration;

using TorlaLin.Controls;
using ZalriVia.Business.Entities;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Data.RemoteStorage;
using ZalriVia;
using System.Data.SqlClient;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using SiteClass = ClassDefinitions.SiteClass;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class SelectSiteFromInternetDocumentationForm : ZalriViaForm
    {
        #region Fields & Constructor

        private PictureBoxButton BackButton, NextButton;

        private string[] ProjectFilesInSystemAlready = new string[0];
        private OneColumnListBox listBox;
        private ExportDocSettings exportDocSettings;
        /// <summary>
        /// Runs parallel to listBox, so row i is siteClasses[i]; SelectButton_Pressed relies on
        /// this to map the selection back to a site.
        /// </summary>
        private SiteClass[] siteClasses;

        private string sProjectName;
        ToReturnTo toReturnTo;

        public SelectSiteFromInternetDocumentationForm(MainMenuForm mainMenuFormIncoming, ExportDocSettings exportDocSettings, string sProjectName, ToReturnTo toReturnTo)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.exportDocSettings = exportDocSettings;
            this.sProjectName = sProjectName;
            this.toReturnTo = toReturnTo;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            this.ProjectFilesInSystemAlready = this.mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            #region Control elements

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            // The keyboard-style Next button is wired to SelectButton_Pressed, so DisposeAndClose
            // must detach that same method.
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.SelectButton_Pressed);
            

            try
            {
                // The using block disposes the connection once the site query finishes or an
                // exception leaves the block.
                using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    // The failure flag is kept on mainMenuForm, where other forms can read it, and
                    // it is overwritten on each visit here.
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(connection);

                    // Either a connection that did not open or an office user not marked OK leads
                    // to an empty site array instead of a query.
                    if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed || !mainMenuForm.ZalriViaOfficeUserOK)
                    {
                        siteClasses = new SiteClass[0];
                    }
                    else
                    {
                        this.siteClasses = SiteOperations.GetAllSitesWhereUserHaveAccessrightsInMachineControl(mainMenuForm.UserClass, connection);
                    }  
                }                
            }
            catch (SqlException ex)
            {
                // Keeps siteClasses non-null so the list-building loop below still runs, and
                // passes the exception to HandleSqlException.
                this.siteClasses = new SiteClass[0];
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                this.Enabled = true;
            }
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Site, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);

            for (int i = 0; i < siteClasses.Length; i++)
            {
                this.listBox.AddItem(siteClasses[i].Name);
            }

            // With no sites, no row is selected and the empty list is drawn directly.
            if (this.listBox.NumberOfItems > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
            }

            #endregion
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Detaches the handlers first, then disposes the buttons, the drawing surface and the
        /// list, and finally closes the form. The null checks let it run on a partly built form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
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
        #endregion
        #region SelectButton and BackButton

        private void SelectButton_Pressed(System.Object sender, System.EventArgs e)
        {
            // Guards against an empty list or a selection beyond the site array. In those cases
            // the press is ignored and the form stays enabled.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= siteClasses.Length)
            {
                return;
            }

            this.Enabled = false;

            // The selected site is stored in the settings before the export form is opened with
            // them.
            exportDocSettings.Site = siteClasses[listBox.SelectedIndex];


            ExportDocumentionForm exportDocumentionForm = new ExportDocumentionForm(mainMenuForm, sProjectName, toReturnTo, exportDocSettings);
            exportDocumentionForm.Visible = true;
            exportDocumentionForm.Activate();

            this.DisposeAndClose();
        }

        /// <summary>
        /// Back builds a new ExportDocumentionToUSBOrInternetForm, which creates its own fresh
        /// ExportDocSettings, so the site stored here is not carried back.
        /// </summary>
        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {
            this.Enabled = false;

            ExportDocumentionToUSBOrInternetForm exportDocumentionToOrFromInternetForm = new ExportDocumentionToUSBOrInternetForm(this.mainMenuForm, sProjectName, toReturnTo);
            exportDocumentionToOrFromInternetForm.Visible = true;
            exportDocumentionToOrFromInternetForm.Activate();
            this.DisposeAndClose();
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// components stays null in this class, so only base.Dispose does any work.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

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
