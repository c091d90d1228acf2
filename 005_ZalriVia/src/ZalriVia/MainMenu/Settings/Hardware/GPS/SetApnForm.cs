/*
 * Edits one APN-related value of the current position system (access point name, user name or
 * password) with an on-screen keyboard. The WhatToSet value given to the constructor picks both
 * which stored value prefills the keyboard and which value Save writes back. Save stores the
 * keyboard text for the position system returned by ReadCurrentPositionSystem and mirrors it into
 * gpsInformation.positionSystemStruct.cellConnection, so the running settings match storage; Back
 * discards the text. Both buttons reopen ApnSettingsForm with the index received at construction,
 * then dispose this form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class SetApnForm : ZalriViaForm
    {
        #region DISPOSE OF OBJECTS
        PictureBoxButton BackButton;

        PictureBoxButton SaveButton;
        private System.ComponentModel.IContainer components = null;
        KeyBoard keyBoard;
        #endregion

        #region STRINGS
        /// <summary>
        /// Set once in the constructor; AddControlsAndCreateObjects and SaveButton_Pressed both
        /// switch on it, so their cases must stay in step.
        /// </summary>
        WhatToSet whatToSet;
        /// <summary>
        /// Row index handed back to ApnSettingsForm on either exit; this form never reads or
        /// changes it otherwise.
        /// </summary>
        int iSelectedIndexToReturn;
        #endregion

        #region DISPOSE

        #region Windows Form Designer generated code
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SetApnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " SetApnForm";
            this.Text = " SetApnForm";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region CONSTRUCTOR
        internal SetApnForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, WhatToSet whatToSetIncoming)
        {
            InitializeComponent();
            iSelectedIndexToReturn = iSelectedIndexIncoming;
            mainMenuForm = mainMenuFormIncoming;
            whatToSet = whatToSetIncoming;

            AddControlsAndCreateObjects();


        }
        #endregion

        #region ADD CONTROLS AND OBJECTS
        internal override void AddControlsAndCreateObjects()
        {
            //  ZALRIVIAFORM PROPERTIES//////////////////////////
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_Frequency + ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.MegaHertz, Graphics_ZalriViaForm);

            #region BUTTONS
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            #endregion
            #region DECIDE TEXTBOX METHOD

          

            // Each case reads the stored value for the current position system and opens the
            // keyboard prefilled with it. A WhatToSet value outside the three members leaves
            // keyBoard null; Save then writes nothing, because its switch also falls to default.
            switch (whatToSet)
            {
                case WhatToSet.Apn:
                    keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadApn(mainMenuForm.ex.ReadCurrentPositionSystem()), mainMenuForm,KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    break;
                case WhatToSet.ApnUser:
                    keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadAPNUserName(mainMenuForm.ex.ReadCurrentPositionSystem()), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    break;
                case WhatToSet.APnPassword:
                    keyBoard = new KeyBoard(this, mainMenuForm.ex.ReadApnPassword(mainMenuForm.ex.ReadCurrentPositionSystem()), mainMenuForm, KeyBoard.TypeOfKeyBoard.PasswordEtc);
                    break;
                default:
                    break;
            }
            #endregion



        }
        #endregion
        #region BUTTONS EVENTS
        #region SAVE BUTTON
        void SaveButton_Pressed(object sender, EventArgs e)
        {
            switch (whatToSet)
            {
                case WhatToSet.Apn:
                    // Storage is written first and the in-memory cellConnection copy second, so
                    // both hold the same text after Save. The current position system is looked up
                    // again here rather than kept from construction.
                    mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositionSystem(), keyBoard.Text);
                    mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = keyBoard.Text;

                    break;
                case WhatToSet.ApnUser:
                    mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositionSystem(), keyBoard.Text);
                    mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = keyBoard.Text;

                    break;
                case WhatToSet.APnPassword:
                    mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositionSystem(), keyBoard.Text);
                    mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = keyBoard.Text;

                    break;
                default:
                    break;
            }
        


            // The next form is shown before this one is disposed, so a form stays on screen
            // throughout the switch.
            ApnSettingsForm apnSettingsForm = new ApnSettingsForm(mainMenuForm, iSelectedIndexToReturn);
            apnSettingsForm.Visible = true;
            apnSettingsForm.Activate();


            DisposeAndClose();
        }
        #endregion
        #region BACK BUTTON
        void BackButton_Pressed(object sender, EventArgs e)
        {

            ApnSettingsForm apnSettingsForm = new ApnSettingsForm(mainMenuForm, iSelectedIndexToReturn);
            apnSettingsForm.Visible = true;
            apnSettingsForm.Activate();


            DisposeAndClose();
        }
        #endregion
        #endregion
        #region DetailSndClose
        /// <summary>
        /// Unhooks both handlers, then disposes the background picture box, the buttons and the
        /// keyboard, and finally closes the form. Each object is null-checked, which matters for
        /// keyBoard because it can stay null.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region SHORT BUT ADDED TO BE CLEAR
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            #endregion


                if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();

            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }

     
            UseFulDisposeMethods.CloseAndDispose(this);



        }
        #endregion




        #region ENUM
        /// <summary>
        /// Selects which APN field the form edits; all three members are handled in both switches
        /// of this class.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WhatToSet
        {
            Apn,
            APnPassword,
            ApnUser
        }
       
        #endregion






    }
}
