/*
 * Asks for a user name and then a password on an on-screen keyboard and checks them against the
 * office database. The result is reported through DialogResult and, on success, through the
 * UserClass property. Two Next presses share userNameSet, userName and the keyboard text: the
 * first stores the name and switches the prompt to the password, the second validates. Back either
 * undoes the name step or cancels. While no internet connection is reported, Next does nothing.
 */
using System;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for LoginToDatabaseWithoutSettingPermanentUserForm.
    /// </summary>
    internal class LoginToDatabaseWithoutSettingPermanentUserForm : ZalriViaForm
    {

        //Needed to be able to dispose the designer:
        #region "Windows Form Designer generated code "
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check keeps Dispose
        /// from throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // AutoScaleBaseSize
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // AutoScroll
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);

            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion

  
        private PictureBoxButton BackButton, NextButton;
        /// <summary>
        /// Set by NextButton_Pressed only after a successful check, from the user ID that the check
        /// returns.
        /// </summary>
        private UserClass userClass;
        internal UserClass UserClass
        {
            get { return userClass; }
            set { userClass = value;}
        }
        private KeyBoard keyBoard;
        /// <summary>
        /// False while the keyboard holds the user name and true once it holds the password; both
        /// Next and Back branch on it.
        /// </summary>
        private bool userNameSet;
        private ZalriViaForm callingForm;
        private string userName, password;

        internal LoginToDatabaseWithoutSettingPermanentUserForm(MainMenuForm mainMenuForm, ZalriViaForm callingForm)
        {
            InitializeComponent();         
            this.mainMenuForm = mainMenuForm;
            this.callingForm = callingForm;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking("", this.Graphics_ZalriViaForm, mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard( mainMenuForm,this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // One keyboard serves both steps, and its Text is the value read on each Next press.
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_UserName, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
            
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsInternetConnected())
            {
                // A new connection is opened on every press and closed by the using block, even on
                // the name step, where it is not queried.
                using (System.Data.SqlClient.SqlConnection cnnOffice = new System.Data.SqlClient.SqlConnection(DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    // A failed open is only recorded on mainMenuForm; the steps below still run.
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(cnnOffice);

                    // The form stays disabled while the press is handled. Branches that keep the
                    // dialog open re-enable it, while OK and No leave it disabled.
                    this.Enabled = false;
                    // Empty input is ignored, so neither step moves on with blank text.
                    if (this.keyBoard.Text != "")
                    {
                        if (userNameSet)
                        {
                            password = this.keyBoard.Text;
                            try
                            {                                
                                long userID=0;
                                if (DatabaseOperationsZalriViaCloud.UserOperations.IsUsernameAndPasswordOK(userName, password, out userID, cnnOffice))
                                {
                                    this.userClass = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations.GetUserFromID(userID, cnnOffice);
                                    // OK is set only after the user record is loaded, so UserClass
                                    // is already filled when OK is reported.
                                    DialogResult = DialogResult.OK;

                                }
                                else
                                {
                                    // Wrong credentials give No, not Cancel, which is kept for
                                    // Back on the name step.
                                    DialogResult = DialogResult.No;
                                }
                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
								MyTrace.Write("LoginToDatabaseWithoutSettingPermanentUserForm can't read in the ZalriVia Office database for Sql Online Exception: " + ex.Message);
                                // Only SqlException is caught. The form is re-enabled with
                                // userNameSet still true, so pressing Next again retries with the
                                // same name.
                                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                                this.Enabled = true;
                            }
                        }
                        else
                        {
                            // Example: typing a name and pressing Next stores it in userName, sets
                            // userNameSet and replaces the keyboard text with the localized
                            // password prompt. The next press treats whatever the keyboard then
                            // holds as the password.
                            userName = this.keyBoard.Text;
                            userNameSet = true;
                            this.keyBoard.textPanelModeEnum = KeyBoard.TextPanelMode.InFocus;
                            this.keyBoard.Text = mainMenuForm.allTextStrings.Navigation_Password;
                            this.Enabled = true;

                        }
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }
                
            }
            
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // On the password step, Back puts the stored name back into the keyboard and returns
            // to the name step; only on the name step does it end the dialog with Cancel.
            if (userNameSet)
            {
                userNameSet = false;
                this.keyBoard.Text = this.userName;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Remove events then dispose
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { this.BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { this.NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            // The keyboard is disposed after the buttons and before the form itself is closed.
            if (keyBoard != null) { keyBoard.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
