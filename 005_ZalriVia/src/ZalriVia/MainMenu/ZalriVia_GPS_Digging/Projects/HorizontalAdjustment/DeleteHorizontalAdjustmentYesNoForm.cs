/*
 * Asks the user to confirm deleting one horizontal adjustment, identified by the name passed to
 * the constructor. Setup draws the delete question for that name and the current machine mode,
 * then creates Yes and No buttons. Yes deletes the adjustment through the main menu form, passing
 * the GPS information's position system structure by reference so the delete can change it in
 * place. Both buttons then open a new HorizontalAdjustmentForm and close this window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.HorizontalAdjustment
{
    internal class DeleteHorizontalAdjustmentYesNoForm : ZalriViaForm
    {
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        /// <summary>
        /// The adjustment name is used both in the question and in the delete call. It is stored
        /// before setup because the drawing step needs it.
        /// </summary>
        private string sHorizontalAdjustment;

        private System.ComponentModel.IContainer components;

        // Constructor
        internal DeleteHorizontalAdjustmentYesNoForm(MainMenuForm mainMenuFormIncoming, string sHorizontalAdjustmentIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            sHorizontalAdjustment = sHorizontalAdjustmentIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Settings for window and this object
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(this.Graphics_ZalriViaForm, sHorizontalAdjustment, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }
        
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The structure is passed by ref, so anything the delete call assigns to it replaces
            // the value held in gpsInformation.
            mainMenuForm.ex.DeleteHorizontalAdjustment(sHorizontalAdjustment, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

            // The next window is built only after the delete call returns.
            HorizontalAdjustmentForm horizontalAdjustmentForm = new HorizontalAdjustmentForm(mainMenuForm);
            horizontalAdjustmentForm.Visible = true;
            horizontalAdjustmentForm.Activate();

            DisposeAndClose();
        }
        
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No leaves everything unchanged and returns to the same kind of window as Yes.
            HorizontalAdjustmentForm horizontalAdjustmentForm = new HorizontalAdjustmentForm(mainMenuForm);
            horizontalAdjustmentForm.Visible = true;
            horizontalAdjustmentForm.Activate();

            DisposeAndClose();
        }
        
        public override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed. Each removal uses a new
            // delegate equal to the one attached during setup.
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            // Screen clean up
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

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Mobile Designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // DeleteHorizontalAdjustmentYesNoForm

            // auto scaling
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;

            // size
            this.ClientSize = new System.Drawing.Size(638, 455);

            // name
            this.Name = @"DeleteHorizontalAdjustmentYesNoForm";

            // title
            this.Text = @"DeleteHorizontalAdjustmentYesNoForm";

            this.ResumeLayout(false);
        }

        #endregion
    }
}
