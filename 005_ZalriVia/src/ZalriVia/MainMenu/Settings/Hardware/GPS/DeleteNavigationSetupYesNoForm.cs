/*
 * Asks the user to confirm deleting one navigation setup, whose name is drawn into the prompt. Yes
 * deletes that setup through mainMenuForm.ex. No deletes nothing. Both then open a new
 * NavigationSetupForm before this form tears itself down. The constructor must run
 * InitializeComponent and store the owning MainMenuForm before AddControlsAndCreateObjects,
 * because that method reaches every drawing and button helper through mainMenuForm.
 */
using System;
using System.Windows.Forms;

using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class DeleteNavigationSetupYesNoForm : ZalriViaForm
    {
        #region DISPOSE OF OBJECTS
        private System.ComponentModel.IContainer components = null;

        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        #endregion
        #region STRINGS
        /// <summary>
        /// Name of the setup in question; it is used both for the prompt text and as the key passed
        /// to DeleteNavigationSetup.
        /// </summary>
        string sNavigationSetupName;
        #endregion

        #region DISPOSE




        #region Windows Form Designer generated code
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteNavigationSetupYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteNavigationSetupYesNoForm";
            this.Text = "DeleteNavigationSetupYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion


        #region CONSTRUCTOR
        internal DeleteNavigationSetupYesNoForm(MainMenuForm mainMenuFormIncoming, string sNavigationSetupNameIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sNavigationSetupName = sNavigationSetupNameIncoming;
            AddControlsAndCreateObjects();

        }

        #region ADD CONTROLS AND OBJECTS
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sNavigationSetupName, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);



        }
        #endregion
        #endregion
        #region BUTTONS EVENTS

        #region YES BUTTON
        void YesButton_Pressed(object sender, EventArgs e)
        {

            // Deletion runs before the list form is created, so that form is built after the setup
            // is gone.
            mainMenuForm.ex.DeleteNavigationSetup(sNavigationSetupName, mainMenuForm);
            GoToProjectsForm();
            DisposeAndClose();
        }

        private void GoToProjectsForm()
        {
            // Reopens the navigation setup list with the flags false, true, false; the same three
            // values are used after both Yes and No.
            NavigationSetupForm navigationSetupForm = new NavigationSetupForm(mainMenuForm, false, true, false);
            navigationSetupForm.Visible = true;
            navigationSetupForm.Activate();
        }
        #endregion

        #region NO BUTTON
        void NoButton_Pressed(object sender, EventArgs e)
        {
            GoToProjectsForm();
            DisposeAndClose();
        }
        #endregion 



        #endregion
        #region DetailSndClose
        /// <summary>
        /// Handlers are detached first, then the picture box and both buttons are disposed, and
        /// CloseAndDispose finishes closing the form. Each step is null-checked, so a button that
        /// was never created is simply skipped.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (YesButton != null)
            {
                YesButton.Pressed-=(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed-=(NoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();

            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }



            UseFulDisposeMethods.CloseAndDispose(this);



        }


        #endregion

    }
}
