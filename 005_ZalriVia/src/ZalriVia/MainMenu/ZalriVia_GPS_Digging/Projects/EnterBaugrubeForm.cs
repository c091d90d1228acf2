/*
 * Shows the excavation-pit values stored for one project in a two-column list. The user can go
 * back, edit a selected entry or, in wizard mode, move on with Save. The constructor loads the pit
 * data for the project name before building controls, because the list is filled from that object.
 * Each button handler first opens the next form and then calls DisposeAndClose, which unhooks
 * handlers, disposes the picture box, buttons and list, and closes the form through the shared
 * helper. The back target and return target given to the constructor are passed on to whichever
 * form opens next.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    internal class EnterBaugrubeForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Decides which form BackButton_Pressed opens.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;
        PictureBoxButton BackButton = null;
        PictureBoxButton EditButton = null;
        PictureBoxButton SaveButton = null;

        TwoColumnListBox listBox = null;

        /// <summary>
        /// Passed unchanged to the projects and project forms opened from here.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        string sProjectName = null;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses.BaugrubeClass bauGrubeClass = null;

        /// <summary>
        /// True only in the wizard flow, the one case where the Save button stays visible.
        /// </summary>
        bool wizard = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal EnterBaugrubeForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, bool wizard)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.toReturnTo = toReturnToIncoming;

            // Loaded before AddControlsAndCreateObjects, which fills the list from this object.
            this.bauGrubeClass = this.mainMenuForm.zalriViaProjectSettingsIO.ReadBaugrubeStruct(this.sProjectName, mainMenuForm);
            this.wizard = wizard;

            AddControlsAndCreateObjects();
        }



        internal override void AddControlsAndCreateObjects()
        {
            //*********************
            //adds background and color and title
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //*********************
            //adds the listbox
            this.listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Digging_ModeBaugrube, string.Empty, this.mainMenuForm);

            //*********************
            //fills out the listbox with the values of the excavation pit
            bauGrubeClass.PopulateEnterListBox(ref this.listBox);

            //*********************
            //adds the string to tell which machine and bucket we are using
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            //*********************
            //makes back button and adds it to the form
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //makes edit button and adds it to the form
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(EditButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // With no pit entries there is nothing to select, so Edit is hidden.
            if (this.listBox.NumberOfItems == 0)
            {
                this.EditButton.Visible = false;
            }

            // Outside the wizard the Save button is hidden, leaving only Back and Edit.
            if (wizard == false)
            {
                this.SaveButton.Visible = false;
            }
        }





        /// <summary>
        /// Save opens the projects form with the same return target and closes this one. This
        /// handler itself writes nothing.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            

            ProjectsForm projectCenterForm = new ProjectsForm(mainMenuForm, this.toReturnTo);
            projectCenterForm.Visible = true;
            projectCenterForm.Activate();
            DisposeAndClose();
        }

        void EditButton_Pressed(object sender, EventArgs e)
        {
            // The pit object picks and opens the editor for the selected row, with this form
            // passed as the caller. This form is disposed afterwards.
            bauGrubeClass.GoToRightForm(this.listBox.SelectedIndex, this);
            DisposeAndClose();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Only the two listed targets open a form. Any other value just closes this one.
            switch (this.toGoToWhenBackPushed)
            {

                case ToGoToWhenBackPushed.DiggingWindow:
                    {
                        EnterProjectForm enterProjectForm = new EnterProjectForm(mainMenuForm, this.toGoToWhenBackPushed, this.sProjectName, this.toReturnTo);
                        enterProjectForm.Visible = true;
                        enterProjectForm.Activate();
                    }
                    break;

                case ToGoToWhenBackPushed.ProjectsForm:
                    {
                        ProjectsForm projectsForm = new ProjectsForm(mainMenuForm, this.toReturnTo);
                        projectsForm.Visible = true;
                        projectsForm.Activate();
                    }
                    break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Fields are null-checked because they stay null until AddControlsAndCreateObjects assigns
        /// them. Handlers are removed before their buttons are disposed, and CloseAndDispose runs
        /// last, after the owned controls are gone.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // EnterBaugrubeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterBaugrubeForm";
            this.Text = "EnterBaugrubeForm";
            this.ResumeLayout(false);

        }
        #endregion







    }
}
