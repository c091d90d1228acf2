/*
 * Asks whether an existing project with the given name should be overwritten and turns the answer
 * into a DialogResult. The question is drawn as the project name followed by a localized suffix,
 * above the form tracking line. Yes sets DialogResult.OK and No sets DialogResult.No, and both
 * then close the form through DisposeAndClose. A caller that opened the form as a dialog reads the
 * result from it, so the Yes answer must be checked as OK rather than Yes.
 */
using System;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Asks whether an existing project should be overwritten
    /// </summary>
    internal class OverwriteProjectYesNoForm : ZalriViaForm
    {


        //for the cancel/backbutton
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        /// <summary>
        /// Used only to build the question text.
        /// </summary>
        private string projectName;

        private System.ComponentModel.IContainer components;



        /// <summary>
        /// dispose and name
        /// </summary>
        #region CONSTRUCTOR AND ADDCONTROLS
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
            // 
            // TempForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverwriteProjectYesNoForm";
            this.Text = "OverwriteProjectYesNoForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">main menu form</param>
        /// <param name="projectName">name of the project</param>
        internal OverwriteProjectYesNoForm(MainMenuForm mainMenuFormIncoming, string projectName)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectName = projectName;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// text drawing stuff
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
            // The project name and the localized text are joined with a single space, so a project
            // "A1" reads "A1 " followed by Project_AlreadyExistOverWrite.
            this.mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm,
                this.projectName + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), 
                this.Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            // The No button comes from a builder variant without the cross image.
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);

        }
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // DialogResult is set before the teardown, so the answer is in place when the form
            // closes.
            this.DialogResult = DialogResult.OK;

            DisposeAndClose();
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            DisposeAndClose();
        }

        #endregion

        #region disposal of variart GPSDig form objects

        /// <summary>
        /// Handlers are unregistered before the buttons are disposed, and the shared helper closes
        /// the form after its controls are released.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //delegate unregistration


            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }




            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }



            //disposal
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }

            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);

        }
        #endregion
    }
}
