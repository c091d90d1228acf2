/*
 * Lets the user enter an arm extension length in meters on a calculator, either for a new
 * extension named in the previous step or for an existing one. A zero entry is ignored. Any other
 * value is written into the form's copy of the struct. For a new extension, the struct is added,
 * made current and the extendable arm set active. For an existing one, only its stored length is
 * changed. Both paths then return to the extension list, while Back returns to wherever the form
 * was opened from.
 */
using ZalriVia.GraphicClasses;
namespace TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm
{
    using ZalriVia;
    using ZalriVia.Presentation.Components;
    using TorlaLin;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ExtendableArmLengthForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private Calculator calculator;
        /// <summary>
        /// Local copy of the struct. The name comes from the name form or from the selected list
        /// entry, and only the length is changed here.
        /// </summary>
        private ArmExtensionStruct armExtenstionStruct;
        /// <summary>
        /// True when an existing entry is being edited. It selects update rather than add, and the
        /// list rather than the name form on Back.
        /// </summary>
        private bool changeExisting;
        private IContainer components;

        /// <summary>
        /// changeExisting and the struct are stored before AddControlsAndCreateObjects, which reads
        /// both.
        /// </summary>
        public ExtendableArmLengthForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ArmExtensionStruct armExtenstionStruct, bool changeExisting)
        {
            this.InitializeComponent();
            this.changeExisting = changeExisting;
            base.mainMenuForm = mainMenuFormIncoming;
            this.armExtenstionStruct = armExtenstionStruct;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Unlike the list forms, window settings are applied here rather than in the
            // constructor.
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            base.mainMenuForm.gmc.drawStringMet.DrawFormTracking(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), base.Graphics_ZalriViaForm, base.mainMenuForm);
            this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton = base.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(base.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
            this.calculator = base.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
            if (this.changeExisting)
            {
                // Prefills the calculator with the stored length as text in the current culture.
                // For example, 2.5 appears as "2.5".
                this.calculator.Text = Convert.ToString(this.armExtenstionStruct.ExtensionLength);
            }
            base.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.ArmLength_Illustration_252x270(), base.Graphics_ZalriViaForm);
            base.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(base.mainMenuForm.allTextStrings.Machine_LengthArm, base.Graphics_ZalriViaForm);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // With a zero entry, nothing is saved and the form stays open.
            if (!this.calculator.EnteredNumberIsZero)
            {
                this.armExtenstionStruct.ExtensionLength = ZalriVia.ZalriVia_ConvertClass.ToSingle(this.calculator.Text);
                if (this.changeExisting)
                {
                    base.mainMenuForm.ex.ChangeLengthArmExtension(base.mainMenuForm.ex.GetCurrentExcavatorName, this.armExtenstionStruct);
                }
                else
                {
                    // For a new extension, it is added first, then written as current, then the
                    // extendable arm is marked active.
                    base.mainMenuForm.ex.AddArmExtension(base.mainMenuForm.ex.GetCurrentExcavatorName, this.armExtenstionStruct);
                    base.mainMenuForm.ex.WriteCurrentArmExtensionName(base.mainMenuForm.ex.GetCurrentExcavatorName, this.armExtenstionStruct.ExtensionName);
                    base.mainMenuForm.ex.WriteExtendableArmActive(base.mainMenuForm.ex.GetCurrentExcavatorName, true);
                }
                // Both paths open the list as not from the digging window.
                CurrentExtendableArmForm form = new CurrentExtendableArmForm(base.mainMenuForm, false) {
                    Visible = true
                };
                form.Activate();
                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (this.changeExisting)
            {
                CurrentExtendableArmForm form = new CurrentExtendableArmForm(base.mainMenuForm, false) {
                    Visible = true
                };
                form.Activate();
            }
            else
            {
                // A new extension returns to the name form, which starts with a fresh keyboard.
                // The typed name is not passed back.
                ExtendableArmNameForm form2 = new ExtendableArmNameForm(base.mainMenuForm) {
                    Visible = true
                };
                form2.Activate();
            }
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the picture box, buttons and calculator are released.
            // CloseAndDispose runs last.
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
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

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
    }
}
