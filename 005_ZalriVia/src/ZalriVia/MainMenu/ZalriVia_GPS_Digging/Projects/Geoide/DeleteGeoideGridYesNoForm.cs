/*
 * Asks for confirmation before deleting one named grid of a given grid type. Yes deletes the grid
 * through DeleteGrid, which receives the shared position-system struct by ref, and then reopens
 * GeoideFormGrid for the same type. No reopens that screen without changing anything. Both paths
 * then close this form through DisposeAndClose.
 */
using TorlaLin.Forms.MainMenu;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    using ZalriVia.MainMenu.Settings.Hardware.GPS;
    using System;
    using System.Windows.Forms;

    internal class DeleteGeoideGridYesNoForm : TorlaLin.Forms.ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        /// <summary>
        /// Grid name that is both shown in the question text and passed to DeleteGrid.
        /// </summary>
        private string sGeoide;
        /// <summary>
        /// Passed to DeleteGrid and reused to reopen the grid list for the same type.
        /// </summary>
        private GeoideFormGrid.TypeGrid typeGrid;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both fields are set before AddControlsAndCreateObjects, because drawing the question
        /// text reads sGeoide.
        /// </summary>
        internal DeleteGeoideGridYesNoForm(MainMenuForm mainMenuFormIncoming, string sGeoideIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.sGeoide = sGeoideIncoming;
            this.typeGrid = typeGridIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            base.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(base.Graphics_ZalriViaForm, this.sGeoide, base.mainMenuForm);
            base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
            this.YesButton = base.mainMenuForm.gmc.buttonMet.GetRegularYesButton(base.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(this.YesButton_Pressed);
            this.NoButton = base.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(base.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(this.NoButton_Pressed);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Deletion runs before GeoideFormGrid is constructed, so the reopened list is built
            // after the change has been made.
            base.mainMenuForm.ex.DeleteGrid(this.sGeoide, ref base.mainMenuForm.gpsInformation.positionSystemStruct, base.mainMenuForm, this.typeGrid);
            new GeoideFormGrid(base.mainMenuForm, this.typeGrid) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            new GeoideFormGrid(base.mainMenuForm, this.typeGrid) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Button handlers are detached before the buttons are disposed, and the form is closed
        /// last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
            }
            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "DeleteGeoideGridYesNoForm";
            this.Text = "DeleteGeoideGridYesNoForm";
            base.ResumeLayout(false);
        }
    }
}
