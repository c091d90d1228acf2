/*
 * Shows a project's Baugrube settings in a two-column list. From here the user can edit the
 * selected row, go back, or in wizard mode save and return. The constructor reads the
 * BaugrubeClass for the project name once. AddControlsAndCreateObjects then has it fill the list
 * and creates the Back, Edit and Save buttons. Edit hands the selected row to bauGrubeClass, Back
 * picks its target from toGoToWhenBackPushed, and Save returns to ProjectsForm. Every one of these
 * handlers closes this form afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Projects
{
    public class EnterBaugrubeForm : ZalriViaForm
    {
        /// <summary>
        /// Decides which form Back opens. A value other than ProjectsForm or DiggingWindow opens
        /// nothing, and this form still closes.
        /// </summary>
        ToGoToWhenBackPushed toGoToWhenBackPushed;
        PictureBoxButton BackButton;
        PictureBoxButton EditButton;
        PictureBoxButton SaveButton;
        TwoColumnListBox listBox;
        HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;
        
        string sProjectName;

        /// <summary>
        /// Read in the constructor and used to fill the list and to choose the edit form. It must
        /// be set before AddControlsAndCreateObjects runs.
        /// </summary>
        BaugrubeClass bauGrubeClass;
        
        /// <summary>
        /// When false, the Save button is hidden.
        /// </summary>
        bool wizard;
        
        IContainer components;
        
		/// <summary>
		/// Construktør for EnterBaugrubeForm.
		/// </summary>
        public EnterBaugrubeForm(MainMenu.MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectNameIncoming, HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, bool wizard)
        {
			InitializeComponent();	
            mainMenuForm = mainMenuFormIncoming;
            toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            sProjectName=sProjectNameIncoming;
            toReturnTo = toReturnToIncoming;
            bauGrubeClass = mainMenuForm.zalriViaProjectSettingsIO.ReadBaugrubeStruct(sProjectName,mainMenuForm);
            this.wizard=wizard;

            AddControlsAndCreateObjects();		
        }
        
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);	

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Digging_ModeBaugrube, string.Empty, mainMenuForm);
            // The list box is passed by ref, so PopulateEnterListBox can fill it and may also
            // replace the instance.
            bauGrubeClass.PopulateEnterListBox(ref listBox);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed+=BackButton_Pressed;

            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm,this);
            EditButton.Pressed+=EditButton_Pressed;
            
            SaveButton=mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed+=SaveButton_Pressed;

            // An empty list hides Edit, so Edit is only pressed when there is a row to select.
            if(listBox.NumberOfItems==0)
            {
                EditButton.Visible=false;
            }
            if(!wizard)
            {
                SaveButton.Visible=false;
            }
        }
        
        /// <summary>
        /// Save only opens ProjectsForm; nothing is written in this handler.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            ProjectsForm tempForm = new ProjectsForm(mainMenuForm,toReturnTo);
            tempForm.Visible=true;
            tempForm.Activate();
            DisposeAndClose();
        }
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // bauGrubeClass opens the edit form that matches the selected row index. This form
            // closes afterwards.
            bauGrubeClass.GoToRightForm(listBox.SelectedIndex,this);
            DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch(toGoToWhenBackPushed)
            {
                case ToGoToWhenBackPushed.ProjectsForm:
                    ProjectsForm tempProjectsForm = new ProjectsForm(mainMenuForm,toReturnTo);
                    tempProjectsForm.Visible=true;
                    tempProjectsForm.Activate();
                    break;
                case ToGoToWhenBackPushed.DiggingWindow:
                    // The DiggingWindow case reopens EnterProjectForm with the same project name,
                    // back target and return target.
                    EnterProjectForm tempEnterProjectForm = new EnterProjectForm(mainMenuForm, toGoToWhenBackPushed,sProjectName,toReturnTo);
                    tempEnterProjectForm.Visible=true;
                    tempEnterProjectForm.Activate();
                    break;
                default:
                    break;
            }
            DisposeAndClose();
        }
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
            // Disposes the picture box, the Back and Edit buttons and the list, then closes the
            // form.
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
