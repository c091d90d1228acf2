/*
 * Asks whether a named Helmert entry should be deleted. Yes calls DeleteHelmert with the name and
 * the current position system struct passed by reference, then reopens HelmertForm. No reopens
 * HelmertForm without changes. Both buttons open the next form before closing this one.
 */
#region Using Directives

using System;

using System.Windows.Forms;
using System.Drawing;
using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
#endregion

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Helmert
{
    internal class DeleteHelmertYesNoForm : ZalriViaForm
    {
        #region Define variables

        PictureBoxButton YesButton;
        PictureBoxButton NoButton;


        /// <summary>
        /// Name drawn in the question and passed to DeleteHelmert if the user confirms.
        /// </summary>
        string sHelmert;
        #endregion

        #region Form event methods

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteHelmertYesNoForm";
            this.Text = "DeleteHelmertYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion


        internal DeleteHelmertYesNoForm(MainMenuForm mainMenuFormIncoming,
            string sHelmertIncoming)
            : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sHelmert = sHelmertIncoming;

            AddControlsAndCreateObjects();
        }

        #region Update screen

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


            // The question text is drawn with the entry's name so the user sees what will be
            // deleted.
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(
                Graphics_ZalriViaForm,
                sHelmert,
                mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);


            //
            //YesButton
            //
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            //
            //NoButton
            //
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);


        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The struct is passed by ref, so DeleteHelmert can change the position system held on
            // mainMenuForm.
            mainMenuForm.ex.DeleteHelmert(
                sHelmert,
                ref mainMenuForm.gpsInformation.positionSystemStruct,
                mainMenuForm);

            HelmertForm form = new HelmertForm(mainMenuForm);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {

            // Leaves stored data untouched and only goes back to the Helmert list.
            HelmertForm form = new HelmertForm(mainMenuForm);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Unsubscribes both handlers before disposing the buttons and picture box, each
        /// null-checked.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //
            //YesButton
            //
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            //
            //NoButton
            //
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion




    }
}
