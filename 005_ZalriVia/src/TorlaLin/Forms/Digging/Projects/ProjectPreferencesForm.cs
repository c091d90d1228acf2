/*
 * Lists project-office preferences in a two-column list and lets the user open an editor for the
 * selected row. Values come from mainMenuForm: the ex reader for the auto-sync flag, user name and
 * password, and CyrerexClient for the last row. Rows 0 and 3 hand off to another form and close
 * this one. Rows 1 and 2 show a modal login dialog while this form is hidden; after a successful
 * login the list is rebuilt in place.
 */
namespace TorlaLin.Forms.Digging.Projects
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ZalriVia;
    using ZalriVia.Business.Entities;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings.Hardware;
    using TorlaLin.Text;
    using UserClass = ClassDefinitions.UserClass;

    /// <summary>
    /// Shows the auto-sync setting, stored user name, masked password and Cyrerex state. The view
    /// button opens the editor for the selected row.
    /// </summary>
    public class ProjectPreferencesForm : ZalriViaForm
    {
        #region Methods 

        private PictureBoxButton BackButton = null;
        private PictureBoxButton EditButton = null;

        private System.ComponentModel.IContainer components;
        private TwoColumnListBox listBox = null;

        // Public Methods 

        public ProjectPreferencesForm(MainMenuForm mainMenuFormIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The title is a fixed, untranslated text, and the empty-list text is string.Empty.
            this.listBox = new TwoColumnListBox(this, AllTextStrings_NotNeedingTranslation.ZalriViaOffice, string.Empty, mainMenuForm);

            PopulateListBox();

            // Set after PopulateListBox so that row 0 exists when it is selected.
            this.listBox.SelectedIndex = 0;

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            this.EditButton.Pressed += new System.EventHandler(EditButton_Pressed);
        }

        /// <summary>
        /// Always appends exactly four rows in a fixed order: auto-sync, user name, password,
        /// Cyrerex. EditButton_Pressed switches on these indices, so moving or adding a row needs
        /// the same change there.
        /// </summary>
        private void PopulateListBox()
        {
            // Only used to hold the two credentials read below.
            UserClass user = new UserClass();
            user.Username = mainMenuForm.ex.ReadDPOfficeUsername();
            user.Password = mainMenuForm.ex.ReadDPOfficePassword();

            listBox.AddItem(mainMenuForm.allTextStrings.Project_AutoSync + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
            if (mainMenuForm.ex.ReadDPOfficeAutoBackup())
            {
                listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Navigation_No);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_UserName);
            listBox.AddItemSecondColum(user.Username);

            listBox.AddItem(this.mainMenuForm.allTextStrings.Navigation_Password);
            // Only the masked form from GetPasswordCharacters is shown, never the stored password
            // itself.
            listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.GetPasswordCharacters(user.Password));

            listBox.AddItem("Cyrerex");
            if (mainMenuForm.CyrerexClient)
            {
                listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_Off);
            }
        }

        /// <summary>
        /// Back always returns to ProjectFilesForm.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new ProjectFilesForm(this.mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Each case index matches a row position set by PopulateListBox.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            switch (listBox.SelectedIndex)
            {
                case 0:
                    new ZalriViaOfficeOnOffForm(this.mainMenuForm) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                case 2:
                    // This form is hidden while the modal LoginToDatabaseForm is open and owns it.
                    this.Visible = false;
                    var dlg = new LoginToDatabaseForm(this.mainMenuForm, this);

                    // Any result other than OK shows the invalid-credentials error.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        new GeneralErrorForm(this, ZalriVia.ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
                    }
                    else
                    {
                        var mes = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Cellular_SetupOK, MessageBoxDP.Buttons.OK);
                        mes.ShowDialog();
                        // All rows are cleared and rebuilt so the new user name and masked
                        // password appear. The rebuilt list has the same four rows.
                        listBox.RemoveAllItems();
                        this.PopulateListBox();
                        // Re-applies the current index after the rows are rebuilt.
                        listBox.SelectedIndex = listBox.SelectedIndex;
                        this.Visible = true;
                    }
                    break;
                case 3:
                    new CyrerexSettingsForm(this.mainMenuForm) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    break;
            }
        }
       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unhooks both handlers, then disposes the picture box, the buttons and the list, and
        /// finally closes.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new System.EventHandler(this.EditButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }           

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }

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
        #endregion Methods
    }
}
