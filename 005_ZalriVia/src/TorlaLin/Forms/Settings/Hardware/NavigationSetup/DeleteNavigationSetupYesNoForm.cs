/*
 * Asks the user to confirm deleting one navigation setup, whose name is passed in and drawn into
 * the prompt. Yes removes the setup through mainMenuForm.ex and No leaves it in place. Both
 * answers then open a new NavigationSetupForm, after which this form unhooks its handlers,
 * disposes its controls and closes. mainMenuForm must be set before AddControlsAndCreateObjects
 * runs, because every drawing and button helper is reached through it.
 */
using System;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup
{
    public class DeleteNavigationSetupYesNoForm : ZalriViaForm
    {
        #region Constructor
        public DeleteNavigationSetupYesNoForm(MainMenuForm mainMenuFormIncoming, string sNavigationSetupNameIncoming)
            : base()
        {
            InitializeComponent();
            // Both fields are set before AddControlsAndCreateObjects because that method reads
            // mainMenuForm and draws sNavigationSetupName. Moving that call above these
            // assignments would make it use unset values.
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNavigationSetupName = sNavigationSetupNameIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Variables
        private Controls.PictureBoxButton YesButton;
        private Controls.PictureBoxButton NoButton;
        string sNavigationSetupName;
        #endregion

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The prompt text, which includes the setup name, is drawn onto the form's own
            // graphics surface before the buttons are created.
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sNavigationSetupName, this.mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

        }
        #endregion

        #region YesButton_Pressed
        /// <summary>
        /// The delete call runs first, so the NavigationSetupForm opened next is constructed only
        /// after DeleteNavigationSetup has returned.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.DeleteNavigationSetup(sNavigationSetupName, this.mainMenuForm);
            GoToProjectsForm();
            DisposeAndClose();
        }
        #endregion

        #region GoToProjectsForm
        /// <summary>
        /// Opens a new NavigationSetupForm with the flags false, true, false and shows it. Both Yes
        /// and No end here before this form closes.
        /// </summary>
        void GoToProjectsForm()
        {
            NavigationSetupForm getNavigationSetupForm = new NavigationSetupForm(mainMenuForm, false, true, false);

            getNavigationSetupForm.Visible = true;
            getNavigationSetupForm.Activate();
        }
        #endregion

        #region NoButton_Pressed
        void NoButton_Pressed(object sender, EventArgs e)
        {
            GoToProjectsForm();
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Handlers are removed before the buttons are disposed. The picture box and both buttons
        /// are then released, and the form goes through CloseAndDispose. Each field is
        /// null-checked, so a button that was never created is skipped.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }

            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);

            
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch normally does nothing and
            // the work falls to the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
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

    }
}
