/*
 * Shows a modal text-entry screen. An on-screen KeyBoard is seeded with initial text, and Save and
 * Back buttons set the DialogResult. Save copies the keyboard text into the form's Text, where the
 * caller reads it after an OK result.
 */
using System;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.DataTuneClasses;

namespace ZalriVia.GraphicClasses.VariousForms
{
    partial class WriteInfoForm : ZalriViaForm
    {
        #region Class Dependent Stuff
        KeyBoard keyBoard;
        PictureBoxButton backButton;
        PictureBoxButton saveButton;
        string initialText;
        bool skipFirst;

        #endregion Class Dependant Stuff

        #region Constructors, destructors, etc
        /// <summary>
        /// Fields must be stored before AddControlsAndCreateObjects, because the keyboard and
        /// window setup read mainMenuForm, initialText and skipFirst.
        /// </summary>
        internal WriteInfoForm(MainMenuForm mainMenuForm, string initialText, bool skipFirst)
        {
            InitializeComponent();
            this.skipFirst = skipFirst;
            this.mainMenuForm = mainMenuForm;
            this.initialText = initialText;
            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {
            // Runs first so the background PictureBox exists before the keyboard and buttons are
            // placed on the form.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            keyBoard = new KeyBoard(this, initialText, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular, skipFirst);

            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += new EventHandler(backButton_Pressed);

            saveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            saveButton.Pressed += new EventHandler(saveButton_Pressed);
        }
        #endregion

        #region Private routines
        void saveButton_Pressed(object sender, EventArgs e)
        {
            // Text is set before DialogResult, which ends a modal form, so the caller sees the
            // typed text.
            this.Text = keyBoard.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        void backButton_Pressed(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        }
        internal override void DisposeAndClose()
        {
            backButton.Pressed -= new EventHandler(backButton_Pressed);
            saveButton.Pressed -= new EventHandler(saveButton_Pressed);
            // Runs backwards because disposing a control removes it from Controls, which would
            // shift the indices of a forward loop.
            for (int fb = this.Controls.Count - 1; fb >= 0; fb--)
            {
                this.Controls[fb].Dispose();
            }
        }
        #endregion Private Routines
    }
}
