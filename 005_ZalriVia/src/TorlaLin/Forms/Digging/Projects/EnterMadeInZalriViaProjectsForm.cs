/*
 * Lists the settings of a project that was made in ZalriVia, and lets the user edit the selected
 * setting or go back. If at least one project exists, AddControlsAndCreateObjects creates
 * zalriViaProjectsValues and lets it build the list. Otherwise a list showing the no-project text
 * is drawn here. Edit forwards the selected index to zalriViaProjectsValues. Back opens
 * ProjectsForm or EnterProjectForm, chosen by toGoToWhenBackPushed, then closes this form.
 */
using System;
using System.ComponentModel;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
    public class EnterMadeInZalriViaProjectsForm : ProjectSetupForm
    {
        /// <summary>
        /// Decides which form Back opens. A value other than the two handled cases only closes this
        /// form.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;
        PictureBoxButton BackButton;
        PictureBoxButton EditButton;
        TwoColumnListBox listBox;
        HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        string sProjectName;

        IContainer components;
        public EnterMadeInZalriViaProjectsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName=sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // zalriViaProjectsValues is created only when at least one project exists.
                // Otherwise it stays null, which BackButton_Pressed allows for.
                if(mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects>0)
                {
                    zalriViaProjectsValues = new HelpClasses.ZalriViaProjectsValues(sProjectName,mainMenuForm,toReturnTo,toGoToWhenBackPushed);
                }

            // Example: with NumberOfProjects at 0, zalriViaProjectsValues stays null and the else
            // branch builds and draws a list holding only the no-project text.
            if(mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects>0)
            {
                // zalriViaProjectsValues creates the list box and returns it through the out
                // parameter.
                zalriViaProjectsValues.GetRightEnterZalriViaSettingListBox(out listBox,this);
            }
            else
            {
                listBox = new TwoColumnListBox(this, "", mainMenuForm.allTextStrings.Project_NoProject,mainMenuForm);
                listBox.DrawListBox();
            }
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed+=BackButton_Pressed;

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm,this);
            EditButton.Pressed+=EditButton_Pressed;

            // Edit is hidden when the list is empty, so it is only pressed when there is a row to
            // select.
            if(listBox.NumberOfItems==0)
            {
                EditButton.Visible=false;
            }
        }
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // This handler does not call DisposeAndClose itself. Instead it passes this form to
            // GoToRightForm together with the selected index.
            zalriViaProjectsValues.GoToRightForm(listBox.SelectedIndex,this);
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch(toGoToWhenBackPushed)
            {
                case ToGoToWhenBackPushed.ProjectsForm:
                    // The return target held by zalriViaProjectsValues is used when it exists.
                    // With no projects, the constructor's value is used.
                    ProjectsForm tempProjectsForm = new ProjectsForm(mainMenuForm,zalriViaProjectsValues!=null ? zalriViaProjectsValues.toReturnTo : toReturnTo);
                    tempProjectsForm.Visible=true;
                    tempProjectsForm.Activate();
                    break;
                case ToGoToWhenBackPushed.DiggingWindow:
                    // This case always uses the constructor's toReturnTo, even when
                    // zalriViaProjectsValues exists.
                    EnterProjectForm tempEnterProjectForm = new EnterProjectForm(mainMenuForm, toGoToWhenBackPushed,sProjectName,toReturnTo);
                    tempEnterProjectForm.Visible=true;
                    tempEnterProjectForm.Activate();
                    break;
                default:
                    break;
            }
            DisposeAndClose();
        }
        /// <summary>
        /// Detaches both handlers, disposes the picture box, the buttons and the list, then closes
        /// the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(BackButton!=null) //Hvis den ikke er det, må den ha blitt disposed tidligere
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if(EditButton!=null)
            {
                this.EditButton.Pressed -= this.EditButton_Pressed;
            }
            if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
            if(this.BackButton!=null){this.BackButton.Dispose();}
            if(this.EditButton!=null){this.EditButton.Dispose();}
            if(this.listBox!=null){listBox.Dispose();} //Må sjekke denne. Gjør det her, men litt rart. Den er ikke der alle ganger, så da gjør det ikke noe
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null ) components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // EnterMadeInZalriViaProjectsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterMadeInZalriViaProjectsForm";
            this.Text = "EnterMadeInZalriViaProjectsForm";
            this.ResumeLayout(false);
            }
            
            #endregion
        }	
}
