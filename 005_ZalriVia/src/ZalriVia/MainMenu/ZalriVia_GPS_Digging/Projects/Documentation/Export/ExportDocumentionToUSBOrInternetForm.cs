/*
 * Lets the user choose where a project's documentation is exported, from a one-column list
 * offering USB or the office web database. Next turns the selected index into
 * exportDocSettings.whereToTransfer; USB opens ExportDocumentionForm at once, while the web choice
 * first needs an internet connection and a logged-in user before
 * SelectSiteFromInternetDocumentationForm opens. Each forward path hands on the project name, the
 * return target and the settings and then closes this form through DisposeAndClose. Back leads to
 * the documentation list only for the ProjectsFormSetupMenu return target.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Text;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    #region USING DIRECTIVES

    using System.Threading;

    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using ZalriVia.MainMenu.Settings;

    #endregion

    internal class ExportDocumentionToUSBOrInternetForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Created fresh in AddControlsAndCreateObjects; Next fills in its transfer target and
        /// passes it to the next form.
        /// </summary>
        private ExportDocSettings exportDocSettings;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Decides where Back leads, and is also handed to the next form.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

#pragma warning disable 169 ,414,

        private string sProjectName;

#pragma warning restore 169 ,414,

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExportDocumentionToUSBOrInternetForm";
            this.Text = "ExportDocumentionToUSBOrInternetForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The fields are stored before AddControlsAndCreateObjects, which reads mainMenuForm.
        /// </summary>
        internal ExportDocumentionToUSBOrInternetForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            this.InitializeComponent();

            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The list order must match SetTypeOfExportDoc: the USB item is index 0 and the office
        /// item is index 1.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.exportDocSettings = new ExportDocSettings();

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += this.NextButton_Pressed;
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_ExportFiles, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);

            this.listBox.AddItem("USB");
            this.listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
            // Preselecting index 0 means Next without any selection exports to USB.
            this.listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on a thread-pool thread: asks the GNSS controller for a connection, then ends the
        /// wait with whether internet and RAS both report connected, plus a status text.
        /// </summary>
        private void ConnectInternet(object stateInfo)
        {
            this.mainMenuForm.GnssController.MakeInternetConnection(this.mainMenuForm.gpsInformation.positionSystemStruct, true, false);

            this.StopWait(UsefulBoolMethods.IsInternetAndRasConnectedZalriViaGNSS(this.mainMenuForm.GnssController), this.mainMenuForm.allTextStrings.Cellular_Internet + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // The form is disabled so repeated presses cannot start a second export while this one
            // is handled.
            this.Enabled = false;
            this.SetTypeOfExportDoc(this.listBox.SelectedIndex);

            switch (this.exportDocSettings.whereToTransfer)
            {
                case WhereToTransfer.ZalriViaWebDatabase:
                    {
                        // Already online, so no connection attempt is needed before the login
                        // check.
                        if (UsefulBoolMethods.IsInternetConnected())
                        {
                            this.WhenInternetIsEstablished();
                        }
                        else
                        {
                            if (UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm))
                            {
                                // The connection attempt is queued to the thread pool and a
                                // waiting message is shown; this is only tried when IsZalriViaGNSS
                                // holds for the main menu.
                                ThreadPool.QueueUserWorkItem(this.ConnectInternet);
                                this.StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.Cellular_Internet);
                            }

                            // The connection is checked again; if it is still missing an error
                            // window reports NoInternetConnection.
                            if (UsefulBoolMethods.IsInternetConnected())
                            {
                                this.WhenInternetIsEstablished();
                            }
                            else
                            {
                                GeneralErrorForm dialogBox = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                                dialogBox.Visible = true;
                                dialogBox.Activate();
                            }
                        }

                        break;
                    }

                case WhereToTransfer.USBStick:
                    {
                        // The USB path needs no connection and goes straight to the export form.
                        ExportDocumentionForm frm = new ExportDocumentionForm(this.mainMenuForm, this.sProjectName, this.toReturnTo, this.exportDocSettings);
                        frm.Visible = true;
                        frm.Activate();
                        this.DisposeAndClose();

                        break;
                    }
            }
        }

        /// <summary>
        /// A non-empty Username counts as logged in; otherwise a modal login dialog runs, and any
        /// result other than OK shows an invalid-credentials error and keeps this form open.
        /// </summary>
        private void WhenInternetIsEstablished()
        {
            if (this.mainMenuForm.UserClass.Username != string.Empty)
            {
                this.WhereToGoWhenInternetEstablished();
            }
            else
            {
                LoginToDatabaseForm frm = new LoginToDatabaseForm(this.mainMenuForm, this);

                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    GeneralErrorForm dialogBox = new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid);
                    dialogBox.Visible = true;
                    dialogBox.Activate();
                }
                else
                {
                    this.WhereToGoWhenInternetEstablished();
                }
            }
        }

        /// <summary>
        /// Opens site selection with the settings, project name and return target, then closes this
        /// form.
        /// </summary>
        private void WhereToGoWhenInternetEstablished()
        {
            var frm = new SelectSiteFromInternetDocumentationForm(this.mainMenuForm, this.exportDocSettings, this.sProjectName, this.toReturnTo);

            frm.Visible = true;
            frm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Maps the list index to the target: 0 is USB, 1 is the web database; any other index
        /// leaves whereToTransfer as the fresh settings object holds it.
        /// </summary>
        private void SetTypeOfExportDoc(int iNumberIncoming)
        {
            switch (iNumberIncoming)
            {
                case 0:
                    {
                        this.exportDocSettings.whereToTransfer = WhereToTransfer.USBStick;

                        break;
                    }

                case 1:
                    {
                        this.exportDocSettings.whereToTransfer = WhereToTransfer.ZalriViaWebDatabase;

                        break;
                    }
            }
        }

        /// <summary>
        /// Only ProjectsFormSetupMenu has a destination; for any other return target Back does
        /// nothing and this form stays open.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (this.toReturnTo)
            {
                case ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu:
                    {
                        AllDocumenationsForm frm = new AllDocumenationsForm(this.mainMenuForm);
                        frm.Visible = true;
                        frm.Activate();
                        this.DisposeAndClose();

                        break;
                    }
            }
        }

        /// <summary>
        /// Handlers are removed before the buttons, picture box and list are disposed, then the
        /// form is closed through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
