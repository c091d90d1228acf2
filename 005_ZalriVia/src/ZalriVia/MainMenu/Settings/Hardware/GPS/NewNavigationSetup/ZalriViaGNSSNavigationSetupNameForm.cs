/*
 * Asks for the name of a new navigation setup using an on-screen keyboard. Next ignores an empty
 * entry, compares the text against all stored setup names and shows an error for an exact match.
 * Otherwise it opens NavigationSetupCposBaszenlaLorForm with the new name and the digging-warning
 * flag, then closes. Back returns to DiggingWarningsForm or NavigationSetupForm depending on where
 * the flow began.
 */
#region Using Directives

using System;

using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;



using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
#endregion


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup
{
    internal class ZalriViaGNSSNavigationSetupNameForm : ZalriViaForm
    {
        #region Define variables

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;

        KeyBoard keyBoard;

        /// <summary>
        /// Selects Back's destination and is passed on to the next form, so the flow can later
        /// return to the digging warnings.
        /// </summary>
        bool bFromDiggingWarning;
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
            this.Name = "ZalriViaGNSSNavigationSetupNameForm";
            this.Text = "ZalriViaGNSSNavigationSetupNameForm";
            this.ResumeLayout(false);

        }


        #endregion


        /// <summary>
        /// Only the form and the digging-warning flag are kept; AddControlsAndCreateObjects then
        /// builds the buttons and keyboard.
        /// </summary>
        internal ZalriViaGNSSNavigationSetupNameForm(
            MainMenuForm mainMenuFormIncoming,
            int iSummaryEnterSelectedIndexIncoming, 
            bool bFromDiggingWarningIncoming)
            : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            bFromDiggingWarning = bFromDiggingWarningIncoming;
            AddControlsAndCreateObjects();
        }




        #region Update the screen

        public override void AddControlsAndCreateObjects()
        {

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            //
            //Back button
            //
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //
            //Next button
            //
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
  

            // The keyboard title joins the name label and the correction-setup label; its Text is
            // the name that Next checks.
            keyBoard = new KeyBoard(
                this, 
                mainMenuForm.allTextStrings.String_Name + " " +
                mainMenuForm.allTextStrings.Navigation_CorrectionSetup, mainMenuForm,                 
                KeyBoard.TypeOfKeyBoard.Regular);


        }

        /// <summary>
        /// A null or empty name does nothing, leaving the form enabled for typing.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (keyBoard.Text != null && keyBoard.Text != "")
            {
                // Disabled here and not re-enabled on the duplicate path, while the error form is
                // shown instead.
                Enabled = false;

                string[] saPositionSystemNames = mainMenuForm.ex.GetAllNavigationSetupNames();

                bool bSelectedPositionSystemNameAlreadyExists = false;
                // The test is exact and case-sensitive, so "Base" and "base" are treated as
                // different names.
                for (int i = 0; i < saPositionSystemNames.Length; i++)
                {
                    if (saPositionSystemNames[i] == keyBoard.Text)
                    {
                        bSelectedPositionSystemNameAlreadyExists = true;
                        break;
                    }
                }

                if (bSelectedPositionSystemNameAlreadyExists)
                {
                        // This form is hidden and passed to the error form when the name is
                        // already taken.
                        Visible = false;
                        GeneralErrorForm error = new GeneralErrorForm(
                            this, ErrorState.ProjectNameAlreadyExists);
                        error.Visible = true;


                        error.Activate();
                }
                else
                {

                        // Passes the new name onward; no setup is stored from this form.
                        TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup.NavigationSetupCposBaszenlaLorForm navigationSetupCposBaszenlaLorForm =
                            new TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup.NavigationSetupCposBaszenlaLorForm(
                                mainMenuForm,

                                keyBoard.Text,
                                bFromDiggingWarning);

                        navigationSetupCposBaszenlaLorForm.Visible = true;
                        navigationSetupCposBaszenlaLorForm.Activate();


                        // Closed only after the next form is made visible.
                        DisposeAndClose();                    
                }
            }
        }

        /// <summary>
        /// Both branches open the previous screen first and then close this form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bFromDiggingWarning)
            {
                // DiggingWarningsForm is given the result of
                // CheckExcavatorSettingsOKBeforeDigging, run again at this moment.
                DiggingWarningsForm digWForm = new DiggingWarningsForm(
                    mainMenuForm,
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(
                        mainMenuForm), "");
                digWForm.Visible = true;
                digWForm.Activate();

                DisposeAndClose();
            }
            else
            {


                NavigationSetupForm navigationSetupForm = new NavigationSetupForm(
                        mainMenuForm, bFromDiggingWarning, false, false);
                navigationSetupForm.Visible = true;
                navigationSetupForm.Activate();

                DisposeAndClose();
            }
        }

        #endregion


        #region Dispose

        /// <summary>
        /// Unsubscribes the button handlers before disposing the buttons, keyboard and picture box,
        /// each only if it exists.
        /// </summary>
        public override void DisposeAndClose()
        {
            //
            //BackButton
            //
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            //
            //NextButton
            //
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (keyBoard != null) { keyBoard.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion




    }
}
