/*
 * Collects a user name and then a password on a single on-screen keyboard, and checks them against
 * the office SQL Server database when an internet connection is available. The userNameSet flag
 * records which step is active. Next in the first step saves the name and switches the keyboard to
 * the password prompt; Next in the second step runs the check. Back in the second step returns to
 * the name step, otherwise it cancels. A successful check puts the loaded user on the main menu
 * form and stores its credentials, and the outcome is reported through DialogResult.
 */
using System;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using System.Data.SqlClient;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.DatabaseOperationsZalriViaCloud;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Summary description for LoginToDatabaseForm.
    /// </summary>
    internal class LoginToDatabaseForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private UserClass userClass;
        private KeyBoard keyBoard;
        /// <summary>
        /// False while the keyboard holds the user name; true once the name has been taken and the
        /// keyboard is used for the password.
        /// </summary>
        private bool userNameSet;
        private ZalriViaForm callingForm;
        private string userName;
        private string password;
        #region Initializing screen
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
        #endregion Initializing screen
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LoginToDatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
        internal LoginToDatabaseForm(MainMenuForm mainMenuForm, ZalriViaForm callingForm)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuForm;
            this.callingForm = callingForm;
            this.AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //Picturebox
            mainMenuForm.gmc.drawStringMet.DrawFormTracking("", Graphics_ZalriViaForm, mainMenuForm);
            //Buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_UserName, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
        }
        #region Event handlers
        /// <summary>
        /// Does nothing while IsInternetConnected returns false. A connection is opened on each
        /// press and disposed by the using block, and whether opening succeeded is written to
        /// HasZalriViaOfficeServerConnectionFailed. The form is disabled during the work and
        /// re-enabled in each path that keeps it open: empty input, the name step and a
        /// SqlException. It stays disabled once DialogResult is set to OK or No.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsInternetConnected())
            {
                using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(conn);
                    this.Enabled = false;
                    if (keyBoard.Text != "")
                    {
                        if (userNameSet)
                        {
                            password = keyBoard.Text;
                            try
                            {
                                long userId = 0;
                                // The check fills userId, which is then used to load the full user
                                // record over the same connection.
                                if (UserOperations.IsUsernameAndPasswordOK(userName, password, ref userId, conn))
                                {
                                    userClass = UserOperations.GetUserFromID(userId, conn);
                                    mainMenuForm.UserClass = userClass;
                                    mainMenuForm.ZalriViaOfficeUserOK = true;
                                    // The stored username and password are taken from the loaded
                                    // user record, not from the typed text.
                                    mainMenuForm.ex.StoreDPOfficeUsername(mainMenuForm.UserClass.Username);
                                    mainMenuForm.ex.StoreDPOfficePassword(mainMenuForm.UserClass.Password);
                                    this.DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    mainMenuForm.ZalriViaOfficeUserOK = false;
                                    this.DialogResult = DialogResult.No;
                                }
                            }
                            catch (SqlException ex)
                            {
                                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);
                                this.Enabled = true;
                            }  
                        }
                        else//We dont have username
                        {
                            // The typed name is kept in userName and the keyboard is reused for
                            // the password prompt, so the same Next button drives both steps.
                            userName = keyBoard.Text;
                            userNameSet = true;
                            keyBoard.textPanelModeEnum = KeyBoard.TextPanelMode.InFocus;
                            keyBoard.Text = mainMenuForm.allTextStrings.Navigation_Password;
                            this.Enabled = true;
                        }
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }
            }//end  if (UsefulBoolMethods.IsInternetConnected())
        }
        /// <summary>
        /// In the password step, Back puts the saved name back into the keyboard and returns to the
        /// name step without closing. From the name step it ends the dialog with Cancel.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (userNameSet)
            {
                userNameSet = false;
                keyBoard.Text = userName;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion Event handlers
        #region Destructors
        /// <summary>
        /// Detaches the button handlers, then disposes the picture box, buttons and keyboard before
        /// closing the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (keyBoard != null) { keyBoard.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Destructors
    }
}
