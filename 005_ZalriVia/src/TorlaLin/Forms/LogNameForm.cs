/*
 * Asks for a name on a regular KeyBoard, stores the system state under it, then returns to the
 * digging form. Save ignores empty text. If a log with that name already exists, it asks through a
 * yes/no MessageBoxDP before overwriting. Both Save and Back end in GoToDiggingForm, which starts
 * the digging form on mainMenuForm and then disposes this one.
 */
namespace TorlaLin.Forms
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;

    using ZalriVia;

    public class LogNameForm : ZalriViaForm
    {
        #region Enums

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]

        public enum WhatToLog
        {
            /// <summary>
            /// SystemState is the only value; it makes Save call StoreSystemState.
            /// </summary>
            SystemState
        }

        #endregion

        #region Fields

        private PictureBoxButton BackButton, SaveButton;

        private KeyBoard keyBoard;

        /// <summary>
        /// Fixed at construction; decides which store call Save makes.
        /// </summary>
        private WhatToLog whatToLog;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public LogNameForm(MainMenuForm mainMenuFormIncoming, WhatToLog whatToLog)
        {
            this.InitializeComponent();
            this.whatToLog = whatToLog;

            this.mainMenuForm = mainMenuFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                this.Graphics_ZalriViaForm,
                this.mainMenuForm);
            this.keyBoard = new KeyBoard(
                this,
                this.mainMenuForm.allTextStrings.Project_EnterDocname,
                this.mainMenuForm,
                KeyBoard.TypeOfKeyBoard.Regular);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(
                this.mainMenuForm,
                this,
                ButtonSettingsMethods.SaveButtonTypes.Regular);
            this.SaveButton.Pressed += this.SaveButton_Pressed;
        }

        /// <summary>
        /// The form is disabled while the save runs, which also disables its child controls. Every
        /// path that keeps the form open turns it back on.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Empty text does nothing except re-enable the form; whitespace-only text is not
            // treated as empty.
            if (this.keyBoard.Text != string.Empty)
            {
                if (this.mainMenuForm.ex.DoesSystemLogExist(this.keyBoard.Text))
                {
                    var result =
                        new MessageBoxDP(
                                this.mainMenuForm,
                                this.keyBoard.Text + " " + this.mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite,
                                MessageBoxDP.Buttons.YesAndNo).ShowDialog();

                    // Any answer other than Yes, including the Cancel that the No button sets,
                    // keeps the form open with the typed name intact.
                    if (result != DialogResult.Yes)
                    { 
                        this.Enabled = true;
                        return;
                    }
                }

                // Reached only with a non-empty name that is either new or confirmed for
                // overwrite.
                if (this.whatToLog == WhatToLog.SystemState)
                {
                    this.mainMenuForm.ex.StoreSystemState(this.mainMenuForm, this.keyBoard.Text);
                }

                this.GoToDiggingForm();
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.GoToDiggingForm();
        }

        /// <summary>
        /// Starts the next form before disposing this one.
        /// </summary>
        private void GoToDiggingForm()
        {
            this.mainMenuForm.StartRightDiggingFrom(false);
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons and the keyboard are disposed; the null checks
        /// cover a form whose construction did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= this.SaveButton_Pressed;
            }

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

            UseFulDisposeMethods.CloseAndDispose(this);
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
            // LogNameForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
