/*
 * Collects text on the on-screen keyboard, starting from initialText. Save copies the keyboard's
 * text into the form's Text and sets DialogResult to OK; Back sets Cancel. When the form is shown
 * with ShowDialog, either assignment closes it, and the caller reads Text afterwards.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System;
using System.Windows.Forms;

namespace TorlaLin.Forms
{
    public class WriteInfoForm : ZalriViaForm
    {
        private KeyBoard keyBoard;


        private Controls.PictureBoxButton backButton;
        private Controls.PictureBoxButton saveButton;

        private string initialText;

        /// <summary>
        /// Forwarded unchanged to the KeyBoard constructor.
        /// </summary>
        private bool skipFirst;

        private System.ComponentModel.IContainer components;

        public WriteInfoForm(MainMenuForm mainMenuForm, string initialText, bool skipFirst) : base()
        {
            InitializeComponent();
            // skipFirst and initialText are stored before AddControlsAndCreateObjects, which
            // passes both to the KeyBoard.
            this.skipFirst = skipFirst;
            this.mainMenuForm = mainMenuForm;
            this.initialText = initialText;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            keyBoard = new KeyBoard(
                this,
                initialText,
                mainMenuForm,
                KeyBoard.TypeOfKeyBoard.Regular, skipFirst);

            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += backButton_Pressed;

            saveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            saveButton.Pressed += saveButton_Pressed;
        }

        private void saveButton_Pressed(object sender, EventArgs e)
        {
            // The form's own Text carries the result, replacing the title set in
            // InitializeComponent.
            this.Text = this.keyBoard.Text;
            DialogResult = DialogResult.OK;
        }

        private void backButton_Pressed(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        public override void DisposeAndClose()
        {
            this.backButton.Pressed -= backButton_Pressed;
            this.saveButton.Pressed -= saveButton_Pressed;
            // Walks backwards because disposing a child control removes it from Controls, which
            // would shift the indices of a forward loop.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[i].Dispose();
            }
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
            this.components = new System.ComponentModel.Container();
            this.Text = "WriteInfoForm";
        }
        #endregion
    }
}
