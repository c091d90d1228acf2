/*
 * Asks the user to confirm deleting one named project. The constructor stores the main menu, the
 * project name and the return target, then draws the question with the project name and creates
 * Yes and No buttons. Yes deletes the project through zalriViaProjectSettingsIO. Both answers then
 * open a new ProjectsForm with the stored return target and close this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Digging.Projects
{
    public class DeleteProjectYesNoForm : ZalriViaForm
    {
        /// <summary>
        /// Only passed on to the new ProjectsForm, so that it keeps the same place to return to.
        /// </summary>
        HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnTo;
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        string sProjectName;
        
        IContainer components;

        /// <summary>
        /// Construktør for DeleteProjectYesNoForm.
        /// </summary>
        public DeleteProjectYesNoForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, HelpClasses.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();	
            mainMenuForm = mainMenuFormIncoming;
            toReturnTo = toReturnToIncoming;

            sProjectName = sProjectNameIncoming;
            
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm,sProjectName,mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm,this);
            YesButton.Pressed+=YesButton_Pressed;

            this.NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm,this);
            NoButton.Pressed+=this.NoButton_Pressed;
        }
        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // The deletion runs before GoToProjectsForm, so the new ProjectsForm is built after
            // the project has been removed.
            mainMenuForm.zalriViaProjectSettingsIO.DeleteProject(sProjectName,mainMenuForm);
            GoToProjectsForm();
            DisposeAndClose();
        }
        private void GoToProjectsForm()
        {
            // Shared by both answers. The new form is shown and activated before the caller
            // disposes this one.
            ProjectsForm tempForm = new ProjectsForm(mainMenuForm,toReturnTo);
            tempForm.Visible=true;
            tempForm.Activate();
        }
        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            GoToProjectsForm();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Detaches both handlers, then disposes the picture box and both buttons, then closes
            // the form.
            if(YesButton!=null)
            {
                YesButton.Pressed -= YesButton_Pressed;
            }
            if(NoButton!=null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }
            if(PictureBox_ZalriViaForm!=null){PictureBox_ZalriViaForm.Dispose();}
            if(YesButton!=null){this.YesButton.Dispose();}
            if(NoButton!=null){this.NoButton.Dispose();}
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
            // DeleteProjectYesNoForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteProjectYesNoForm";
            this.Text = "DeleteProjectYesNoForm";
            this.ResumeLayout(false);
            } 
        #endregion
    }
}
