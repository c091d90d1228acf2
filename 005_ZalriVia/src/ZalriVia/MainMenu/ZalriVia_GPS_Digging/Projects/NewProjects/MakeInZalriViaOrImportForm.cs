/*
 * First step of the new-project wizard. It offers a list of project sources and, on Next, routes
 * to the form for the chosen source, while Back returns to the form named by
 * zalriViaProjectsValues.toReturnTo. Making the project on the machine opens the work-type choice.
 * The USB option searches the stick, sorts the found files by file name, and opens the import
 * form. The office option first ensures an internet connection, then checks the licence, opens the
 * SQL office database, verifies the stored user or asks for a login, and opens site selection. The
 * fourth option lists model files and opens the import form. The same zalriViaProjectsValues
 * object is passed to every next form.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses.Settings;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.Helpers;
using ZalriVia.LanguageTextStrings;
using ZalriVia.Localisation;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary> 
    ///   Lets the user choose where a new project comes from.
    /// </summary> 
    internal class MakeInZalriViaOrImportForm : ProjectSetupForm
    {
        #region Variables

        private System.ComponentModel.IContainer components;

        #region PictureBoxButtons

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        #endregion

        #region Lists

        /// <summary>
        /// Its SelectedIndex alone decides which branch NextButton_Pressed takes.
        /// </summary>
        private OneColumnListBox listBox;

        #endregion

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        ///   Required method for Designer support - do not modify 
        ///   the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MakeInZalriViaOrImportForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            Name = "MakeInZalriViaOrImportForm";

            Text = "MakeInZalriViaOrImportForm";
            ResumeLayout(false);
        }

        #endregion

        #region Constructors & co

        internal MakeInZalriViaOrImportForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            InitializeComponent();
            // mainMenuForm is taken from the incoming values. Both fields must be set before
            // AddControlsAndCreateObjects, which uses mainMenuForm throughout.
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            // Item order fixes the indices handled in NextButton_Pressed: 0 make on machine, 1 USB
            // stick, 2 office server, 3 Cyrerex.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_NewProject, "", mainMenuForm);
            //Create new project
            listBox.AddItem(mainMenuForm.allTextStrings.Project_MakeInZalriVia);

            //From USBStick
            listBox.AddItem(mainMenuForm.allTextStrings.Project_FromUSBStick);
            // Unlike the other items, the office entry's text comes from
            // AllTextStrings_NotNeedingTranslation.
            listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
            // Index 3 exists only for Cyrerex clients, so case 3 can only be reached when this
            // flag is set.
            if (mainMenuForm.CyrerexClient)
                listBox.AddItem("Cyrerex");

            // Preselecting index 0 means pressing Next without choosing anything takes the
            // make-on-machine path.
            listBox.SelectedIndex = 0;
        }

        private void ConnectInternet(object stateInfo)
        {
            // Runs on a thread pool thread queued from the office branch. It passes the APN name,
            // user and password stored in gpsInformation to the controller.
            mainMenuForm.zalriViaGNSSController.MakeInternetConnection(
                mainMenuForm.gpsInformation.positionSystemStruct.Name,
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn,
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName,
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword, true, false);
            // Ends the wait started by StartWait, passing whether internet and RAS are now
            // connected together with the status text.
            StopWait(
                UsefulBoolMethods.
                    IsInternetAndRasConnectedZalriViaGNSS(
                        mainMenuForm.zalriViaGNSSController),
                mainMenuForm.allTextStrings.Cellular_Internet + " " +
                mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled for every choice. In this method only the default branch
            // enables it again; the other branches leave it disabled while the next form or an
            // error form is shown.
            Enabled = false;

            #region To be done from ZalriVia - then goto Different form

            switch (listBox.SelectedIndex)
            {
                #region ZalriVia Office

                case 2:
                    // If internet is already available, the office flow starts immediately.
                    // Otherwise a connection attempt is made only when the machine is a
                    // ZalriViaGNSS unit. Connectivity is then checked a second time, and if it is
                    // still down, the NoInternetConnection error form is shown.
                    if (UsefulBoolMethods.IsInternetConnected())
                    {
                        WhenInternetIsEstablished();
                    }
                    else
                    {
                        if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                        {
                            // ConnectInternet runs in the background and finishes by calling
                            // StopWait, which pairs with the StartWait call below.
                            ThreadPool.QueueUserWorkItem(ConnectInternet);
                            StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " +
                                      mainMenuForm.allTextStrings.Cellular_Internet);
                        }

                        if (UsefulBoolMethods.IsInternetConnected())
                        {
                            WhenInternetIsEstablished();
                        }
                        else
                        {
                            GeneralErrorForm frm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                            frm.Visible = true;
                            frm.Activate();
                        }
                    }

                    break;

                #endregion

                #region USB stick

                case 1:
                {
                    String[] FilesPath;
                    String[] NameNotSorted = new String[0];
                    bool HasRightToTransferFilesFromUSBStick = false;
                    int NumberOfFoundFilesInTotal = 0;
                    // The search fills all three ref values. Only the transfer right and the found
                    // names are checked afterwards.
                    ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods.BackupImportMethods.SearchForProjectsToImportToZalriVia(
                        mainMenuForm, ref HasRightToTransferFilesFromUSBStick, ref NumberOfFoundFilesInTotal,
                        ref NameNotSorted);
                    // Error forms are chosen in this order: NoUSBAttached when there is no
                    // transfer right, and NoFilesFound when the right exists but no files were
                    // found.
                    if (!HasRightToTransferFilesFromUSBStick)
                    {
                        GeneralErrorForm frm = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
                        frm.Visible = true;
                        frm.Activate();
                    }
                    else
                    {
                        if (NameNotSorted.Length == 0)
                        {
                            GeneralErrorForm frm = new GeneralErrorForm(this, ErrorState.NoFilesFound);
                            frm.Visible = true;
                            frm.Activate();
                        }
                        else
                        {
                            // Sorts the full paths by file name alone, using file names as keys.
                            // For example, a\Zeta.pro and b\Alpha.pro become b\Alpha.pro then
                            // a\Zeta.pro, whatever folder each file sits in.
                            string[] paths = new string[NameNotSorted.Length];
                            for (int i = 0; i < paths.Length; i++)
                                paths[i] = Path.GetFileName(NameNotSorted[i]);
                            Array.Sort(paths, NameNotSorted);
                            FilesPath = NameNotSorted;
                            ImportZalriViaProjectFilesForm FormNewZalriViaFiles =
                                new ImportZalriViaProjectFilesForm(mainMenuForm, FilesPath, zalriViaProjectsValues,
                                                                   SourceOfProjectFile.USBPen, 0L, DateTime.Now, false);
                            // The import form is not shown directly; it is handed to
                            // TellThingsHaveBeenChosenForm together with the chosen item's text
                            // and the Choose caption.
                            TellThingsHaveBeenChosenForm frm = new TellThingsHaveBeenChosenForm(this,
                                                                                                FormNewZalriViaFiles,
                                                                                                mainMenuForm,
                                                                                                listBox.ItemName(
                                                                                                    listBox.SelectedIndex),
                                                                                                mainMenuForm.
                                                                                                    allTextStrings.
                                                                                                    Navigation_Choose);
                            frm.Visible = true;
                            frm.Activate();
                        }
                    }
                }
                    break;

                    #endregion

                case 0:
                {
                    //Created new project here and change the values in loaded zalriViaProjectsValues
                    ChooseTypeOfZalriViaWorkForm frm = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectsValues);
                    TellThingsHaveBeenChosenForm objTellThingsHaveBeenChosenForm =
                        new TellThingsHaveBeenChosenForm(this, frm, mainMenuForm,
                                                         listBox.ItemName(
                                                             listBox.SelectedIndex), mainMenuForm.
                                                                                         allTextStrings.
                                                                                         Navigation_Choose);
                    objTellThingsHaveBeenChosenForm.Visible = true;
                    objTellThingsHaveBeenChosenForm.Activate();
                }
                    break;
                // Any index without a case re-enables the form so the user can choose again.
                default:
                    Enabled = true;
                    break;

                // In C#, the position of a case label relative to default does not matter, so
                // index 3 still lands here.
                case 3:
                {
                    // Cyrerex import uses the same transfer-rights check as the office server.
                    if (UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, true))
                    {
                        // Files are listed from the Cyrerex models folder and filtered to project
                        // file types before import.
                        var directories = UseFulIOMethods.GetAllFilesPathOnUSB(Cyrerex.CyrerexClient.ModelsFolder);
                        // Unlike the USB paths, these file paths are passed on in the order
                        // returned, without sorting.
                        string[] FilesPath = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(directories);
                        int NumberOfFilesToTransfer = FilesPath.Length;
                        ImportZalriViaProjectFilesForm FormNewZalriViaFiles = new ImportZalriViaProjectFilesForm(
                            mainMenuForm,
                            FilesPath,
                            zalriViaProjectsValues,
                            SourceOfProjectFile.Cyrerex, 0L, DateTime.Now, false);
                        TellThingsHaveBeenChosenForm frm = new TellThingsHaveBeenChosenForm(this, FormNewZalriViaFiles,
                                                                                            mainMenuForm,
                                                                                            listBox.ItemName(
                                                                                                listBox.
                                                                                                    SelectedIndex),
                                                                                            mainMenuForm.
                                                                                                allTextStrings.
                                                                                                Navigation_Choose);
                        frm.Visible = true;
                        frm.Activate();
                    }
                    else
                    {
                        // Shown when the transfer-rights check fails, and the form stays disabled.
                        CommonMessageMethods.NotLicensed(mainMenuForm, this);
                    }
                }
                    break;
            }

            #endregion
        }

        private void WhenInternetIsEstablished()
        {
            try
            {
                // The licence check comes before any database work. The SqlConnection sits in a
                // using block, so it is disposed on every exit path, including an SqlException.
                if (UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, true))
                {
                    using (SqlConnection SQLZalriViaRemoteConnection =
                        new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                    {
                        // The result is stored on mainMenuForm, where other code can read whether
                        // the office server connection failed.
                        mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
                            !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(SQLZalriViaRemoteConnection);
                        if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                        {
                            GeneralErrorForm FormNoInternet = new GeneralErrorForm(this,
                                                                                   ErrorState.
                                                                                       NoConnectionToDPOffice);
                            FormNoInternet.Visible = true;
                            FormNoInternet.Activate();
                        }
                        else
                        {
                            UserClass userClass = mainMenuForm.UserClass;
                            long UserNo = 0;
                            // Tries the credentials already held by mainMenuForm. On success,
                            // UserNo is filled in and used to reload the full user record, which
                            // replaces mainMenuForm.UserClass before the office user is marked as
                            // OK.
                            if (
                                UserOperations.IsUsernameAndPasswordOK(mainMenuForm.UserClass.Username,
                                                                       mainMenuForm.UserClass.Password,
                                                                       ref UserNo, SQLZalriViaRemoteConnection))
                            {
                                mainMenuForm.UserClass = UserOperations.GetUserFromID(UserNo,
                                                                                      SQLZalriViaRemoteConnection);
                                mainMenuForm.ZalriViaOfficeUserOK = true;
                                // The site selection form is opened before this form is disposed,
                                // the same show-then-close order that BackButton_Pressed uses.
                                GoToImportFiles();
                                DisposeAndClose();
                            }
                            else
                            {
                                // When the stored credentials fail, a modal login is shown. Only
                                // an OK result continues to site selection; any other result shows
                                // the invalid username or password error.
                                LoginToDatabaseForm FormLoginToSite = new LoginToDatabaseForm(mainMenuForm, this);
                                if (FormLoginToSite.ShowDialog() != DialogResult.OK)
                                {
                                    GeneralErrorForm FormNoInternet = new GeneralErrorForm(this,
                                                                                           ErrorState.
                                                                                               USerNameOrPasswordNotValid);
                                    FormNoInternet.Visible = true;
                                    FormNoInternet.Activate();
                                }
                                else
                                {
                                    GoToImportFiles();
                                    DisposeAndClose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    CommonMessageMethods.NotLicensed(mainMenuForm, this);
                }
            }
            catch (SqlException ex)
            {
                // Errors from opening the connection, checking credentials or loading the user end
                // up here after the connection has been disposed. The form is re-enabled, and
                // exception types other than SqlException propagate.
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                Enabled = true;
            }
        }

        private void GoToImportFiles()
        {
            SelectSiteFromInternetForm FormSelectSite = new SelectSiteFromInternetForm(mainMenuForm,
                                                                                       zalriViaProjectsValues, false);
            FormSelectSite.Visible = true;
            FormSelectSite.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // ProjectsFormSetupMenu and any value without its own case open ProjectsForm.
            // MainMenuForm hides this form and reactivates the main menu. Every branch then falls
            // through to DisposeAndClose.
            switch (zalriViaProjectsValues.toReturnTo)
            {
                #region EnterProject

                case ZalriViaProjectsValues.ToReturnTo.EnterProject:
                    // EnterProjectForm receives the form to go to on its own Back, the current
                    // project, and the same return target.
                    EnterProjectForm FormEnterProject = new EnterProjectForm(mainMenuForm,
                                                                             zalriViaProjectsValues.toGoToWhenBackPushed,
                                                                             mainMenuForm.zalriViaProjectSettingsIO.
                                                                                 CurrentProject,
                                                                             zalriViaProjectsValues.toReturnTo);
                    FormEnterProject.Visible = true;
                    FormEnterProject.Activate();
                    break;

                    #endregion

                    #region ProjectsFormNewMenu

                case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                default:
                    ProjectsForm FormNewProject = new ProjectsForm(mainMenuForm,
                                                                   zalriViaProjectsValues.
                                                                       toReturnTo);
                    FormNewProject.Visible = true;
                    FormNewProject.Activate();
                    break;

                    #endregion

                    #region MainMenuForm

                case ZalriViaProjectsValues.ToReturnTo.MainMenuForm:
                    // This form is hidden first, so only the main menu remains visible while
                    // disposal runs.
                    Visible = false;
                    mainMenuForm.Enabled = true;
                    mainMenuForm.Visible = true;
                    mainMenuForm.Activate();
                    break;

                    #endregion
            }

            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // Event handlers are detached before the controls are disposed, and each step is
            // null-checked so closing still works if construction stopped early. The form itself
            // is closed last.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
    }
}
