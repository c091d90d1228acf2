/*
 * Shows a settings screen with one on/off row for automatic sync with the office service, which
 * starts from a stored flag. The constructor saves the main menu form and then builds the
 * controls: the row, the tracking text and a back button. Pressing back copies the row's state
 * into the main menu's flag and into storage, opens the project preferences form, and then
 * disposes this form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.LanguageTextStrings;
using OpenNETCF.Windows.Forms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    class ZalriViaOfficeOnOffForm : ZalriViaForm
    {
        internal ZalriViaOfficeOnOffForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            // This must be set before AddControlsAndCreateObjects runs, because every step there
            // goes through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        private PictureBoxButton BackButton;
        private YesNoTabelClass listBox;

        internal override void AddControlsAndCreateObjects()
        {
            // Set standard windows settings and background
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //
            // Define the text settings with their relative size and spacing
            //
            listBox = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);
           
            // This is the only row added, so it is index 0, which the back handler reads.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_AutoSync + " " +
                            AllTextStrings_NotNeedingTranslation.ZalriViaOffice,
                            mainMenuForm.ex.ReadDPOfficeAutoBackup());

            // Drawn only after all rows have been added.
            listBox.DrawListBox();

            //
            // Tracking
            //
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //
            // Standard buttons
            //
            // Show buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // DisposeAndClose removes this handler again.
            BackButton.Pressed += BackButton_Pressed;
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // The flag is the inverse of the row: a row set to on means the user has not chosen to
            // skip connecting.
            mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice = !listBox.ReturnItemBool(0);

            mainMenuForm.ex.StoreDPOfficeAutoConnect(listBox.ReturnItemBool(0));

            // The next screen is opened before this one closes, so a form stays visible.
            ProjectPreferencesForm a = new ProjectPreferencesForm(mainMenuForm);
            a.Activate();
            a.Visible = true;

            // Called last, because it disposes listBox, which the reads above still need.
            DisposeAndClose();
        }


        #region Dispose and close

        internal override void DisposeAndClose()
        {
            // Remove object events
            if (BackButton != null)
            {
                // Unsubscribed before BackButton is disposed, so a disposed button is not left
                // holding a handler on this form.
                BackButton.Pressed -= BackButton_Pressed;
            }
            
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (listBox != null) listBox.Dispose();

            // Call standard disposal
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaOfficeOnOffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZalriViaOfficeOnOffFormForm";
            this.Text = "ZalriViaOfficeOnOffFormForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
