/*
 * Asks for a code on a keyboard that hides typed characters, as a step between PreviousForm and
 * NextForm. Next accepts the text when, upper-cased, it equals the fixed code for the chosen
 * PasswordToUse. It then shows NextForm, sets bCodeForChanging on the main menu form, and closes
 * PreviousForm and this form. A wrong code opens a message form and leaves this one open; Back
 * re-shows PreviousForm and closes NextForm and this form.
 */
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TorlaLin.Forms
{
    public class WritePasswordForm : ZalriViaForm
    {
        private ZalriViaForm NextForm;
        private ZalriViaForm PreviousForm;

        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        private KeyBoard keyBoard;

        /// <summary>
        /// Selects which fixed code CheckPassword compares against.
        /// </summary>
        private PasswordToUse passwordToUSe;
        private System.ComponentModel.IContainer components;
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum PasswordToUse
        {
            PasswordOne,
            PasswordTwo,
        }

        public WritePasswordForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriViaForm PreviousFormIncoming, 
            ZalriViaForm NextFormIncoming,
            PasswordToUse passwordToUSe) : base()
        {
            // All fields are assigned before AddControlsAndCreateObjects, which uses mainMenuForm.
            this.mainMenuForm = mainMenuFormIncoming;

            this.PreviousForm = PreviousFormIncoming;

            this.passwordToUSe = passwordToUSe;

            this.NextForm = NextFormIncoming;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException, shows the managed memory total, disposes the picture box,
            // forces a collection and waits for finalizers, then calls itself again. Each further
            // OutOfMemoryException repeats the cycle.
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                this.BackButton.Pressed += BackButton_Pressed;

                this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                this.NextButton.Pressed += NextButton_Pressed;

                this.keyBoard = new KeyBoard(
                    this,
                    mainMenuForm.allTextStrings.Navigation_WriteActivationCode,
                    mainMenuForm,
                    KeyBoard.TypeOfKeyBoard.PasswordWithCharactersHidden
                    );
            }
            catch (OutOfMemoryException memory)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                var s = memory.ToString();

                this.AddControlsAndCreateObjects();
            }


        }
        

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (CheckPassword())
            {

                // NextForm is enabled and shown before PreviousForm and this form are disposed.
                this.NextForm.Enabled = true;
                this.NextForm.Activate();
                this.NextForm.Visible = true;
                // Set only after a correct code.
                this.mainMenuForm.bCodeForChanging = true;
                
                this.PreviousForm.DisposeAndClose();
                DisposeAndClose();
            }
            else
            {
                // Shown without blocking; this form stays open so the code can be typed again.
                var MessageForm = new TellThingsHaveBeenChosenForm(
                    this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_Password, mainMenuForm.allTextStrings.Digging_ContXCalculationsNotValid);
                MessageForm.Visible = true;
                MessageForm.Activate();
            }
        }
        /// <summary>
        /// Upper-casing makes letter case irrelevant. A PasswordToUse value outside the two cases
        /// is rejected by the default branch.
        /// </summary>
        private bool CheckPassword()
        {
            switch (passwordToUSe)
            {
                case PasswordToUse.PasswordOne:
                    return this.keyBoard.Text.ToUpper() == "9713";
                case PasswordToUse.PasswordTwo:
                    return this.keyBoard.Text.ToUpper() == "8866";
                default:
                    return false;
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            this.PreviousForm.Visible = true;
            this.PreviousForm.Activate();
            this.PreviousForm.Enabled = true;

            // Backing out discards NextForm, which was created before this form.
            this.NextForm.DisposeAndClose();

            DisposeAndClose();
        }
        public override void DisposeAndClose()
        {
            // Detaching has no null check, unlike the disposals below, so both buttons must exist
            // here.
            this.BackButton.Pressed -= BackButton_Pressed;
            this.NextButton.Pressed -= NextButton_Pressed;

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WritePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WritePasswordForm";
            this.Text = "WritePasswordForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
