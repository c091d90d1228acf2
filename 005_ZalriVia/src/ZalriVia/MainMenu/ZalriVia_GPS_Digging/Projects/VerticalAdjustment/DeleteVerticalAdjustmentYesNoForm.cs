/*
 * Asks the user to confirm deleting one vertical adjustment, named by the string passed to the
 * constructor. Yes deletes it through the main menu's ex object and passes the main menu's current
 * position system data by ref, so that call can update it in place. No leaves everything as it
 * was. Both answers then open VerticalAdjustmentForm and close this dialog. The constructor stores
 * mainMenuForm and the name first, because AddControlsAndCreateObjects reads both to draw the
 * prompt and build the buttons.
 */
using System;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.VerticalAdjustment
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    class DeleteVerticalAdjustmentYesNoForm : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        /// <summary>
        /// Vertical adjustment name, drawn in the prompt and passed unchanged to
        /// DeleteVerticalAdjustment.
        /// </summary>
        private string sVerticalAdjustment;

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
            this.SuspendLayout();
            // 
            // DeleteVerticalAdjustmentYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteVerticalAdjustmentYesNoForm";
            this.Text = "DeleteVerticalAdjustmentYesNoForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"> Main menu class input </param>
        /// <param name="sVerticalAdjustmentIncoming"> vertical adjustment to delete </param>
        internal DeleteVerticalAdjustmentYesNoForm(MainMenuForm mainMenuFormIncoming, string sVerticalAdjustmentIncoming)
        {
            this.InitializeComponent();

            // set variables
            this.mainMenuForm = mainMenuFormIncoming;
            // Must be set before AddControlsAndCreateObjects below, which draws this name.
            this.sVerticalAdjustment = sVerticalAdjustmentIncoming;

            // add buttons
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adding all the controls to the form
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // set standard window settings
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // write the things that should be there
            this.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(this.Graphics_ZalriViaForm, this.sVerticalAdjustment, this.mainMenuForm);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // YES and NO buttons
            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
            // Both handlers are detached again in DisposeAndClose.
            this.YesButton.Pressed += new EventHandler(YesButton_Pressed);

            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        #region yes no buttons to enter the different windows

        /// <summary>
        /// Yes button
        /// </summary>
        /// <param name="sender"> standard </param>
        /// <param name="e"> standard </param>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The deletion finishes before the next window is created, so VerticalAdjustmentForm
            // is built after the change.
            this.mainMenuForm.ex.DeleteVerticalAdjustment(this.sVerticalAdjustment, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm);

            // next window
            new ZalriVia.MainMenu.Settings.Hardware.GPS.VerticalAdjustmentForm(this.mainMenuForm) { Visible = true }.Activate();

            // This dialog is closed only after the next window has been created and activated.
            this.DisposeAndClose();
        }

        /// <summary>
        /// No button
        /// </summary>
        /// <param name="sender"> standard </param>
        /// <param name="e"> standard </param>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // next window
            new ZalriVia.MainMenu.Settings.Hardware.GPS.VerticalAdjustmentForm(this.mainMenuForm) { Visible = true }.Activate();

            // Same next window as Yes, but without deleting anything.
            this.DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Closing and disposing
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Removes the handlers first, then disposes the picture box and both buttons.
            // CloseAndDispose closes the form last. The null checks cover buttons that were not
            // created.
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
            }

            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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
    }
}
