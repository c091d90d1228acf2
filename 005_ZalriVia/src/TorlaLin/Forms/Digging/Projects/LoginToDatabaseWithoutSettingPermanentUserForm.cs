/*
 * Runs a sign-in in two presses of Next on one on-screen keyboard. The first press keeps the typed
 * user name, and the second checks it together with the typed password against the ZalriVia Office
 * database. On success the user record is loaded by customer ID into the UserClass property and
 * the dialog ends with OK, while a rejected pair ends it with No. Back returns from the password
 * stage to the user name stage, or cancels at the user name stage. A caller reads UserClass after
 * an OK result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlClient;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Business.Entities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GNSS;
using ZalriVia;
using UserClass = ClassDefinitions.UserClass;
using UserOperations = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations;

namespace TorlaLin.Forms.Digging.Projects
{
    /// <summary>
    /// Same two-step sign-in as LoginToDatabaseForm, but the signed-in user is kept only on this
    /// form. The main menu form's user, its sign-in flag and its saved credentials stay untouched.
    /// The only value written there is HasZalriViaOfficeServerConnectionFailed.
    /// </summary>
    public class LoginToDatabaseWithoutSettingPermanentUserForm : ZalriViaForm
    {

        #region Variables
        //Buttons

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        /// <summary>
        /// Null until a successful check; apart from the public setter, it is assigned only in
        /// NextButton_Pressed.
        /// </summary>
        private UserClass userClass;
        /// <summary>
        /// Stage flag that is false while the keyboard holds the user name and true once it holds
        /// the password.
        /// </summary>
        private bool userNameSet;
        private ZalriViaForm callingForm;
        /// <summary>
        /// Saved at the first press, then used for the database check and restored to the keyboard
        /// on Back.
        /// </summary>
        private string userName;
        private string password;
        private KeyBoard keyBoard;
        #endregion


        #region Get and set methods
        /// <summary>
        /// Contains all the information in the use
        /// </summary>
        /// <value></value>
        public UserClass UserClass
        {
            // Returns the user loaded by the last successful sign-in on this form; a later failed
            // attempt does not reset it.
            get { return userClass; }
            set { userClass = value; }
        }
        #endregion



        #region Constructors and destructors
        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, which reads its
        /// helpers and text strings.
        /// </summary>
        public LoginToDatabaseWithoutSettingPermanentUserForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, ZalriViaForm callingForm)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.mainMenuForm = mainMenuForm;
            this.callingForm = callingForm;
            this.AddControlsAndCreateObjects();



        }

        #endregion


        #region Other methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking("", Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            // One keyboard serves both stages, and it starts with the user name prompt.
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Cellular_UserName, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
        }





        #endregion




        #region Events

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // With no internet the press is ignored and the form stays enabled.
            if (GNSSController.IsInternetConnected())
            {
                // The connection is opened on each press, even at the user name stage, and its
                // result is recorded on mainMenuForm; the using block disposes the connection when
                // the handler returns.
                using (SqlConnection sqlConnection = new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                {
                    mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);

                    this.Enabled = false;
                    // Empty text only re-enables the form and leaves the stage unchanged.
                    if (keyBoard.Text != "")
                    {
                        if (userNameSet)
                        {
                            password = keyBoard.Text;

                            try
                            {
                                long customerID = 0;

                                // customerID is filled by reference on success and then used to
                                // fetch the user record.
                                if (UserOperations.IsUsernameAndPasswordOK(userName, password, ref customerID, sqlConnection))
                                {
                                    userClass = UserOperations.GetUserFromID(customerID, sqlConnection);
                                    // Only this form's field receives the user, and DialogResult
                                    // OK closes the modal dialog.
                                    DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    // A rejected pair closes the dialog with No and leaves
                                    // userClass as it was.
                                    DialogResult = DialogResult.No;

                                }
                            }
                            catch (SqlException e1)
                            {
                                // A database error keeps the dialog open at the password stage and
                                // re-enabled for another try.
                                UseFulIOMethods.HandleSqlException(e1, mainMenuForm);
                                this.Enabled = true;
                            }
                        }
                        else
                        {
                            userName = keyBoard.Text;
                            userNameSet = true;

                            // Moves to the password stage by putting the keyboard in focus mode
                            // with the password prompt.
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
            }
        }



        private void BackButton_Pressed(object sender, EventArgs e)
        {

            // At the password stage Back restores the saved user name; at the user name stage it
            // cancels the dialog.
            if (userNameSet)
            {
                userNameSet = false;
                keyBoard.Text = userName;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }

        }

        #endregion


        #region Dispose

        /// <summary>
        /// Clean up all used resources and events / handlers
        /// </summary>
        public override void DisposeAndClose()
        {


            // Removing a newly created delegate works because removal matches on target and
            // method.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }


            // The keyboard is released along with the buttons before CloseAndDispose closes the
            // form.
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);


        }

        /// <summary>
        /// Clean up any resources being used.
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

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
