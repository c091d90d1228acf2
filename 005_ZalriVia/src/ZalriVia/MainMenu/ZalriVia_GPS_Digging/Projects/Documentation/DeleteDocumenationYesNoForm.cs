/*
 * Asks the user to confirm deleting one documentation of a project and then returns to a
 * documentation list. The constructor stores the project name, documentation name, return target
 * and digging form, then draws the question and creates the Yes and No buttons. Yes deletes
 * through the project settings store before navigating, and No only navigates. On both paths the
 * next form is opened first, and then this one unhooks its handlers, disposes its controls and
 * closes.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
    class DeleteDocumenationYesNoForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Chooses which list GoToProjectsForm opens after the dialog.
        /// </summary>
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        /// <summary>
        /// Documentation name, used both in the drawn question and as the key passed to the delete
        /// call.
        /// </summary>
        String sDocumentation;
        String sProjectName;
        /// <summary>
        /// Only handed on to DocumenationsForm when the dialog returns to the project's
        /// documentation list.
        /// </summary>
        ZalriVia_DiggingForm dummyGPSDig;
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
            // DeleteDocumenationYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteDocumenationYesNoForm";
            this.Text = "DeleteDocumenationYesNoForm";
            this.ResumeLayout(false);

        }
        internal DeleteDocumenationYesNoForm(MainMenuForm mainMenuFormIncoming, String sProjectNameIncoming, String sDocumentationIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ZalriVia_DiggingForm dummyGPSDigIncoming)
        {
            // InitializeComponent must run first, and mainMenuForm must be assigned before
            // AddControlsAndCreateObjects, because that method reads mainMenuForm.gmc for every
            // drawing and button call.
            InitializeComponent();
            this.toReturnTo = toReturnToIncoming;
            this.dummyGPSDig = dummyGPSDigIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDocumentation = sDocumentationIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Writes the delete question, with sDocumentation in it, onto the form's drawing
            // surface.
            this.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(this.Graphics_ZalriViaForm,this.sDocumentation, this.mainMenuForm);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(this.YesButton_Pressed);
            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(this.NoButton_Pressed);            
        }
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The delete runs before navigation, so the list that GoToProjectsForm opens is built
            // after the documentation is gone.
            this.mainMenuForm.zalriViaProjectSettingsIO.DeleteDocumentation(this.sProjectName, this.sDocumentation);
            this.GoToProjectsForm();
        }
        private void GoToProjectsForm()
        {
            // ProjectsFormSetupMenu goes back to the list of all documentations; every other
            // toReturnTo goes back to the project's documentation list.
            switch(this.toReturnTo)
            {
                case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                    new ZalriVia.MainMenu.Settings.AllDocumenationsForm(this.mainMenuForm) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
                default:
                    new DocumenationsForm(this.mainMenuForm, this.sProjectName, this.dummyGPSDig) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
            }
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Declining deletes nothing and returns to the same place that Yes would.
            this.GoToProjectsForm();
        }
        internal override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed. A fresh EventHandler removes
            // the earlier one because delegates compare equal by target and method, and the null
            // checks cover buttons that were never created.
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
            }
            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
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
    }
}
