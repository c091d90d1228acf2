/*
 * Lets the user type a name on an on-screen keyboard and save the current system state under it,
 * or leave, and either way returns to the digging form. The constructor stores the log type and
 * the main menu form, then builds the keyboard and the back and save buttons and hooks their
 * handlers. Saving disables the form while it checks for an existing log with that name and asks
 * whether to overwrite it. Both buttons end in GoToDiggingForm, which opens the digging form and
 * then tears this one down through DisposeAndClose.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation
{
    /// <summary>
    /// User chose to monitor system state.
    /// This form will allow a user to name the monitor
    /// </summary>
    class LogNameForm : ZalriViaForm
    {
        #region Declarations

        private System.ComponentModel.IContainer components;

        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;

        KeyBoard keyBoard;

        /// <summary>
        /// Chooses which store call the save handler makes.
        /// </summary>
        WhatToLog whatToLog;

        //Override Dispose (disposing) function.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        #region Constructor

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WhatToLog
        {
            SystemState,
        }

        internal LogNameForm(MainMenuForm mainMenuFormIncoming,
                                            WhatToLog whatToLog)
        {
            InitializeComponent();


            this.whatToLog = whatToLog;

            

            // Must be assigned before AddControlsAndCreateObjects, because that method reaches
            // every helper, text string and button factory through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion

        #region MainLoop

        /// <summary>
        /// Builds the window, keyboard and buttons; the keyboard's Text is the name the save
        /// handler later reads.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.Project_EnterDocname,
                                                    mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
                ButtonSettingsMethods.SaveButtonTypes.Regular);

            SaveButton.Pressed += new System.EventHandler(SaveButton_Pressed);
        }


        /// <summary>
        /// Enabled = false blocks repeated presses while the overwrite dialog and the store run.
        /// Every path that stays on this form sets it back to true: with an empty name, or when an
        /// existing log "A" is found and the user answers anything but Yes, nothing is stored.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            if (keyBoard.Text != "")
            {
                if (mainMenuForm.ex.DoesSystemLogExist(keyBoard.Text))
                {
                    MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, keyBoard.Text + " "
                            + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, MessageBoxDP.Buttons.YesAndNo);
                    DialogResult dr = messageBoxDP.ShowDialog();
                    if (dr != DialogResult.Yes)
                    {
                        Enabled = true;
                        return;
                    }
                }

                // Only SystemState has a case, so any other value would store nothing yet still
                // leave the form.
                switch (whatToLog)
                {
                    case WhatToLog.SystemState:
                        mainMenuForm.ex.StoreSystemState(mainMenuForm, keyBoard.Text);
                        break;
                }

                GoToDiggingForm();
            }else
            {
                Enabled = true;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToDiggingForm();
        }


        void GoToDiggingForm()
        {
            // The digging form is started before this form is disposed.
            mainMenuForm.StartRightDiggingFrom(false);

            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // A new delegate instance removes the handler because delegates compare equal by
            // target and method. Handlers are detached before the buttons are disposed.
            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (SaveButton != null)
                SaveButton.Pressed -= new System.EventHandler(SaveButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (SaveButton != null)
                SaveButton.Dispose();

            if (keyBoard != null)
                keyBoard.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        #endregion
    }
}
