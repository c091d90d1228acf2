/*
 * Collects one of the seven Helmert transformation values per form instance and chains instances
 * into either a creation wizard or a single-value edit. The constructor stores the target value,
 * the mode and the parameters being built; AddControlsAndCreateObjects then picks a calculator and
 * a prompt for that value. NextButton_Pressed parses the calculator text into the matching field
 * of helmert3DTransformation. In the wizard it opens a new instance for the following value, and
 * after the scale factor it creates the Helmert entry and opens EnterHelmertForm; outside the
 * wizard it stores the parameters at once and returns there. Back walks the same sequence in
 * reverse and leaves the wizard from Northing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert;
using Helmert3DParameters = TorlaLin.Mathematics.LocalTransformations.HelmertTransformation.Helmert3DParameters;
using static ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    /// <summary>
    /// Each instance edits exactly one value and never changes which one it shows; moving forward
    /// or back creates a fresh form carrying a new valueToSet and closes this one.
    /// </summary>
    internal class Helmert7PointParametersValuesForm : ZalriViaForm
    {
        #region variables
        /// <summary>
        /// Selects the calculator, the prompt, the field written on Next and the neighbouring
        /// wizard steps; Next and Back reassign it just before handing it to the replacement form.
        /// </summary>
        private ValueToSet valueToSet;
        /// <summary>
        /// True while running the creation wizard; false when one value of an existing Helmert is
        /// edited, in which case Next saves immediately.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Passed from form to form, so each wizard step keeps the values entered in the earlier
        /// steps.
        /// </summary>
        private Helmert3DParameters helmert3DTransformation;
        /// <summary>
        /// Name under which the Helmert is created or stored, also passed back to EnterHelmertForm
        /// and TYpeOfhelmertForm.
        /// </summary>
        private string sHelmertName;
        /// <summary>
        /// Built in AddControlsAndCreateObjects according to valueToSet, read on Next and disposed
        /// in DisposeAndClose.
        /// </summary>
        private Calculator calculator;
        #endregion

        #region graphic variables
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        #endregion

        #region graphic

        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because it reads
        /// mainMenuForm and valueToSet to build the controls.
        /// </summary>
        internal Helmert7PointParametersValuesForm(MainMenuForm mainMenuFormIncoming,
            Helmert3DParameters helmert3DTransformationIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sHelmertNameIncoming)
        {
            this.InitializeComponent();
            this.bWizard = bWizardIncoming;
            this.valueToSet = valueToSetincoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.helmert3DTransformation = helmert3DTransformationIncoming;
            this.sHelmertName = sHelmertNameIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Both wizard buttons are hooked here and unhooked again in DisposeAndClose before
            // they are disposed.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += BackButton_Pressed;

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += NextButton_Pressed;

            // The three translations share one calculator kind, the three rotations another and
            // the scale factor a third; each of the seven values matches exactly one case.
            switch (this.valueToSet)
            {
                case ValueToSet.Northing:
                case ValueToSet.Easting:
                case ValueToSet.Height:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.RotHeight:
                case ValueToSet.RotNorth:
                case ValueToSet.RotEast:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;
                case ValueToSet.ScaleFactor:
                    this.calculator = this.mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculatorHelmert(this);
                    break;
            }

            // Rotation prompts get the arc-second label appended after a space; the translation
            // and scale prompts are drawn as stored.
            switch (this.valueToSet)
            {
                case ValueToSet.Northing:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_TransNorth, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.Height:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_Transheight, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.Easting:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_TransEast, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.RotEast:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_RotEast + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.RotHeight:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_Rotheight + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.RotNorth:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Helmert_RotNorth + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case ValueToSet.ScaleFactor:
                    this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale, this.Graphics_ZalriViaForm);
                    break;
            }
        }
        #endregion

        #region events
        /// <summary>
        /// The form is disabled first so a second press cannot start another transition while this
        /// one is opening the next form.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // A zero entry is rewritten as "0" so the parse below reads plain zero.
            if ( this.calculator.EnteredNumberIsZero )
            {
                this.calculator.Text = "0";
            }

            switch (this.valueToSet)
            {
                case ValueToSet.Northing:
                    this.helmert3DTransformation.dX = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.Height:
                    this.helmert3DTransformation.dZ = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.Easting:
                    this.helmert3DTransformation.dY = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.RotEast:
                    this.helmert3DTransformation.rY = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.RotHeight:
                    this.helmert3DTransformation.rZ = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.RotNorth:
                    this.helmert3DTransformation.rX = Convert.ToDouble(this.calculator.Text);
                    break;
                case ValueToSet.ScaleFactor:
                    this.helmert3DTransformation.scaleFactor = Convert.ToDouble(this.calculator.Text);
                    break;
            }

            // The wizard order is Northing, Easting, Height, RotNorth, RotEast, RotHeight,
            // ScaleFactor, which differs from the enum's declaration order, so each step's
            // successor is listed explicitly.
            if ( this.bWizard ) //important!!
            {
                switch (this.valueToSet)
                {
                    case ValueToSet.Northing:
                    case ValueToSet.Easting:
                    case ValueToSet.Height:
                    case ValueToSet.RotHeight:
                    case ValueToSet.RotNorth:
                    case ValueToSet.RotEast:

                        // Example: after Height the next form edits RotNorth, and after RotHeight
                        // it edits ScaleFactor.
                        switch (this.valueToSet)
                        {
                            case ValueToSet.Northing:
                                this.valueToSet = ValueToSet.Easting;
                                break;
                            case ValueToSet.Height:
                                this.valueToSet = ValueToSet.RotNorth;
                                break;
                            case ValueToSet.Easting:
                                this.valueToSet = ValueToSet.Height;
                                break;
                            case ValueToSet.RotEast:
                                this.valueToSet = ValueToSet.RotHeight;
                                break;
                            case ValueToSet.RotHeight:
                                this.valueToSet = ValueToSet.ScaleFactor;
                                break;
                            case ValueToSet.RotNorth:
                                this.valueToSet = ValueToSet.RotEast;
                                break;
                        }

                        // The replacement form receives the parameters with the value just parsed;
                        // this form is closed only after the new one is activated.
                        new Helmert7PointParametersValuesForm(this.mainMenuForm, this.helmert3DTransformation, this.bWizard, this.valueToSet, this.sHelmertName) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;
                    case ValueToSet.ScaleFactor:
                        // Only the last wizard step creates the entry. positionSystemStruct is
                        // passed by ref, so the call can change the main form's field in place.
                        this.mainMenuForm.ex.CreateNewHelmert(this.sHelmertName, TypeOfHelmert.SevenParameters, this.helmert3DTransformation, ref this.mainMenuForm.gpsInformation.positionSystemStruct, this.mainMenuForm);

                        // The extra true argument is passed only on this wizard-finish path; the
                        // single-value path reopens EnterHelmertForm without it.
                        new EnterHelmertForm(this.mainMenuForm, this.sHelmertName, true) { Visible = true }.Activate();
                        this.DisposeAndClose();
                        break;
                }
            }
            else
            {
                // Editing one value saves the whole parameter set under the existing name straight
                // away.
                this.mainMenuForm.ex.StoreHelmertSevenPoint(this.sHelmertName, this.helmert3DTransformation);

                new EnterHelmertForm(this.mainMenuForm, this.sHelmertName) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// Unlike Next, this never reads the calculator, so a value typed on this screen is dropped
        /// when going back.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if ( this.bWizard ) //important
            {
                // Northing is the first step, so going back from it leaves the wizard for
                // TYpeOfhelmertForm; every other step returns to its predecessor. For example,
                // RotNorth goes back to Height and ScaleFactor goes back to RotHeight.
                switch (this.valueToSet)
                {
                    case ValueToSet.Easting:
                    case ValueToSet.Height:
                    case ValueToSet.RotHeight:
                    case ValueToSet.RotNorth:
                    case ValueToSet.RotEast:
                    case ValueToSet.ScaleFactor:

                        switch (this.valueToSet)
                        {
                            case ValueToSet.ScaleFactor:
                                this.valueToSet = ValueToSet.RotHeight;
                                break;
                            case ValueToSet.Height:
                                this.valueToSet = ValueToSet.Easting;
                                break;
                            case ValueToSet.Easting:
                                this.valueToSet = ValueToSet.Northing;
                                break;
                            case ValueToSet.RotEast:
                                this.valueToSet = ValueToSet.RotNorth;
                                break;
                            case ValueToSet.RotHeight:
                                this.valueToSet = ValueToSet.RotEast;
                                break;
                            case ValueToSet.RotNorth:
                                this.valueToSet = ValueToSet.Height;
                                break;
                        }

                        new Helmert7PointParametersValuesForm(this.mainMenuForm, this.helmert3DTransformation, this.bWizard, this.valueToSet, this.sHelmertName) { Visible = true }.Activate();
                        break;
                    case ValueToSet.Northing:
                        new TYpeOfhelmertForm(this.mainMenuForm, this.sHelmertName) { Visible = true }.Activate();
                        break;
                }
            }
            else
            {
                new EnterHelmertForm(this.mainMenuForm, this.sHelmertName) { Visible = true }.Activate();
            }

            // Runs on every path, after the next form has been opened.
            this.DisposeAndClose();
        }
        #endregion

        #region dispose
        /// <summary>
        /// The handlers are unhooked before the buttons are disposed; the drawing surface and the
        /// calculator follow, and the form itself is closed last through UseFulDisposeMethods.
        /// </summary>
        public override void DisposeAndClose()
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
        /// Declaration order is not the wizard order; the sequence is defined only by the switches
        /// in the Next and Back handlers.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ValueToSet
        {
            Northing, Easting, Height, RotHeight, RotNorth, RotEast, ScaleFactor
        }
        #endregion

        #region component designer
        /// <summary>
        /// Sets only the base window properties; all visible controls are added at run time in
        /// AddControlsAndCreateObjects.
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
