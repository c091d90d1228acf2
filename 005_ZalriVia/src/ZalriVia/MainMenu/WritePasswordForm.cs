/*
 * Asks for a code on an on-screen keyboard with hidden characters, as one step between a previous
 * form and an already-built next form. Next compares the upper-cased entry with the fixed text
 * picked by PasswordToUse. On a match it shows the next form, sets bCodeForChanging on the main
 * menu, and disposes the previous form and itself; otherwise it opens a message form and stays.
 * Back re-shows the previous form and disposes the next form along with itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu
{
    class WritePasswordForm : ZalriViaForm
    {

        /// <summary>
        /// Chooses which fixed text CheckPassword accepts.
        /// </summary>
        WritePasswordForm.PasswordToUse passwordToUSe;

        private System.ComponentModel.IContainer components;


        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum PasswordToUse
        {
            PasswordOne,
            PasswordTwo

        }

        /// <summary>
        /// Both forms come from the caller. This form shows NextForm and disposes PreviousForm on
        /// success, and disposes NextForm on Back, so it is responsible for closing them.
        /// </summary>
        ZalriViaForm NextForm = null;
        ZalriViaForm PreviousForm = null;

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        KeyBoard keyBoard;


        internal WritePasswordForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm PreviousFormIncoming, ZalriViaForm NextFormIncoming, WritePasswordForm.PasswordToUse passwordToUSe)
        {
            mainMenuForm = mainMenuFormIncoming;
            PreviousForm = PreviousFormIncoming;
            this.passwordToUSe = passwordToUSe;
            NextForm = NextFormIncoming;
            // Runs after the fields are set, because the button handlers it wires read them.
            AddControlsAndCreateObjects();
        }




        internal override void AddControlsAndCreateObjects()
        {
            try
            {

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

                this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                this.NextButton.Pressed += new EventHandler(NextButton_Pressed);



                // CheckPassword reads the typed entry from this keyboard's Text.
                keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Navigation_WriteActivationCode, mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordWithCharactersHidden);


            }
            catch (OutOfMemoryException outOfMemoryException)
            {


                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");


                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());



                // After an OutOfMemoryException it releases the picture box, forces a full
                // collection, waits for finalizers and then calls this method again. Each further
                // OutOfMemoryException repeats the same sequence.
                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string boringString = outOfMemoryException.ToString();



                ////After control was given back from event handler(s), we now restart and try again
                this.AddControlsAndCreateObjects();



            }//catch(OutOfMemoryException outOfMemoryException)

        }



        void NextButton_Pressed(object sender, EventArgs e)
        {
            if (CheckPassword())
            {
                // The next form is enabled and shown before the previous form and this one are
                // disposed, so a form stays on screen.
                NextForm.Enabled = true;
                NextForm.Activate();
                NextForm.Visible = true;
                mainMenuForm.bCodeForChanging = true;

                PreviousForm.DisposeAndClose();

                this.DisposeAndClose();

            }
            else
            {
                // On a wrong entry a message form opens over this one, and this form stays open
                // for another attempt.
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_Password, mainMenuForm.allTextStrings.Digging_ContXCalculationsNotValid)
                {
                    Visible = true

                }.Activate();
            }
        }

        private bool CheckPassword()
        {
            switch (passwordToUSe)
            {
                case PasswordToUse.PasswordOne:
                    // The entry is upper-cased before the comparison, so the letter case typed
                    // does not matter; an entry of abc is compared as ABC.
                    return keyBoard.Text.ToUpper() == "PASSWORD_ONE_PLACEHOLDER";
                case PasswordToUse.PasswordTwo:
                    return keyBoard.Text.ToUpper() == "PASSWORD_TWO_PLACEHOLDER";
                default:
                    // Any value outside the two named members is rejected.
                    return false;
            }
        }


        void BackButton_Pressed(object sender, EventArgs e)
        {
            PreviousForm.Visible = true;
            PreviousForm.Activate();
            PreviousForm.Enabled = true;

            NextForm.DisposeAndClose();

            this.DisposeAndClose();
        }



        internal override void DisposeAndClose()
        {
            // These lines run before the null checks below, so both buttons must already exist
            // when this is called.
            this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();

            if (this.keyBoard != null) this.keyBoard.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.NextButton != null) this.NextButton.Dispose();

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WritePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WritePasswordForm";
            this.Text = "WritePasswordForm";
            this.ResumeLayout(false);

        }


    }
}
