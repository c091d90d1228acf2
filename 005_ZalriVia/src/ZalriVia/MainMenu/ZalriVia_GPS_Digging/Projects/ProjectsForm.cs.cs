/*
 * Lists the stored project names in sorted order, highlights the current project, and lets the
 * user switch to, inspect, delete or create a project. Use stores the chosen project and refreshes
 * map info on a thread-pool thread while the form shows a wait state. Details, Delete and New each
 * open another form, passing toReturnTo along, and then close this one. toReturnTo is fixed at
 * construction and decides where Back goes: straight into digging via mainMenuForm, or to
 * ProjectFilesForm. Closing always goes through DisposeAndClose, which detaches every button
 * handler before disposing the controls.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ClassDefinitions;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Export;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.Settings;
using ErrorLogging;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    class ProjectsForm : ZalriViaForm
    {
        

        System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once in the constructor; it picks Back's destination and is handed to the Delete,
        /// New and Details forms.
        /// </summary>
        NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        #region Define objects
        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;
        PictureBoxButton NewButton;
        PictureBoxButton DeleteButton;
        PictureBoxButton UseButton;
        PictureBoxButton ExportButton;
        OneColumnListBox listBox;

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">True, if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProjectsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectsForm";
            this.Text = "ProjectsForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        internal ProjectsForm(MainMenuForm mainMenuFormIncoming, NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            toReturnTo = toReturnToIncoming;

            // Must follow the assignments above, since building the controls reads mainMenuForm.
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Buttons
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Details is built from a text-and-image button in bottom-right slot (1, 1), labelled
            // with Project_Info, instead of one of the regular factory buttons.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), CalriLio.PNGImageNamed.scroll_information(), mainMenuForm.allTextStrings.Project_Info);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            ExportButton = mainMenuForm.gmc.buttonMet.GetExportButton(mainMenuForm, this, 2);
            ExportButton.Pressed += new EventHandler(ExportButton_Pressed);
            ExportButton.Visible = false;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_Projects, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            string[] arrayOfAllProjects = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            // Array.Sort uses the default string comparer, so names appear in culture-aware order,
            // and the sorted array's indexes become the list rows used below.
            Array.Sort(arrayOfAllProjects);

            for (int i = 0; i < arrayOfAllProjects.Length; i++)
            {
                listBox.AddItem(arrayOfAllProjects[i]);

                // Marks the row of the current project; the match uses string ==, which is ordinal
                // and case-sensitive, and a name that appears twice leaves the later row chosen.
                // Example: names {"b", "a", "c"} with current "c" sort to a, b, c and set
                // ChosenItem to 2.
                if (arrayOfAllProjects[i] == mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)
                {
                    listBox.ChosenItem = i;
                }
            }

            // With no rows there is nothing to select, so the list is only drawn; otherwise
            // selecting ChosenItem puts the highlight on the current project.
            if (listBox.NumberOfItems == 0)
            {
                listBox.DrawListBox();
            }
            else
            {
                listBox.SelectedIndex = listBox.ChosenItem;


            }

            // An empty list leaves only Back and New visible, so no action can be run against a
            // row that does not exist.
            if (listBox.NumberOfItems == 0)
            {
                DeleteButton.Visible = false;
                UseButton.Visible = false;
                ExportButton.Visible = false;
                DetailsButton.Visible = false;
            }

            SendToBack();
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by UseButton_Pressed; pObject is required by the
        /// WaitCallback signature and is not read. It takes the project name from
        /// listBox.ChosenItem, stores it as current, refreshes map info, and ends with StopWait to
        /// match the StartWait on the UI side.
        /// </summary>
        void SetSettingsGPS(object pObject)
        {
            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(listBox.ItemName(listBox.ChosenItem), mainMenuForm, true);

            mainMenuForm.SetXMLMapInfo();

            StopWait(true, string.Empty);
        }

        void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // ChosenItem must be set before the work item is queued, because SetSettingsGPS reads
            // it to pick the project name.
            listBox.ChosenItem = listBox.SelectedIndex;

            ThreadPool.QueueUserWorkItem(SetSettingsGPS);
            // The wait state shows the Project_ReadingFile text; the StopWait call at the end of
            // SetSettingsGPS is what pairs with it.
            StartWait(mainMenuForm.allTextStrings.Project_ReadingFile);

            // Re-selects the row that was used, then re-enables the form that was disabled at the
            // start of the handler.
            listBox.SelectedIndex = listBox.ChosenItem;

            this.Enabled = true;
        }

        void ExportButton_Pressed(object sender, EventArgs e)
        {

        }

        void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Deletion goes through a confirmation form that gets the selected name and
            // toReturnTo; this form closes right away, whatever the user answers there.
            DeleteProjectYesNoForm deleteProjectYesNoForm = new DeleteProjectYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex), toReturnTo);
            deleteProjectYesNoForm.Visible = true;
            deleteProjectYesNoForm.Activate();

            DisposeAndClose();
        }

        void NewButton_Pressed(object sender, EventArgs e)
        {
            // toReturnTo and ToGoToWhenBackPushed.ProjectsForm travel inside
            // ZalriViaProjectsValues, the only object the start form receives.
            NewProjects.ZalriViaProjectsValues zalriViaProjectsValues = new NewProjects.ZalriViaProjectsValues(toReturnTo, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm);

            NewProjects.MakeInZalriViaOrImportForm zalriViaStartForm = new NewProjects.MakeInZalriViaOrImportForm(zalriViaProjectsValues);

            zalriViaStartForm.Visible = true;
            zalriViaStartForm.Activate();

            DisposeAndClose();
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // The info form gets the selected project name, ProjectsForm as its back target,
            // false, and toReturnTo.
            ProjectInfo.ProjectInfoForm zalriViaProjectInfoForm = new ProjectInfo.ProjectInfoForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, listBox.ItemName(listBox.SelectedIndex), false, toReturnTo);

            zalriViaProjectInfoForm.Visible = true;
            zalriViaProjectInfoForm.Activate();

            DisposeAndClose();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            NewProjects.ZalriViaProjectsValues.ToReturnTo returnTo = toReturnTo;

            // DiggingForm goes through mainMenuForm.StartRightDiggingFrom(false) instead of
            // building a form here; any other value opens ProjectFilesForm. Both paths end in
            // DisposeAndClose.
            if (returnTo == NewProjects.ZalriViaProjectsValues.ToReturnTo.DiggingForm)
            {
                mainMenuForm.StartRightDiggingFrom(false); 
            }
            else
            {
                Settings.ProjectFilesForm projectFilesForm = new Settings.ProjectFilesForm(mainMenuForm);

                projectFilesForm.Visible = true;
                projectFilesForm.Activate();
            }

            DisposeAndClose();
        }


        #endregion

        #region Dispose and close
        /// <summary>
        /// Same teardown order as the preferences form: all six handlers are detached first, then
        /// the picture box, buttons and list box are disposed, and the form is closed last. Null
        /// checks allow a call after partial construction.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (NewButton != null)
            {
                NewButton.Pressed -= new EventHandler(this.NewButton_Pressed);
            }
            if (DeleteButton != null)
            {
                DeleteButton.Pressed -= new EventHandler(this.DeleteButton_Pressed);
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
            }
            if (ExportButton != null)
            {
                ExportButton.Pressed -= new EventHandler(this.ExportButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (NewButton != null)
            {
                NewButton.Dispose();
            }
            if (DeleteButton != null)
            {
                DeleteButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Dispose();
            }
            if (ExportButton != null)
            {
                ExportButton.Dispose();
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
