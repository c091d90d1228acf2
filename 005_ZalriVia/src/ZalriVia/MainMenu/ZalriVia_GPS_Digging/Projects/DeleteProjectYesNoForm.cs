/*
 * Asks the user to confirm deleting a project: the prompt is drawn with the project name, Yes
 * deletes the project through the settings store, and No deletes nothing. Either answer opens a
 * new ProjectsForm with the stored return target and then disposes and closes this form.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    class DeleteProjectYesNoForm : ZalriViaForm
    {
        /// <summary>
        /// Passed unchanged to the ProjectsForm opened after either answer.
        /// </summary>
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        string sProjectName;
        private System.ComponentModel.IContainer components = null;

        internal DeleteProjectYesNoForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            toReturnTo = toReturnToIncoming;
            sProjectName = sProjectNameIncoming;
            // Runs after the fields are set, because the prompt drawn there uses sProjectName.
            AddControlsAndCreateObjects();

        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sProjectName, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // Deletion runs before ProjectsForm is constructed, so the new form is built after the
            // project is gone.
            mainMenuForm.zalriViaProjectSettingsIO.DeleteProject(sProjectName, mainMenuForm);
            GoToProjectsForm();
            DisposeAndClose();
        }

        /// <summary>
        /// Shared by both answers, so Yes and No return to the same place.
        /// </summary>
        private void GoToProjectsForm()
        {
            new ProjectsForm(mainMenuForm, toReturnTo) { Visible = true }.Activate();
        }

        private void NoButton_Pressed(object sender, System.EventArgs e)
        {
            GoToProjectsForm();
            DisposeAndClose();
        }

        
        /// <summary>
        /// Handlers are detached before the buttons are disposed, and the form itself is closed
        /// last; the null checks let this run even if setup did not create every control.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (YesButton != null) YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null) NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null) YesButton.Dispose();
            if (NoButton != null) NoButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteProjectYesNoForm";
            this.Text = "DeleteProjectYesNoForm";
            this.ResumeLayout(false);
        }
    }
}
