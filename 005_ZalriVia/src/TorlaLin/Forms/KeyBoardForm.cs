/*
 * Collects text with an on-screen KeyBoard and reports the outcome through DialogResult: Save sets
 * OK, while Back sets Cancel and disposes the form. Callers read the text through KeyBoardText,
 * which forwards to the keyboard's Text, so the keyboard must still exist when it is read. The
 * keyboard is built in PasswordEtc mode, with the cellular mount point string from allTextStrings
 * as its prompt.
 */
namespace TorlaLin.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;

    /// <summary>
    /// Summary description for KeyBoardForm.
    /// </summary>
    public class KeyBoardForm : ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton, SaveButton;

        private KeyBoard keyBoard;

        /// <summary>
        /// Reads straight from the keyboard and is only usable after AddControlsAndCreateObjects
        /// has created it.
        /// </summary>
        public string KeyBoardText
        {
            get { return this.keyBoard.Text; }
        }

        public KeyBoardForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Buttons are added before the keyboard, and the label after it. On OutOfMemoryException
        /// it shows two message boxes, the second with the managed heap size. It then disposes the
        /// picture box and the back button, forces a collection, waits for finalizers and calls
        /// itself again, so each further failure repeats this in another nested call.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();

                this.keyBoard = new KeyBoard(
                    this,
                    this.mainMenuForm.allTextStrings.Cellular_MountPoint,
                    this.mainMenuForm,
                    KeyBoard.TypeOfKeyBoard.PasswordEtc);

                this.LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show(
                    "TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box, both buttons and the keyboard, then detaches the back handler.
        /// The null checks let this run when construction failed partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }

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

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the current machine mode string at the form's own Location, shifted by the
        /// tracking label distances from graphicParameters.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ButtonSettings()
        {
            this.Enabled = false;

            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                this.mainMenuForm,
                this,
                ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += this.SaveButton_Pressed;

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
        }

        /// <summary>
        /// Only sets DialogResult. On a form opened with ShowDialog this ends the dialog, and the
        /// caller reads KeyBoardText afterwards while the keyboard still exists.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel is set before disposal, so a modal caller receives Cancel as the result.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
            // KeyBoardForm
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "SettingsForm";
            this.Text = "SettingsForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
