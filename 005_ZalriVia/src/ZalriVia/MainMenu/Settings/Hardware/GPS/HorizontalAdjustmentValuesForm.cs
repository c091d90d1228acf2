/*
 * Edits the six horizontal adjustment parameters one per form instance, chaining instances into a
 * creation wizard or a single-value edit of an existing adjustment. The constructor stores the
 * target value, the mode and the parameters being built. AddControlsAndCreateObjects picks a
 * calculator and a prompt for that value and adds a button that opens ConvertInProjectionForm on
 * the same calculator. NextButton_Pressed parses the calculator text into
 * horizontalAdjustmentParameters; in the wizard it opens the following step, or after the scale
 * factor it creates the adjustment and opens EnterHorizontalAdjustmentForm. Outside the wizard it
 * stores the parameters and returns there, while Back walks the sequence in reverse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitionsCE;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.WayPoint;
using IxraVoCE;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// Each instance edits one value only; the wizard moves by creating a new instance with the
    /// next or previous valueToSet and closing this one.
    /// </summary>
    internal class HorizontalAdjustmentValuesForm : ZalriViaForm
    {
        #region variables
        /// <summary>
        /// Selects calculator, prompt, target field and neighbouring steps; Next and Back reassign
        /// it just before passing it to the replacement form.
        /// </summary>
        internal ValueToSet valueToSet;
        /// <summary>
        /// True during creation; false when one value of an existing adjustment is edited and saved
        /// directly.
        /// </summary>
        private bool bWizard;

        /// <summary>
        /// Handed from step to step, so values entered earlier in the wizard travel with it to the
        /// final create call.
        /// </summary>
        private HorizontalAdjustmentParameters horizontalAdjustmentParameters;
        /// <summary>
        /// Name used to create or store the adjustment and to reopen EnterHorizontalAdjustmentForm.
        /// </summary>
        private string sHorizontalAdjustmentName;
        /// <summary>
        /// Created according to valueToSet, parsed on Next and also handed to
        /// ConvertInProjectionForm by the calculator button.
        /// </summary>
        private Calculator calculator;
        #endregion

        #region graphic variables
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Extra button that opens ConvertInProjectionForm with this form's calculator.
        /// </summary>
        private PictureBoxButton calculatorButton;
        #endregion

        #region graphic

        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects because it reads mainMenuForm
        /// and valueToSet.
        /// </summary>
        internal HorizontalAdjustmentValuesForm(MainMenuForm mainMenuFormIncoming,
            HorizontalAdjustmentParameters horizontalAdjustmentParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sHorizontalAdjustmentNameIncoming)
        {
            this.InitializeComponent();
            this.bWizard = bWizardIncoming;
            this.valueToSet = valueToSetincoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.horizontalAdjustmentParameters = horizontalAdjustmentParametersIncoming;
            this.sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // The Back and Next handlers hooked here are unhooked in DisposeAndClose.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += BackButton_Pressed;

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += NextButton_Pressed;

            this.calculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            this.calculatorButton.Pressed += this.calculatorButton_Pressed;

            // The origin and translation coordinates share one calculator kind, the rotation uses
            // an angle calculator and the scale factor a third; all six values are covered.
            switch (this.valueToSet)
            {
                case ValueToSet.OriginNorth:
                case ValueToSet.OriginEast:
                case ValueToSet.TranslationNorth:
                case ValueToSet.TranslationEast:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;
                case ValueToSet.ScaleFactor:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculatorHelmert(this);
                    break;
            }

            // Origin prompts use GPS strings and translation and scale prompts reuse the Helmert
            // strings; the rotation prompt gets no arc-second suffix here.
            switch (this.valueToSet)
            {
                case ValueToSet.OriginNorth:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.GPS_OriginNorth, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.OriginEast:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.GPS_OriginEast, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.TranslationNorth:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_TransNorth, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.TranslationEast:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_TransEast, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.GPS_RotationAboutOrigin, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.ScaleFactor:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_Scale, this.Graphics_ZalriViaForm);
                    break;
            }

            // Both branches make the button visible, so it shows for every value, rotation
            // included.
            switch (this.valueToSet)
            {
                case ValueToSet.RotationAboutOrigin:
                    this.calculatorButton.Visible = true;
                    break;
                default:
                    this.calculatorButton.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Hands this form and its calculator to ConvertInProjectionForm; this form stays open,
        /// unlike on Next and Back.
        /// </summary>
        private void calculatorButton_Pressed(object sender, EventArgs e)
        {
            new ConvertInProjectionForm(this.mainMenuForm, this, this.calculator) { Visible = true }.Activate();
        }
        #endregion

        #region events
        /// <summary>
        /// Disabling first keeps a second press from starting another transition.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // A zero entry is rewritten as "0" before parsing, so the field gets plain zero.
            if ( this.calculator.EnteredNumberIsZero )
            {
                this.calculator.Text = "0";
            }

            switch (this.valueToSet)
            {
                case ValueToSet.OriginNorth:
                    this.horizontalAdjustmentParameters.OriginNorth = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.OriginEast:
                    this.horizontalAdjustmentParameters.OriginEast = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.TranslationNorth:
                    this.horizontalAdjustmentParameters.TranslationNorth = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.TranslationEast:
                    this.horizontalAdjustmentParameters.TranslationEast = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    this.horizontalAdjustmentParameters.RotationAboutOrigin = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.ScaleFactor:
                    this.horizontalAdjustmentParameters.ScaleFactor = Convert.ToDouble(this.calculator.Text);
                    break;
            }

            // The wizard order is OriginNorth, OriginEast, TranslationNorth, TranslationEast,
            // RotationAboutOrigin, ScaleFactor, which differs from the enum's declaration order,
            // so each successor is listed explicitly.
            if ( this.bWizard ) //important!!
            {
                switch (this.valueToSet)
                {
                    case ValueToSet.OriginNorth:
                    case ValueToSet.OriginEast:
                    case ValueToSet.TranslationNorth:
                    case ValueToSet.TranslationEast:
                    case ValueToSet.RotationAboutOrigin:

                        // Example: after OriginEast the next form edits TranslationNorth, and
                        // after RotationAboutOrigin it edits ScaleFactor.
                        switch (this.valueToSet)
                        {
                            case ValueToSet.OriginNorth:
                                this.valueToSet = ValueToSet.OriginEast;
                                break;
                            case ValueToSet.OriginEast:
                                this.valueToSet = ValueToSet.TranslationNorth;
                                break;
                            case ValueToSet.TranslationNorth:
                                this.valueToSet = ValueToSet.TranslationEast;
                                break;
                            case ValueToSet.TranslationEast:
                                this.valueToSet = ValueToSet.RotationAboutOrigin;
                                break;
                            case ValueToSet.RotationAboutOrigin:
                                this.valueToSet = ValueToSet.ScaleFactor;
                                break;
                        }

                        // The new form gets the parameters with the value just parsed, and this
                        // form closes after it is activated.
                        new HorizontalAdjustmentValuesForm(this.mainMenuForm, this.horizontalAdjustmentParameters, this.bWizard, this.valueToSet, this.sHorizontalAdjustmentName) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;
                    case ValueToSet.ScaleFactor:
                        // Only the final step creates the adjustment. positionSystemStruct is
                        // passed by ref, so the call can update the main form's field directly.
                        this.mainMenuForm.ex.CreateNewHorizontalAdjustment(this.sHorizontalAdjustmentName, this.horizontalAdjustmentParameters, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm);

                        // The trailing true is passed only when finishing the wizard; the
                        // single-value path below omits it.
                        new EnterHorizontalAdjustmentForm(this.mainMenuForm, this.sHorizontalAdjustmentName, true) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;
                }
            }
            else
            {
                // A single edit saves the whole parameter set under the existing name at once.
                this.mainMenuForm.ex.StoreHorizontalAdjustment(this.sHorizontalAdjustmentName, this.horizontalAdjustmentParameters);

                new EnterHorizontalAdjustmentForm(this.mainMenuForm, this.sHorizontalAdjustmentName) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// The calculator is not read here, so a value typed on this screen is not kept when going
        /// back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if ( this.bWizard ) //important
            {
                // OriginNorth is the first step, so Back leaves the wizard for
                // HorizontalAdjustmentNameForm; every other value returns to its predecessor.
                switch (this.valueToSet)
                {
                    case ValueToSet.OriginNorth:
                        new HorizontalAdjustmentNameForm(this.mainMenuForm) { Visible = true }.Activate();
                        break;
                    case ValueToSet.OriginEast:
                    case ValueToSet.ScaleFactor:
                    case ValueToSet.TranslationNorth:
                    case ValueToSet.TranslationEast:
                    case ValueToSet.RotationAboutOrigin:

                        // Example: ScaleFactor goes back to RotationAboutOrigin and
                        // TranslationNorth goes back to OriginEast.
                        switch (this.valueToSet)
                        {
                            case ValueToSet.ScaleFactor:
                                this.valueToSet = ValueToSet.RotationAboutOrigin;
                                break;
                            case ValueToSet.OriginEast:
                                this.valueToSet = ValueToSet.OriginNorth;
                                break;
                            case ValueToSet.TranslationNorth:
                                this.valueToSet = ValueToSet.OriginEast;
                                break;
                            case ValueToSet.TranslationEast:
                                this.valueToSet = ValueToSet.TranslationNorth;
                                break;
                            case ValueToSet.RotationAboutOrigin:
                                this.valueToSet = ValueToSet.TranslationEast;
                                break;
                            default:
                                break;
                        }

                        new HorizontalAdjustmentValuesForm(this.mainMenuForm, this.horizontalAdjustmentParameters, this.bWizard, this.valueToSet, this.sHorizontalAdjustmentName) { Visible = true }.Activate();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                new EnterHorizontalAdjustmentForm(this.mainMenuForm, this.sHorizontalAdjustmentName) { Visible = true }.Activate();
            }

            // Runs on every path, after the next form has been opened.
            this.DisposeAndClose();
        }
        #endregion

        #region dispose
        /// <summary>
        /// The handlers are unhooked before the buttons are disposed; the drawing surface and the
        /// calculator are disposed next, and the form is closed last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if ( this.BackButton != null )
            {
                this.BackButton.Pressed -= BackButton_Pressed;
            }
            if ( this.NextButton != null )
            {
                this.NextButton.Pressed -= NextButton_Pressed;
            }

            if ( this.PictureBox_ZalriViaForm != null )
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if ( this.BackButton != null )
            {
                this.BackButton.Dispose();
            }
            if ( this.NextButton != null )
            {
                this.NextButton.Dispose();
            }
            if ( this.calculator != null )
            {
                this.calculator.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region dispose section
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer components are released only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Declaration order is not the wizard order; the sequence is defined only in the Next and
        /// Back switches.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToSet
        {
            OriginNorth, OriginEast, ScaleFactor, TranslationNorth, TranslationEast, RotationAboutOrigin
        }
        #endregion

        #region component designer
        /// <summary>
        /// Sets only the base window properties; the buttons and calculator are added at run time
        /// in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
