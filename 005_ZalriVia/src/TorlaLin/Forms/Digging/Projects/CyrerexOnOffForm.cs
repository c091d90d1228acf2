/*
 * Shows one on/off row for the Cyrerex client, seeded from the stored setting rather than the
 * in-memory flag. Pressing Back copies the choice into both places, starts or disposes the client
 * to match, opens CyrerexSettingsForm and then closes this form. A change made here takes effect
 * only when Back is pressed.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging.Projects
{
    public class CyrerexOnOffForm : ZalriViaForm
    {
        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects, which reads it on its
        /// first line.
        /// </summary>
        public CyrerexOnOffForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.listBox = new YesNoTabelClass(this, "", this.mainMenuForm.allTextStrings.Digging_On, this.mainMenuForm.allTextStrings.Digging_Off, this.mainMenuForm);
            // Row 0 is the only row, and BackButton_Pressed reads its value back by that index.
            this.listBox.AddItem("Cyrerex", this.mainMenuForm.ex.ReadCyrerexClient());
            this.listBox.DrawListBox();
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
        }

        /// <summary>
        /// The choice is written to both the in-memory flag and the stored setting before the
        /// settings form is built. That form reads mainMenuForm.CyrerexClient for its first row,
        /// so this order keeps it current.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Both reads take row 0, so the in-memory flag and the stored setting get the same
            // choice.
            this.mainMenuForm.CyrerexClient = this.listBox.ReturnItemBool(0);
            this.mainMenuForm.ex.StoreCyrerexClient(this.listBox.ReturnItemBool(0));
            // Switching the client on starts it; off stops it.
            if (this.mainMenuForm.CyrerexClient)
            {
                this.mainMenuForm.StartCyrerexClient();
            }
            else
            {
                Cyrerex.CyrerexClient.Dispose();
            }
            CyrerexSettingsForm cyrerexSettingsForm = new CyrerexSettingsForm(this.mainMenuForm);
            cyrerexSettingsForm.Activate();
            cyrerexSettingsForm.Visible = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Events are unhooked before the controls are disposed. Each control is null-checked, so a
        /// form whose setup stopped part way can still be closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Name = "CyrerexOnOffForm";
            base.Text = "CyrerexOnOffForm";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Created by GetRegularBackButton, and its Pressed handler is where the on/off choice is
        /// applied.
        /// </summary>
        private PictureBoxButton BackButton;

        private YesNoTabelClass listBox;

        /// <summary>
        /// Not assigned in this class, so Dispose disposes it only when it is non-null.
        /// </summary>
        private IContainer components;
    }
}
