/*
 * Asks the user to confirm deleting one background map of a project. The question drawn on the
 * form names the map, and both answers lead back to the background map overview, which is created
 * and shown before this form is closed. Only the Yes path removes the map from the project
 * settings.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
    public class DeleteBackGroundMapYesNoForm : ZalriViaForm
    {
        /// <summary>
        /// Navigation targets carried through to the overview form that either answer opens.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private string sBackGroundMap;
        private string sProjectName;
        private ToGoToWhenBackPushed toGoWhenBackPushed;
        private System.ComponentModel.IContainer components;

        public DeleteBackGroundMapYesNoForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming,
            string sBackGroundMapIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming,
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sBackGroundMap = sBackGroundMapIncoming;
            sProjectName = sProjectNameIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the delete question with the map name, then the tracking line.
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sBackGroundMap, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The delete call completes before the overview form is constructed, so that form is
            // built after the map has been removed.
            mainMenuForm.zalriViaProjectSettingsIO.DeleteBackGroundMap(sProjectName, sBackGroundMap, true);
            var tempForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No leaves the project untouched and returns to the same overview.
            var tempForm = new BackGroundMapForm(mainMenuForm, sProjectName, toGoWhenBackPushed, toReturnTo);
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed, and CloseAndDispose closes
            // the form last.
            if (YesButton != null) YesButton.Pressed -= YesButton_Pressed;
            if (NoButton != null) NoButton.Pressed -= NoButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the picture box and both buttons are released
            // in DisposeAndClose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            // DeleteBackGroundMapYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteBackGroundMapYesNoForm";
            this.Text = "DeleteBackGroundMapYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
