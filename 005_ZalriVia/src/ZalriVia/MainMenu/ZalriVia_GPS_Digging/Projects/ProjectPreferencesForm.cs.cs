/*
 * Shows a two-column settings screen for the office link and the Cyrerex client. PopulateListBox
 * reads the stored office username, password and auto-backup flag through mainMenuForm.ex, plus
 * the CyrerexClient flag, and writes one label/value row for each. The selected row decides what
 * Edit does: rows 0 and 3 hand off to a separate settings form and close this one, while rows 1
 * and 2 run a modal login and, on success, rebuild the rows in place. Each path that leaves the
 * screen (rows 0 and 3, Back) opens the next form first and then calls DisposeAndClose, which
 * unhooks the button handlers before disposing the controls.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ClassDefinitions;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using ZalriVia.LanguageTextStrings;
using ErrorLogging;
using Cyrerex_ClientCE;
using ZalriVia.MainMenu.Settings;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    /// <summary>
    /// Office sync and Cyrerex settings. The row index chosen here drives EditButton_Pressed, so
    /// the row order in PopulateListBox must match the switch cases.
    /// </summary>
    class ProjectPreferencesForm : ZalriViaForm
    {
        

        System.ComponentModel.IContainer components;

        #region Define objects
        PictureBoxButton BackButton;
        PictureBoxButton EditButton;
        TwoColumnListBox listBox;
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">True, if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose proceed when components was never assigned; base.Dispose
            // runs in both cases.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProjectPreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectPreferencesForm";
            this.Text = "ProjectPreferencesForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        internal ProjectPreferencesForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, because that method
            // dereferences it throughout; InitializeComponent does not need it and runs first.
            mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region Add controls and create objects
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new TwoColumnListBox(this, AllTextStrings_NotNeedingTranslation.ZalriViaOffice, "", mainMenuForm);

            // Rows have to exist before an index can be selected, so PopulateListBox runs first;
            // row 0 (auto sync) is then preselected, so pressing Edit straight away opens the
            // on/off form.
            PopulateListBox();

            listBox.SelectedIndex = 0;
            

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // The Edit action uses the regular View button from the shared button factory; its
            // handler reads listBox.SelectedIndex at press time, not at creation.
            EditButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            EditButton.Pressed += new EventHandler(EditButton_Pressed);
        }

        /// <summary>
        /// Rows in fixed order: 0 auto sync, 1 username, 2 password, 3 Cyrerex. Called again after
        /// a successful login to refresh the shown values.
        /// </summary>
        void PopulateListBox()
        {
            // UserClass serves only as a local holder for the two strings read from
            // mainMenuForm.ex; nothing is written back.
            UserClass user = new UserClass();

            user.Username = mainMenuForm.ex.ReadDPOfficeUsername();
            user.Password = mainMenuForm.ex.ReadDPOfficePassword();
         
            listBox.AddItem(mainMenuForm.allTextStrings.Project_AutoSync + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice);

            // The second column follows the stored auto-backup flag: Yes when
            // ReadDPOfficeAutoBackup returns true, No otherwise.
            if (mainMenuForm.ex.ReadDPOfficeAutoBackup())
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
            }
            //--------------------------------------------
            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_UserName);
            listBox.AddItemSecondColum(user.Username);
            //--------------------------------------------
            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Password);
            // The password row shows what GetPasswordCharacters returns for the stored password.
            listBox.AddItemSecondColum(UsefulStringMethods.GetPasswordCharacters(user.Password));
            //--------------------------------------------
            listBox.AddItem("Cyrerex");
            
            // Shows whether the Cyrerex client is switched on for this unit.
            if (mainMenuForm.CyrerexClient)
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
            }
        }
        #endregion

        #region Buttons
        void EditButton_Pressed(object sender, EventArgs e)
        {
            // Indexes outside 0 to 3 match no case, so the press does nothing.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    // Row 0: the on/off form is shown and activated before this form is disposed,
                    // so the new window is up before this one closes.
                    ZalriViaOfficeOnOffForm zalriViaOfficeOnOffForm = new ZalriViaOfficeOnOffForm(mainMenuForm);

                    zalriViaOfficeOnOffForm.Visible = true;
                    zalriViaOfficeOnOffForm.Activate();

                    this.DisposeAndClose();
                    break;
                case 1:
                case 2:
                    // Rows 1 and 2 share one login flow: this form is hidden while the modal login
                    // dialog runs, and it is passed to LoginToDatabaseForm as a reference.
                    this.Visible = false;

                    LoginToDatabaseForm loginToDatabaseForm = new LoginToDatabaseForm(mainMenuForm, this);
                    DialogResult dialogResult = loginToDatabaseForm.ShowDialog();

                    // Any result other than OK, Cancel included, shows the invalid-credentials
                    // error and returns; at that point this form has not been made visible again
                    // and is handed to GeneralErrorForm.
                    if (dialogResult != DialogResult.OK)
                    {
                        GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid);
                        generalErrorForm.Visible = true;
                        generalErrorForm.Activate();

                        return;
                    }
                    else
                    {
                        MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Cellular_SetupOK, MessageBoxDP.Buttons.OK);
                        messageBoxDP.ShowDialog();

                        // PopulateListBox only appends, so the rows must be cleared first;
                        // otherwise the list would grow to eight rows, and the new entries at 4 to
                        // 7 would match no switch case.
                        listBox.RemoveAllItems();

                        PopulateListBox();
                        // Assigns the current index back to the property so its setter runs again
                        // against the rebuilt rows.
                        listBox.SelectedIndex = listBox.SelectedIndex;

                        // The form is shown again only after the confirmation box is dismissed and
                        // the rows are rebuilt.
                        this.Visible = true;
                    }
                    break;
                case 3:
                    CyrerexSettingsForm cyrerexSettingsForm = new CyrerexSettingsForm(mainMenuForm);

                    cyrerexSettingsForm.Visible = true;
                    cyrerexSettingsForm.Activate();

                    this.DisposeAndClose();
                    break;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always leads to ProjectFilesForm, whichever row is selected.
            ProjectFilesForm projectFilesForm = new ProjectFilesForm(mainMenuForm);

            projectFilesForm.Visible = true;
            projectFilesForm.Activate();

            DisposeAndClose();
        }
        #endregion

        #region Dispose and close
        internal override void DisposeAndClose()
        {
            // Handlers are removed before the controls are disposed; removal with a new
            // EventHandler works because delegates compare equal by target and method. Every field
            // is null-checked, so this can be called even if construction stopped partway.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            // Closing and disposing the form itself comes last, after its child controls are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
