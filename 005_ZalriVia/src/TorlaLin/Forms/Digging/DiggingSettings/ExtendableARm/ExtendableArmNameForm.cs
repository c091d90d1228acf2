/*
 * First step of adding an arm extension: the user types a name on an on-screen keyboard. Next
 * wraps that text in a new struct and hands it to the length form in add mode. Back returns to the
 * extendable-arm menu. Either way, the next form is opened before this one is disposed and closed.
 */
namespace TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm
{
    using ZalriVia;
    using TorlaLin;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ExtendableArmNameForm : ZalriViaForm
    {
        private IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private KeyBoard keyBoard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(0x27e, 0x1c7);
            base.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// mainMenuForm is assigned before AddControlsAndCreateObjects, which uses it for window
        /// settings, buttons and the keyboard prompt.
        /// </summary>
        public ExtendableArmNameForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = base.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(base.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            // The keyboard is created with the localized name prompt, and its Text is read on
            // Next.
            this.keyBoard = new KeyBoard(this, base.mainMenuForm.allTextStrings.String_Name, base.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Only the name is set, so the length stays at its default of 0 until the length form
            // stores a value. The keyboard text is passed as it is, including an empty string.
            ArmExtensionStruct armExtenstionStruct = new ArmExtensionStruct();
            armExtenstionStruct.ExtensionName = this.keyBoard.Text;
            // Passing false puts the length form in add mode.
            ExtendableArmLengthForm form = new ExtendableArmLengthForm(base.mainMenuForm, armExtenstionStruct, false) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ExtendableArmForm form = new ExtendableArmForm(base.mainMenuForm) {
                Visible = true
            };
            form.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Null checks let this run after a partial setup. Handlers are removed before the
            // controls are released, and the form closes last.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
