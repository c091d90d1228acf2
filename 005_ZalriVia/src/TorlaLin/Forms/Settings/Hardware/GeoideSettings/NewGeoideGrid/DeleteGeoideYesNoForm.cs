/*
 * Asks the user to confirm the deletion of one geoid, whose name appears in the prompt, using Yes
 * and No buttons. Yes calls DeleteGeoid for that name on the shared position system struct. Both
 * answers then open a new GeoideForm and close this dialog, so the geoid form is rebuilt whether
 * or not anything was removed.
 */
using System;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoideGrid
{
    public class DeleteGeoideYesNoForm : ZalriViaForm
    {
        private Controls.PictureBoxButton YesButton;
        private Controls.PictureBoxButton NoButton;
        /// <summary>
        /// Geoid name drawn in the prompt and passed to DeleteGeoid when Yes is pressed.
        /// </summary>
        private string sGeoide;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// mainMenuForm and sGeoide must be set before AddControlsAndCreateObjects, which draws the
        /// prompt from them.
        /// </summary>
        public DeleteGeoideYesNoForm(MainMenuForm mainMenuFormIncoming, string sGeoideIncoming)
        {
            this.InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            sGeoide = sGeoideIncoming;

            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sGeoide, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }


        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The deletion runs before GeoideForm is constructed, so anything that form reads
            // while it is being built already reflects the deletion.
            mainMenuForm.ex.DeleteGeoid(sGeoide, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            new GeoideForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Returns without deleting, but still opens a fresh GeoideForm rather than showing an
        /// earlier one again.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            new GeoideForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Both handlers are detached before the buttons are disposed. The picture box and buttons
        /// go next, and the form is closed last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DeleteGeoideYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteGeoideYesNoForm";
            this.Text = "DeleteGeoideYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
