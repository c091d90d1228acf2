/*
 * Each instance is one step of entering a seven-parameter 3D transformation: it asks for the
 * single value named by valueToSet, reads it from a calculator and writes it into a
 * Helmert3DParameters object handed from step to step. The wizard order differs from the enum
 * order: Northing, Easting, Height, RotNorth, RotEast, RotHeight, ScaleFactor. After the last
 * step, CreateNewHelmert saves the set as TypeOfHelmert.SevenParameters under sHelmertName. Back
 * runs that order in reverse and, from Northing, returns to TYpeOfhelmertForm. Outside wizard mode
 * a single value is edited, saved with StoreHelmertSevenPoint, and control returns to
 * EnterHelmertForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Mathematics.LocalTransformations.HelmertTransformation;
using TorlaLin.Mathematics.LocalTransformations;

namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert
{
    public class Helmert7PointParametersValuesForm : ZalriViaForm
    {

        #region Enums (1) 
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet
        {
            Northing,
            Easting,
            Height,
            RotHeight,
            RotNorth,
            RotEast,
            ScaleFactor
        }
        #endregion Enums 

        #region Fields (6) 
        private PictureBoxButton BackButton, NextButton;
        private TorlaLin.DrawingClasses.GraphicClasses.Calculator calculator;
        /// <summary>
        /// The single value this instance asks for. It selects the calculator, the prompt, the
        /// field written on Next and the neighbouring steps for Back and Next.
        /// </summary>
        private Helmert7PointParametersValuesForm.ValueToSet valueToSet; 
  
        /// <summary>
        /// True for step-by-step creation ending in CreateNewHelmert. False when one value is
        /// edited and saved straight away with StoreHelmertSevenPoint.
        /// </summary>
        private bool bWizard; 
        /// <summary>
        /// Receives the entered values. Northing, Easting and Height go to dX, dY and dZ; RotNorth,
        /// RotEast and RotHeight go to rX, rY and rZ; ScaleFactor goes to scaleFactor. This form
        /// leaves every other field untouched.
        /// </summary>
        private Helmert3DParameters helmert3DTransformation;
        private string sHelmertName;

        private System.ComponentModel.IContainer components = null;
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Assigns every field before AddControlsAndCreateObjects, because that method reads
        /// valueToSet and mainMenuForm.
        /// </summary>
        public Helmert7PointParametersValuesForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, Helmert3DParameters helmert3DTransformationIncoming, bool bWizardIncoming, Helmert7PointParametersValuesForm.ValueToSet valueToSetincoming, string sHelmertNameIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            valueToSet = valueToSetincoming;
            mainMenuForm = mainMenuFormIncoming;
            helmert3DTransformation = helmert3DTransformationIncoming;
            sHelmertName = sHelmertNameIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion Constructors 

        #region Methods (8) 

        /// <summary>
        /// Builds the window, the Back and Next buttons, the calculator for this step and its
        /// prompt text.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The three translations share one calculator kind, the three rotations use the angle
            // calculator whose prompts below are labelled with GPS_ArcSecond, and ScaleFactor uses
            // GetScaleFactorCalculatorHelmert rather than the GetScaleFactorCalculator used by the
            // 2D form. Every enum value has a case, so calculator is set for each step.
            switch (valueToSet)
            {
                case Helmert7PointParametersValuesForm.ValueToSet.Northing:
                case Helmert7PointParametersValuesForm.ValueToSet.Easting:
                case Helmert7PointParametersValuesForm.ValueToSet.Height:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.RotHeight:
                case Helmert7PointParametersValuesForm.ValueToSet.RotNorth:
                case Helmert7PointParametersValuesForm.ValueToSet.RotEast:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculatorHelmert(this);
                    break;
                default:
                    break;
            }

        

            // The cases are listed in a different order from the switch above, but each value
            // still gets its own prompt. The three rotation prompts append GPS_ArcSecond after a
            // space.
            switch (valueToSet)
            {
                case Helmert7PointParametersValuesForm.ValueToSet.Northing:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransNorth, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.Height:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Transheight, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.Easting:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransEast, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.RotEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_RotEast + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.RotHeight:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Rotheight + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.RotNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_RotNorth + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale, this.Graphics_ZalriViaForm);
                    break;
                default:
                    break;
            }

        
        }

        /// <summary>
        /// Detaches both button handlers, disposes the picture box, the buttons and the calculator,
        /// then calls CloseAndDispose. Both handlers end here after opening the next form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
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

        /// <summary>
        /// Disables the form at once and closes it at the end after the previous screen has been
        /// opened. The value currently in the calculator is discarded, not stored.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (bWizard)
            {
                switch (valueToSet)
                {
                    // First wizard step: going back leaves the value forms for TYpeOfhelmertForm,
                    // which receives only mainMenuForm and the name, not the values entered so
                    // far.
                    case Helmert7PointParametersValuesForm.ValueToSet.Northing:

                        new TYpeOfhelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();

                        break;
                    // Each later step reopens the step before it in wizard order; for example,
                    // Height goes back to Easting and RotNorth goes back to Height.
                    case Helmert7PointParametersValuesForm.ValueToSet.Height:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.Easting;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.Easting:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.Northing;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.RotEast:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotNorth;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        break;
                    // RotHeight goes back to RotEast, and ScaleFactor below goes back to
                    // RotHeight, the step it followed.
                    case Helmert7PointParametersValuesForm.ValueToSet.RotHeight:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotEast;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.RotNorth:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.Height;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor:
                        valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotHeight;
                        new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();


                        break;
                    default:
                        break;
                }
            }
            else
            {
                new EnterHelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Unlike the 2D form there is no zero check here, so every value, ScaleFactor included, is
        /// stored even when the entry is zero, and the form always moves on.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
                // Only the field for this step is written; the mapping from value to field is
                // listed on the parameters field.
                switch (valueToSet)
                {
                    case Helmert7PointParametersValuesForm.ValueToSet.Northing:
                        helmert3DTransformation.dX = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.Height:
                        helmert3DTransformation.dZ = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.Easting:
                        helmert3DTransformation.dY = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.RotEast:
                        helmert3DTransformation.rY = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.RotHeight:
                        helmert3DTransformation.rZ = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.RotNorth:
                        helmert3DTransformation.rX = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor:
                        helmert3DTransformation.scaleFactor = Convert.ToDouble(calculator.Text);
                        break;
                    default:
                        break;
                }

                // The wizard advances through Northing, Easting, Height, RotNorth, RotEast,
                // RotHeight, ScaleFactor; from Height, for example, the next form asks for
                // RotNorth.
                if (bWizard)
                {
                    switch (valueToSet)
                    {
                        case Helmert7PointParametersValuesForm.ValueToSet.Northing:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.Easting;
                            break;
                        case Helmert7PointParametersValuesForm.ValueToSet.Height:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotNorth;
                            break;
                        case Helmert7PointParametersValuesForm.ValueToSet.Easting:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.Height;
                            break;
                        case Helmert7PointParametersValuesForm.ValueToSet.RotEast:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotHeight;
                            break;
                        case Helmert7PointParametersValuesForm.ValueToSet.RotHeight:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor;
                            break;
                        case Helmert7PointParametersValuesForm.ValueToSet.RotNorth:
                            valueToSet = Helmert7PointParametersValuesForm.ValueToSet.RotEast;
                            break;
                        // Last step: creates the transformation as SevenParameters from the values
                        // entered, opens EnterHelmertForm with the true flag, and returns before
                        // the generic next-step code.
                        case Helmert7PointParametersValuesForm.ValueToSet.ScaleFactor:
                            mainMenuForm.ex.CreateNewHelmert(sHelmertName, TypeOfHelmert.SevenParameters, helmert3DTransformation, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            new EnterHelmertForm(mainMenuForm, sHelmertName, true) { Visible = true }.Activate();

                            DisposeAndClose();
                            return;
                        default:
                            break;
                    }


                    // Opens the form for the step chosen above with the name and parameters, then
                    // closes this one.
                    new Helmert7PointParametersValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                    DisposeAndClose();
                }
                else
                {
                    // A single-value edit saves the whole parameter set at once under
                    // sHelmertName, then returns to EnterHelmertForm without the true flag.
                    mainMenuForm.ex.StoreHelmertSevenPoint(sHelmertName, helmert3DTransformation);
                    new EnterHelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();

                    DisposeAndClose();
                }
        }   


        /// <summary>
        /// Sets DPI auto-scaling at 96 dpi, turns scrolling on and sizes the client area to 638 by
        /// 455.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        #endregion Methods 
    }
}
