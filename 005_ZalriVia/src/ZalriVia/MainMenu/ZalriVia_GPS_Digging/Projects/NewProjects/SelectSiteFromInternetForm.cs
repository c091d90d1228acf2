/*
 * Wizard step that lists the sites the signed-in user may access for machine control, read from
 * the office SQL database, and moves on to file selection for the chosen site. Setup opens a
 * connection, records whether it failed on the main menu, and fills the list only when the user is
 * accepted and the connection opened. Next re-reads the chosen site over a new connection and
 * opens either a folder-and-file picker or a file-only picker. fromBackGroundMap decides where
 * Back leads and is passed on to the next step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

using ClassDefinitions;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.HardWareSwitches;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using CalriLio;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    class SelectSiteFromInternetForm : ProjectSetupForm
    {
        private System.ComponentModel.IContainer components = null;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listBox;
        string[] ProjectFilesInSystemAlready = new string[] { };
        /// <summary>
        /// Sites in the same order as the list items, so list index i is siteClasses[i]; setup sets
        /// it to an empty array on each failure path it handles.
        /// </summary>
        SiteClass[] siteClasses;
        /// <summary>
        /// Used in this class only
        /// </summary>
        bool fromBackGroundMap;


        internal SelectSiteFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool fromBackGroundMap)
        {
            InitializeComponent();
            this.fromBackGroundMap = fromBackGroundMap;
            mainMenuForm = mainMenuFormIncoming;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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


        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(SelectButton_Pressed);

            #region siteClasses retrieval

            // A SqlException from opening or querying is reported through HandleSqlException and
            // leaves an empty site list, so the list code below has an array to read.
            try
            {
                using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {

                    // The open result is stored on the main menu and, together with
                    // ZalriViaOfficeUserOK, guards the query below.
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(conn);

                    if (mainMenuForm.ZalriViaOfficeUserOK && !mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                    {
                        siteClasses = SiteOperations.GetAllSitesWhereUserHaveAccessrightsInMachineControl(mainMenuForm.UserClass, conn);
                    }
                    else
                    {
                        // If the user is not accepted or there is no connection, the list stays
                        // empty and shows the no-project text.
                        siteClasses = new SiteClass[] { };
                    }
                }
            }
            catch (SqlException ex)
            {
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                siteClasses = new SiteClass[] { };
            }
            #endregion

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Site, mainMenuForm.allTextStrings.Project_NoProject,
                mainMenuForm);

            for (int i = 0; i < siteClasses.Length; i++)
            {
                listBox.AddItem(siteClasses[i].Name);
            }

            // Selects the first site when there is one; an empty list only draws its empty-state
            // text.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
                listBox.DrawListBox();


        }

        internal override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(SelectButton_Pressed);
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (listBox != null) listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The Use button have been pressed.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Guards against an empty list or an index outside siteClasses, for example
            // SelectedIndex -1 with no sites; in that case the press does nothing.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= siteClasses.Length)
            {
                return;
            }
            // Disabled while the database work runs; each failure path below enables it again and
            // returns without closing.
            Enabled = false;
            int numberOfBenchmarks = 0;

            try
            {
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(conn);
                if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                {
                    Enabled = true;
                    return;
                }

                // Replaces the listed entry with the site read again by ID, so the record handed
                // to the next form is the freshly read one.
                siteClasses[listBox.SelectedIndex] = SiteOperations.GetSiteWithNumberOfBenchmarks(siteClasses[listBox.SelectedIndex].ID, out numberOfBenchmarks, conn);


                // Sites that use a folder structure get their folder tree read by
                // FolderStructureID while the connection is still open, and the picker starts at
                // the top level; other sites go straight to file selection.
                if (siteClasses[listBox.SelectedIndex].UseFolderStructure)
                {
                    new SelectFileAndFolderFromInternetForm(
                        mainMenuForm,
                       zalriViaProjectsValues,
                        siteClasses[listBox.SelectedIndex],
                        fromBackGroundMap,
                        SiteOperations.GetFolderStructureFromID(siteClasses[listBox.SelectedIndex].FolderStructureID, conn),
                        FolderStructureClass.TopLevelID)
                        
                    { Visible = true }.Activate();
                }
                else
                {//Select files only
                    new SelectFileFromInternetForm(mainMenuForm,
                        zalriViaProjectsValues,
                        siteClasses[listBox.SelectedIndex],
                        fromBackGroundMap)
                    { Visible = true }.Activate();
                }
            }
            }
            catch (SqlException ex)
            {
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                Enabled = true;
                return;
            }
           
            // Reached only after the next form has opened; the failure paths return earlier and
            // leave this form open.
            DisposeAndClose();
        }

        /// <summary>
        /// When this step started from the background map, Back goes to the background-map
        /// create-or-import form for the current project; otherwise it goes to the project
        /// make-or-import form built from zalriViaProjectsValues. In either case this form closes,
        /// so Enabled is never restored.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            
            if (fromBackGroundMap)
            {
                new BackGroundMap.MakeInZalriViaOrImportBackGroundInfoForm(mainMenuForm,
                    mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, 
                    zalriViaProjectsValues.toGoToWhenBackPushed, zalriViaProjectsValues.toReturnTo) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                new MakeInZalriViaOrImportForm(zalriViaProjectsValues) { Visible = true }.Activate();
                DisposeAndClose();
            }

           
        }

    }
}
