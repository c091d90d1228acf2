/*
 * Offers the choice between exporting project documentation to a USB stick or to the office web
 * database, and routes to the next wizard step. The constructor stores the main menu, project name
 * and return target, then builds a fresh ExportDocSettings, the buttons and a two-row list.
 * Pressing Next turns the selected row into the settings' transfer target. The USB path opens
 * ExportDocumentionForm directly. The web path first makes sure there is an internet connection
 * and then a logged-in user before opening SelectSiteFromInternetDocumentationForm. Every
 * successful forward or back move opens the next form and then tears this one down through
 * DisposeAndClose.
 */
using System;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.HelpClasses.ZalriViaProjectsValues;
using TorlaLin.Text;
using ZalriVia;
using ZalriVia.GNSS;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class ExportDocumentionToUSBOrInternetForm : ZalriViaForm
    {
        #region Fields & Constructor

        /// <summary>
        /// Decides where Back leads, and is passed unchanged to the forward forms so later steps
        /// can return to the same place.
        /// </summary>
        private ToReturnTo toReturnTo;

        private PictureBoxButton BackButton, NextButton;
        private OneColumnListBox listBox;
        /// <summary>
        /// Created fresh in AddControlsAndCreateObjects, so each visit to this form starts from
        /// default settings. It is filled with the transfer target on Next and handed to the
        /// following step.
        /// </summary>
        private ExportDocSettings exportDocSettings;

        private string sProjectName;

        public ExportDocumentionToUSBOrInternetForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();

            this.toReturnTo = toReturnToIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            exportDocSettings = new ExportDocSettings();
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            #region Control elements

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Project_ExportFiles, this.mainMenuForm.allTextStrings.Project_NoProject, this.mainMenuForm);

            // Row order is the contract with SetTypeOfExportDoc: index 0 must stay USB and index 1
            // the office entry. Reordering or inserting rows here changes which target each row
            // selects.
            this.listBox.AddItem("USB");
            this.listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
            // Preselecting row 0 means that pressing Next without tapping a row exports to USB.
            this.listBox.SelectedIndex = 0;

            #endregion
        }
        #endregion
        #region GNSS-connection
        /// <summary>
        /// Runs on a thread-pool thread queued by NextButton_Pressed. It attempts the connection
        /// for the GNSS receiver's position system, then calls StopWait with the combined
        /// internet-and-RAS result and the OK message.
        /// </summary>
        private void ConnectInternet(object stateInfo)
        {
            this.mainMenuForm.GnssController.MakeInternetConnection(this.mainMenuForm.gpsInformation.positionSystemStruct, true, false);
            StopWait(this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), this.mainMenuForm.allTextStrings.Cellular_Internet + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
        }
        #endregion
        #region NextButton, SelectButton and BackButton
        private void NextButton_Pressed(System.Object sender, System.EventArgs e)
        {
            // Disabling the form stops further presses while the next step is chosen; both
            // successful forward paths then close this form.
            this.Enabled = false;
            // Writes the list row into exportDocSettings.whereToTransfer before the switch below
            // reads it.
            this.SetTypeOfExportDoc(this.listBox.SelectedIndex);

            switch (this.exportDocSettings.whereToTransfer)
            {
                case WhereToTransfer.USBStick:
                    
                    ExportDocumentionForm exportDocumentionForm = new ExportDocumentionForm(mainMenuForm, sProjectName, toReturnTo, exportDocSettings);
                    exportDocumentionForm.Visible = true;
                    exportDocumentionForm.Activate();
                    this.DisposeAndClose();
                    break;

                case WhereToTransfer.ZalriViaWebDatabase:

                    // Already online, so no connection attempt is made.
                    if (GNSSController.IsInternetConnected())
                    {
                        WhenInternetIsEstablished();
                    }
                    else
                    {
                        // A connection attempt is made only on ZalriVia GNSS; ConnectInternet ends
                        // the wait with StopWait.
                        if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
                        {
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ConnectInternet));
                            StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
                        }
                        // Checked again right after the optional attempt has been queued. If it
                        // still reports no connection, the user sees the NoInternetConnection
                        // error and this form stays open.
                        if (GNSSController.IsInternetConnected())
                        {
                            WhenInternetIsEstablished();
                        }
                        else
                        {
                            GeneralErrorForm errorForm = new GeneralErrorForm(this, Enums.ErrorState.NoInternetConnection);
                            errorForm.Visible = true;
                            errorForm.Activate();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Ensures a user is known before sites are fetched. A non-empty Username goes straight on;
        /// otherwise the modal login dialog must return OK. Any other dialog result shows the
        /// invalid-credentials error and leaves this form open.
        /// </summary>
        private void WhenInternetIsEstablished()
        {
            if (mainMenuForm.UserClass.Username != string.Empty)
            {
                WhereToGoWhenInternetEstablished();
            }
            else
            {
                var loginToDatabase = new LoginToDatabaseForm(mainMenuForm, this);
                if (loginToDatabase.ShowDialog() == DialogResult.OK)
                {
                    WhereToGoWhenInternetEstablished();
                }
                else
                {
                    GeneralErrorForm errorForm2 = new GeneralErrorForm(this, Enums.ErrorState.USerNameOrPasswordNotValid);
                    errorForm2.Visible = true;
                    errorForm2.Activate();
                }
            }
        }

        /// <summary>
        /// Hands the settings, project name and return target to the site selection step, then
        /// closes this form.
        /// </summary>
        private void WhereToGoWhenInternetEstablished()
        {
            SelectSiteFromInternetDocumentationForm selectSiteFromInternetDocumentationForm = new SelectSiteFromInternetDocumentationForm(this.mainMenuForm, this.exportDocSettings, this.sProjectName, this.toReturnTo);
            selectSiteFromInternetDocumentationForm.Visible = true;
            selectSiteFromInternetDocumentationForm.Activate();
            this.DisposeAndClose();
        }
        
        /// <summary>
        /// Maps a list index to a transfer target: 0 gives the USB stick and 1 gives the web
        /// database. Any other index, such as -1 when nothing is selected, leaves whereToTransfer
        /// at whatever it already held.
        /// </summary>
        private void SetTypeOfExportDoc(int iNumberIncoming)
        {
            switch (iNumberIncoming)
            {                
                case 0:
                    this.exportDocSettings.whereToTransfer = WhereToTransfer.USBStick;
                    break;

                case 1:
                    this.exportDocSettings.whereToTransfer = WhereToTransfer.ZalriViaWebDatabase;
                    break;
            }
        }

        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {
            // Only the ProjectsFormSetupMenu return target is handled, leading to the list of all
            // documentation. For any other value Back does nothing and this form stays open.
            switch (toReturnTo)
            {
                case ToReturnTo.ProjectsFormSetupMenu:
                    AllDocumenationsForm allForm = new AllDocumenationsForm(this.mainMenuForm);
                    allForm.Visible = true;
                    allForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Tears the form down in order: detach the handlers, dispose the drawing surface and the
        /// controls, then close and dispose the form itself. Removing a newly built delegate works
        /// because delegates compare equal by target and method. The null checks let this run even
        /// if AddControlsAndCreateObjects did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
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

        /// <summary>
        /// components is only ever assigned null in this class, so the work done here comes from
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
        #endregion
    }
}
