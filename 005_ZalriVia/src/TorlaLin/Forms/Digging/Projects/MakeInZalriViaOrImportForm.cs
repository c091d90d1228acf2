/*
 * Drives the first step of project setup from one list and a Next button. The constructor takes
 * the shared ZalriViaProjectsValues, which supplies mainMenuForm and the return target, and passes
 * it to whichever form comes next. Next disables the form and branches on the selected row. Making
 * a project opens ChooseTypeOfZalriViaWorkForm, and USB searches the stick and opens
 * ImportZalriViaProjectFilesForm with the paths sorted by file name. Office checks the internet,
 * the licence right and the database user before opening SelectSiteFromInternetForm, and Cyrerex
 * reads its models folder. Back routes by toReturnTo and then disposes this form.
 */
using System.Threading;






using System.Data.SqlClient;

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using System.Xml.Serialization;
using System.Xml.Schema;

using TorlaLin.Backup;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.HelpClasses;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Text;
using ZalriVia.GNSS;
using ZalriVia;
using ZalriVia.GraphicClasses.VariousForms;
using UserOperations = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations;

namespace TorlaLin.Forms.Digging.Projects
{
    /// <summary>
    /// First step of a new project: make it on the machine, or import it from a USB stick, ZalriVia
    /// Office or Cyrerex. NextButton_Pressed dispatches on the list position, so the list order
    /// and the case numbers must match.
    /// </summary>
    public class MakeInZalriViaOrImportForm : ProjectSetupForm
    {

        #region Variables

        //Buttons
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        private OneColumnListBox listBox;
        #endregion



        #region Constructors and destructors
        /// <summary>
        /// mainMenuForm is copied from the incoming values before AddControlsAndCreateObjects,
        /// which uses it to build the window and buttons.
        /// </summary>
        public MakeInZalriViaOrImportForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;


            zalriViaProjectsValues = zalriViaProjectValuesIncoming;

            AddControlsAndCreateObjects();




        }




        #endregion


        #region Other methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(this.NextButton_Pressed);




            // The order fixes the indices handled in NextButton_Pressed: 0 make, 1 USB, 2 Office,
            // 3 Cyrerex. Cyrerex is added only when CyrerexClient is set, so index 3 can be
            // chosen only then.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_NewProject, "", mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_MakeInZalriVia);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_FromUSBStick);
            listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
            if (mainMenuForm.CyrerexClient)
            {
                listBox.AddItem("Cyrerex");
            }
            // Row 0, make in ZalriVia, is preselected, so pressing Next straight away starts a new
            // project on the machine.
            listBox.SelectedIndex = 0;

        }




        /// <summary>
        /// Runs on a thread-pool thread: it asks the GNSS controller for an internet connection,
        /// then ends the wait display with whether internet and RAS are connected, plus the
        /// 'internet OK' text.
        /// </summary>
        private void ConnectInternet(object stateInfo)
        {
            mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct, true, false);
            this.StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);
        }



        #endregion




        #region Events

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Within this handler and its callees, only the default branch and the SQL error path
            // in WhenInternetIsEstablished re-enable the form; the other branches leave it
            // disabled while the next form or an error form is shown.
            this.Enabled = false;

            int selectedItem = listBox.SelectedIndex;
            switch (selectedItem)
            {
                case 2: //From ZalriVia Office

                    // When internet is already up, the Office path goes on at once.
                    if (GNSSController.IsInternetConnected())
                    {
                        this.WhenInternetIsEstablished();
                    }
                    else
                    {

                        // A background connection attempt is made only on ZalriVia GNSS. Otherwise
                        // an offline machine goes straight to the no-internet error.
                        if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                        {
                            // The connection attempt runs on a thread-pool thread while StartWait
                            // shows the connecting message, and ConnectInternet ends that wait.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(ConnectInternet));
                            StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
                        }
                        // Internet is checked again after StartWait returns. If the machine is
                        // still offline, including machines that are not ZalriVia GNSS, the
                        // no-internet error is shown.
                        if (GNSSController.IsInternetConnected())

                        {
                            this.WhenInternetIsEstablished();
                        }
                        else
                        {
                            new GeneralErrorForm(this, ErrorState.NoInternetConnection) { Visible = true }.Activate();
                        }
                    }

                    break;
                case 1: //From usb

                    bool HasUSBAttachedBeenFound = false;
                    string[] listOfFilesPaths = new string[0];


                    int numberOfFiles = 0;

                    // The search fills all three values by reference; the found flag and the path
                    // array decide which of the three outcomes follows.
                    BackupImportMethods.SearchForProjectsToImportToZalriVia(ref HasUSBAttachedBeenFound, ref numberOfFiles, ref listOfFilesPaths);

                    if (HasUSBAttachedBeenFound == false)
                    {
                        new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();

                    }
                    else
                    {
                        // A stick that is attached but holds no files is reported separately from
                        // no stick at all.
                        if (listOfFilesPaths.Length == 0)
                        {
                            new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                        }
                        else
                        {


                            string[] fileNameArr = new string[listOfFilesPaths.Length];

                            for (int i = 0; i < fileNameArr.Length; i++)
                            {
                                // Only the file name part is kept, for use as the sort key.
                                fileNameArr[i] = Path.GetFileName(listOfFilesPaths[i]);
                            }


                            // Array.Sort with a key array reorders listOfFilesPaths in step with
                            // fileNameArr, so the paths end up ordered by file name rather than by
                            // folder. Example: /b/alpha.x and /a/beta.x sort as alpha, then beta,
                            // which keeps /b/alpha.x first.
                            Array.Sort(fileNameArr, listOfFilesPaths);
                            // The sorted paths are handed over with SourceOfProjectFile.USBPen as
                            // their source.
                            ImportZalriViaProjectFilesForm importZalriViaProjectFilesForm = new ImportZalriViaProjectFilesForm(mainMenuForm, listOfFilesPaths, zalriViaProjectsValues, SourceOfProjectFile.USBPen, 0, DateTime.Now, false);

                            // The confirmation form receives this form, the import form and the
                            // text of the chosen row.
                            new TellThingsHaveBeenChosenForm(this, importZalriViaProjectFilesForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                        }
                    }


                    break;
                case 0: //first type of project
                    // Making a project passes the shared values straight to
                    // ChooseTypeOfZalriViaWorkForm.
                    ChooseTypeOfZalriViaWorkForm chooseTypeOfZalriViaWorkForm = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectsValues);
                    new TellThingsHaveBeenChosenForm(this, chooseTypeOfZalriViaWorkForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                    break;
                case 3:
                    // Cyrerex files are reached only when the transfer right is granted. They are
                    // read from CyrerexClient.ModelsFolder and filtered like project files. An
                    // empty result is still passed on to the import form.
                    if (UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, true))
                    {
                        // listOfFilesPaths and numberOfFiles here are the locals declared under
                        // case 1. A switch block is one scope in C#, and both are assigned here
                        // before they are read.
                        listOfFilesPaths = UseFulIOMethods.GetAllFilesPathOnUSB(Cyrerex.CyrerexClient.ModelsFolder);

                        listOfFilesPaths = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(listOfFilesPaths);
                        numberOfFiles = listOfFilesPaths.Length;
                        ImportZalriViaProjectFilesForm importZalriViaProjectFilesFormZalriVia = new ImportZalriViaProjectFilesForm(mainMenuForm, listOfFilesPaths, zalriViaProjectsValues, SourceOfProjectFile.Cyrerex, 0, DateTime.Now, false);
                        new TellThingsHaveBeenChosenForm(this, importZalriViaProjectFilesFormZalriVia, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                    }
                    else
                    {
                        CommonMessageMethods.NotLicensed(mainMenuForm, this);
                    }

                    break;
                default:
                    this.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Called from the Office branch once internet is confirmed. It needs the transfer right
        /// and then a working office database connection. Any SqlException is handled and the form
        /// is re-enabled so the user can choose again.
        /// </summary>
        private void WhenInternetIsEstablished()
        {
            try
            {
                if (UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, true))
                {
                    using (SqlConnection sqlConnection = new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                    {
                        // The outcome is stored on mainMenuForm as well as being used for the
                        // check below.
                        mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);

                        if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                        {
                            new GeneralErrorForm(this, ErrorState.NoConnectionToDPOffice) { Visible = true }.Activate();
                        }
                        else
                        {
                            long customerID = 0;

                            // A stored main-menu user is checked again against the database, and
                            // the && skips the check when no user is stored. On success the record
                            // is reloaded by customer ID, so the main menu's user matches the
                            // database.
                            if (mainMenuForm.UserClass != null && UserOperations.IsUsernameAndPasswordOK(mainMenuForm.UserClass.Username, mainMenuForm.UserClass.Password, ref customerID, sqlConnection))
                            {
                                mainMenuForm.UserClass = UserOperations.GetUserFromID(customerID, sqlConnection);
                                mainMenuForm.ZalriViaOfficeUserOK = true;
                                // The next form is shown before this one is disposed.
                                this.GoToImportFiles();
                                DisposeAndClose();

                            }
                            else
                            {
                                // When no user is stored or the stored credentials are rejected,
                                // the login dialog is shown modally. On success that dialog sets
                                // the main menu's user itself, so only its OK result is needed
                                // here.
                                LoginToDatabaseForm loginToDatabaseForm = new LoginToDatabaseForm(mainMenuForm, this);
                                if (loginToDatabaseForm.ShowDialog() == DialogResult.OK)
                                {
                                    this.GoToImportFiles();
                                    DisposeAndClose();
                                }
                                else
                                {
                                    // Both a cancel and a rejected sign-in lead to this error.
                                    new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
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
            catch (SqlException e)
            {
                UseFulIOMethods.HandleSqlException(e, mainMenuForm);
                this.Enabled = true;
            }

        }


        /// <summary>
        /// Opens SelectSiteFromInternetForm with the shared values; both callers dispose this form
        /// right after.
        /// </summary>
        private void GoToImportFiles()
        {
            SelectSiteFromInternetForm selectSiteFromInternetForm = new SelectSiteFromInternetForm(mainMenuForm, zalriViaProjectsValues, false);
            selectSiteFromInternetForm.Visible = true;
            selectSiteFromInternetForm.Activate();
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // The default label shares the ProjectsFormSetupMenu section, so any other return
            // target also goes back to ProjectsForm.
            switch (zalriViaProjectsValues.toReturnTo)
            {
                case ToReturnTo.EnterProject:
                    // Reopens the current project named in the settings, passing along the stored
                    // back target and return target.
                    EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, zalriViaProjectsValues.toGoToWhenBackPushed, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, zalriViaProjectsValues.toReturnTo);

                    enterProjectForm.Visible = true;
                    enterProjectForm.Activate();
                    break;
                case ToReturnTo.ProjectsFormSetupMenu:
                default:
                    ProjectsForm projectsForm = new ProjectsForm(mainMenuForm, zalriViaProjectsValues.toReturnTo);

                    projectsForm.Visible = true;
                    projectsForm.Activate();
                    break;
                // For the main menu, this form is hidden and the main menu is re-enabled and
                // shown; no new form is created.
                case ToReturnTo.MainMenuForm:
                    this.Visible = false;
                    mainMenuForm.Enabled = true;
                    mainMenuForm.Visible = true;
                    mainMenuForm.Activate();

                    break;
            }
            // Every branch is followed by disposing this form.
            this.DisposeAndClose();

        }

        #endregion


        #region Dispose

        /// <summary>
        /// Clean up all used resources and events / handlers
        /// </summary>
        public override void DisposeAndClose()
        {


            // Event handlers are detached before the controls are disposed.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
            this.Name = "MakeInZalriViaOrImportForm";
            this.Text = "MakeInZalriViaOrImportForm";
            this.ResumeLayout(false);

        }


        #endregion

    }
}
