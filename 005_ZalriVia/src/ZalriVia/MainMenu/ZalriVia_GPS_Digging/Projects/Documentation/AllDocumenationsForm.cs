/*
 * Lists all documentation files, newest change first, each paired with the project that lists it,
 * and offers back, details, export and delete actions on the selected entry.
 * AddControlsAndCreateObjects draws headings, creates the four buttons and the two-column list,
 * then builds a project-name array parallel to the file list by matching each project's
 * documentation names against all files. Both arrays are reordered by change time so list row and
 * array index stay aligned, which the action handlers rely on when they read the selected index.
 * Each action opens the next form and then calls DisposeAndClose, which unhooks the button
 * handlers before disposing controls and the form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.GraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.HelpClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    internal partial class AllDocumenationsForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Private Variables
        private PictureBoxButton BackButton;
        private PictureBoxButton DetailsButton;
        private PictureBoxButton ExportButton;
        private PictureBoxButton DeleteButton;
        private TwoColumnListBox listBox;



        /// <summary>
        /// Parallel to the list rows: entry i holds the project that lists row i's file, or an
        /// empty string when no project lists it.
        /// </summary>
        private string[] sProjectNameBelongingToDocFile = new string[0];
        private string[] sAllDocFiles = new string[0];
        #endregion

        #region Constructor
        internal AllDocumenationsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawDoubleHeadingTwoColumnListBox(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.Documentation_Documentation, mainMenuForm.allTextStrings.Documentation_Changed);


            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), CalriLio.PNGImageNamed.history_info(), mainMenuForm.allTextStrings.Project_Info);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);


            ExportButton = mainMenuForm.gmc.buttonMet.GetExportButton(mainMenuForm, this, 1);
            ExportButton.Pressed += new EventHandler(ExportButton_Pressed);


            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);


            //Create listbox
            listBox = new TwoColumnListBox(this, "", mainMenuForm.allTextStrings.Documentation_NoDocumenation, mainMenuForm);

            //Getting names and project name

            string[] sAllProjects = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();


            // The file list read here sets the row order; the project-name array is sized to match
            // it.
            string[] sAllDocFiles = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();
            sProjectNameBelongingToDocFile = new string[sAllDocFiles.Length];

            for (int x = 0; x < sProjectNameBelongingToDocFile.Length; x++)
            {
                // Every slot starts as an empty string so files that no project lists still have a
                // defined project name.
                sProjectNameBelongingToDocFile[x] = "";
            }


            for (int x = 0; x < sAllProjects.Length; x++)
            {
                string[] sAllDocuments = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sAllProjects[x]);
                for (int y = 0; y < sAllDocuments.Length; y++)
                {

                    for (int z = 0; z < sAllDocFiles.Length; z++)
                    {
                        // Exact string match; if several projects list the same file name, the
                        // last matching project in sAllProjects wins. Example: files [a, b] and
                        // one project P listing [b] give names ["", P].
                        if (sAllDocFiles[z] == sAllDocuments[y])
                        {
                            sProjectNameBelongingToDocFile[z] = sAllProjects[x];
                        }
                    }
                }
            }

            if (sAllDocFiles.Length > 0)
            {

                //Creating dateTime objects
                DateTime[] DocumentationChanged = new DateTime[sAllDocFiles.Length];
                DateTime[] DocumentationCreated = new DateTime[sAllDocFiles.Length];
                //Reading DateTime objects
                for (int x = 0; x < sAllDocFiles.Length; x++)
                {
                    // Both key arrays are filled from the same change-time read, one entry per
                    // file, to serve as sort keys.
                    DocumentationChanged[x] = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sAllDocFiles[x]);
                    DocumentationCreated[x] = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sAllDocFiles[x]);
                }

                //Sorting dateTime objects
                Array.Sort(DocumentationChanged, sAllDocFiles);
                // Array.Sort with a key array reorders the paired array by those keys; the line
                // above moves the file names and this one moves the project names into ascending
                // change time.
                Array.Sort(DocumentationCreated, sProjectNameBelongingToDocFile);
                //Reversing
                Array.Reverse(DocumentationChanged);
                // Reversing the dates and both name arrays together gives newest-first order while
                // keeping all three aligned by index.
                Array.Reverse(sAllDocFiles);
                Array.Reverse(sProjectNameBelongingToDocFile);

                //Adding to box
                for (int x = 0; x < sAllDocFiles.Length; x++)
                {
                    listBox.AddItem(sAllDocFiles[x]);
                    // The second column shows the change date of the same row, formatted by
                    // ReturnDateYear.
                    listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnDateYear(DocumentationChanged[x]));
                }
                // Selecting the first row gives the handlers a valid SelectedIndex as soon as the
                // form appears.
                listBox.SelectedIndex = 0;
            }
            else
            {
                // With no files nothing is added or selected, so the list is just drawn.
                listBox.DrawListBox();
            }

            // The action buttons index the arrays with listBox.SelectedIndex, so they are hidden
            // when there is no row to act on.
            if (listBox.NumberOfItems < 1)
            {
                DeleteButton.Visible = false;
                DetailsButton.Visible = false;
                ExportButton.Visible = false;

            }
        }


        #region DeleteButton

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {

            // The project name and the file name come from the same selected index, which relies
            // on the arrays and the list rows sharing one order.
            new DeleteDocumenationYesNoForm(mainMenuForm, sProjectNameBelongingToDocFile[listBox.SelectedIndex], listBox.ItemName(listBox.SelectedIndex), ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu, null) { Visible = true }.Activate();


            DisposeAndClose();
        }
        #endregion

        #region ExportButton

        private void ExportButton_Pressed(object sender, EventArgs e)
        {

            new ExportDocumentionToUSBOrInternetForm(mainMenuForm, sProjectNameBelongingToDocFile[listBox.SelectedIndex], ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu) { Visible = true }.Activate();

            DisposeAndClose();
        }
        #endregion

        #region DetailsButton

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            new DocumentionInfoForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, sProjectNameBelongingToDocFile[listBox.SelectedIndex], listBox.ItemName(listBox.SelectedIndex), false, ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu) { Visible = true }.Activate();

            DisposeAndClose();
        }
        #endregion


        #region BackButton
        void BackButton_Pressed(object sender, EventArgs e)
        {
            new ProjectFilesForm(mainMenuForm) { Visible = true }.Activate();

            //Destroy all components on form
            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Handlers are removed before the buttons are disposed; then the drawing surface, buttons
        /// and list are disposed, and the form itself is closed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Remove Event Handlers
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed); }

            if (ExportButton != null) { ExportButton.Pressed -= new EventHandler(this.ExportButton_Pressed); }

            if (DeleteButton != null) { DeleteButton.Pressed -= new EventHandler(this.DeleteButton_Pressed); }
            //Destroy Objects

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (ExportButton != null) { ExportButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

    }
}
