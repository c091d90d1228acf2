using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;

namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    /// <summary>
    /// Class OverWriteCoordinateStoreForm.
    /// </summary>
    public class OverWriteCoordinateStoreForm : ZalriViaForm
    {
        /// <summary>
        /// The yes button
        /// </summary>
        PictureBoxButton YesButton;
        /// <summary>
        /// The no button
        /// </summary>
        PictureBoxButton NoButton;
        /// <summary>
        /// The zalrivia form
        /// </summary>
        CoordinateStoreNameForm zalriViaForm;
        /// <summary>
        /// The s project name.
        /// </summary>
        string sProjectName;
        /// <summary>
        /// The from dig warn.
        /// </summary>
        bool fromDigWarn = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="OverWriteCoordinateStoreForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form incoming.</param>
        /// <param name="zalriViaFormIncoming">The zalrivia form incoming.</param>
        /// <param name="sProjectNameIncoming">The s project name incoming.</param>
        /// <param name="fromDigWarn">The from dig warn.</param>
        public OverWriteCoordinateStoreForm(MainMenuForm mainMenuFormIncoming, CoordinateStoreNameForm zalriViaFormIncoming, string sProjectNameIncoming, bool fromDigWarn)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            zalriViaForm = zalriViaFormIncoming;
            sProjectName = sProjectNameIncoming;
            this.fromDigWarn = fromDigWarn;


            AddControlsAndCreateObjects();
        }

        #region Methods
        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, sProjectName + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
        }

        /// <summary>
        /// Handles the Pressed event of the YesButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.DeleteCoordinateCheck(sProjectName);

            new ExcavatorOrRodForm(mainMenuForm, new InfoToStoreCoordinate(sProjectName), fromDigWarn) { Visible = true }.Activate();

            zalriViaForm.DisposeAndClose();
            DisposeAndClose();
        }

        /// <summary>
        /// Handles the Pressed event of the NoButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            zalriViaForm.Visible = true;
            zalriViaForm.Enabled = true;
            zalriViaForm.Activate();
            DisposeAndClose();

        }

        #endregion



        /// <summary>
        /// Disposes and close.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (YesButton != null)
                YesButton.Pressed -= YesButton_Pressed;
            if (NoButton != null)
                NoButton.Pressed -= NoButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //   
            // OverWriteCoordinateStoreForm
            //   
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverWriteCoordinateStoreForm";
            this.Text = "OverWriteCoordinateStoreForm";
            this.ResumeLayout(false);
        }
    }
}
