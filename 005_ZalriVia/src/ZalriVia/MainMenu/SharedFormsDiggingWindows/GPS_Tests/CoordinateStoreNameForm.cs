/*
 * Collects a name for a new coordinate set through an on-screen keyboard and moves the wizard
 * forward or back. The constructor stores the main menu form before building controls, because
 * every button, drawing call and keyboard is obtained through it. Next compares the typed name
 * with the existing coordinate check names and either shows an error form or opens
 * ExcavatorOrRodForm with the name wrapped in InfoToStoreCoordinate. Back returns to
 * CoordinateSetsForm, and both forward paths and Back pass fromDigWarn on unchanged.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.WindowsCE.Forms;
using System.Drawing;
using RasConnection;
using ZalriVia.GPS;
using Microsoft.WindowsCE.Forms;
using System.ComponentModel;
using ZalriVia.GraphicClasses;
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    /// <summary>
    /// Lets the user enter a name for a new set of stored coordinates.
    /// </summary>
    internal class CoordinateStoreNameForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private KeyBoard keyBoard;
        bool fromDigWarn;
        private System.ComponentModel.IContainer components;

        internal CoordinateStoreNameForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            InitializeComponent();

            // Must be assigned before AddControlsAndCreateObjects, which dereferences mainMenuForm
            // throughout.
            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
  
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first blocks repeated presses while the name check and form switch run.
            this.Enabled = false;
            // An empty name does nothing beyond re-enabling the form below.
            if (keyBoard.Text != "")
            {

                string[] allCheckNames = mainMenuForm.ex.GetAllCoordinateCheckNames(); bool checkNameAlreadyExists = false;
                // Linear scan with exact, case-sensitive equality, so "Site1" and "site1" count as
                // different names.
                for (int i = 0; i < allCheckNames.Length; i++)
                {
                    if (keyBoard.Text == allCheckNames[i])
                    {
                        checkNameAlreadyExists = true;
                        break;
                    }
                }
                if (checkNameAlreadyExists)
                {
                    new GeneralErrorForm(this, ZalriVia.GraphicClasses.ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The next form is shown before this one is disposed, so a window stays on
                    // screen during the switch.
                    new ExcavatorOrRodForm(mainMenuForm, new InfoToStoreCoordinate(keyBoard.Text), fromDigWarn) { Visible = true }.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                // Restores input so the user can type a name and press Next again.
                this.Enabled = true;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed, and each step is null-guarded
            // in case construction did not finish.
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (keyBoard != null)
                keyBoard.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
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
            // ChooseTypeOfZalriViaWorkForm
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
    }
}
