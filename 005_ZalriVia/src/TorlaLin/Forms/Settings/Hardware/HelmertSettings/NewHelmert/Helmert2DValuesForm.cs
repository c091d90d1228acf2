/*
 * Each instance is one step of entering a 2D transformation: it asks for the single value chosen
 * by valueToSet, reads it from a calculator control and writes it into the parameters object it
 * was given. In wizard mode each accepted Next opens a fresh form for the following step, passing
 * the parameters and name on, and closes itself. The order is Northing, Easting, RotHeight,
 * ScaleFactor, and after ScaleFactor CreateNewHelmert saves the whole set under sHelmertName as
 * TypeOfHelmert.TwoD. Outside wizard mode one value is edited, StoreHelmert2D saves the set, and
 * control returns to EnterHelmertForm. Back walks the same order in reverse without storing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation;
using TorlaLin.Mathematics.LocalTransformations;

namespace TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert
{
    public class Helmert2DValuesForm : ZalriViaForm
    {

        #region Enums (1) 
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet
        {
            Northing,
            Easting,
            RotHeight,
            ScaleFactor
        }
        #endregion Enums 

        #region Fields (6) 
        private PictureBoxButton BackButton, NextButton;
        private TorlaLin.DrawingClasses.GraphicClasses.Calculator calculator;
        /// <summary>
        /// The single value this instance asks for. It chooses the calculator, the prompt and the
        /// field written on Next, and it is advanced by one step before the next form is built.
        /// </summary>
        private Helmert2DValuesForm.ValueToSet valueToSet;

        /// <summary>
        /// True for step-by-step creation ending in CreateNewHelmert. False when one value is
        /// edited and saved straight away with StoreHelmert2D.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Carries the values entered so far. This form writes only the field for valueToSet; the
        /// other fields pass through unchanged to later steps and to CreateNewHelmert or
        /// StoreHelmert2D.
        /// </summary>
        private Helmert2DParameters helmert3DTransformation;
        private string sHelmertName;

        private System.ComponentModel.IContainer components = null;
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Assigns every field before AddControlsAndCreateObjects, because that method reads
        /// valueToSet and mainMenuForm.
        /// </summary>
        public Helmert2DValuesForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, TorlaLin.Mathematics.LocalTransformations.Helmert2DTransformation.Helmert2DParameters helmert3DTransformationIncoming, bool bWizardIncoming, Helmert2DValuesForm.ValueToSet valueToSetincoming, string sHelmertNameIncoming)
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

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // Northing and Easting share one calculator kind, RotHeight gets the angle calculator
            // whose prompt below is labelled with GPS_ArcSecond, and ScaleFactor gets its own
            // calculator. Every enum value has a case, so calculator is set for each step.
            switch (valueToSet)
            {
                case Helmert2DValuesForm.ValueToSet.Northing:
                case Helmert2DValuesForm.ValueToSet.Easting:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case Helmert2DValuesForm.ValueToSet.RotHeight:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;
                case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculator(this);
                    break;
                default:
                    break;
            }


            // The prompt names the value being asked for. For RotHeight, the unit text
            // GPS_ArcSecond is appended after a space.
            switch (valueToSet)
            {
                case Helmert2DValuesForm.ValueToSet.Northing:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransNorth, this.Graphics_ZalriViaForm);
                    break;
                case Helmert2DValuesForm.ValueToSet.Easting:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_TransEast, this.Graphics_ZalriViaForm);
                    break;
                case Helmert2DValuesForm.ValueToSet.RotHeight:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Rotheight + " " + mainMenuForm.allTextStrings.GPS_ArcSecond, this.Graphics_ZalriViaForm);
                    break;
                case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Helmert_Scale, this.Graphics_ZalriViaForm);
                    break;
                default:
                    break;
            }

        
        }

        /// <summary>
        /// Detaches both button handlers, disposes the picture box, the buttons and the calculator,
        /// then calls CloseAndDispose. Every navigation path ends here after the next form has been
        /// shown.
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
        /// Back never stores the current entry. In wizard mode it opens the previous step, for
        /// example ScaleFactor goes back to RotHeight, and from Northing it leaves for
        /// EnterHelmertForm. Outside wizard mode it returns straight to EnterHelmertForm.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                switch (valueToSet)
                {
                    case Helmert2DValuesForm.ValueToSet.Northing:

                        new EnterHelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();

                        DisposeAndClose();
                        break;
                    case Helmert2DValuesForm.ValueToSet.Easting:
                        valueToSet = Helmert2DValuesForm.ValueToSet.Northing;
                        new Helmert2DValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        DisposeAndClose();

                        break;
                    case Helmert2DValuesForm.ValueToSet.RotHeight:
                        valueToSet = Helmert2DValuesForm.ValueToSet.Easting;
                        new Helmert2DValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        DisposeAndClose();
                        break;
                    case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                        valueToSet = Helmert2DValuesForm.ValueToSet.RotHeight;
                        new Helmert2DValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                        DisposeAndClose();
                        break;
                    default:
                        break;
                }
            }
            else
            {

                new EnterHelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();

                DisposeAndClose();

            }        
        }

        /// <summary>
        /// Disables the form while it works. It is re-enabled only in the rejected zero-scale case,
        /// because every other path closes it.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // A zero entry is accepted only for the translations and the rotation. For a zero scale
            // factor nothing is stored and the user stays on this step.
            if (!calculator.EnteredNumberIsZero || valueToSet != Helmert2DValuesForm.ValueToSet.ScaleFactor)
            {
                if (calculator.EnteredNumberIsZero) calculator.Text = "0";
                switch (valueToSet)
                {
                    case Helmert2DValuesForm.ValueToSet.Northing:
                        helmert3DTransformation.dNorthing = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert2DValuesForm.ValueToSet.Easting:
                        helmert3DTransformation.dEasting = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert2DValuesForm.ValueToSet.RotHeight:
                        helmert3DTransformation.dRotation = Convert.ToDouble(calculator.Text);
                        break;
                    case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                        helmert3DTransformation.scaleFactor = Convert.ToDouble(calculator.Text);
                        break;
                    default:
                        break;
                }

                // In wizard mode valueToSet is advanced to the next step, and a new form for that
                // step receives the parameters and name. The last step saves instead.
                if (bWizard)
                {
                    switch (valueToSet)
                    {
                        case Helmert2DValuesForm.ValueToSet.Northing:
                            valueToSet = Helmert2DValuesForm.ValueToSet.Easting;
                            break;
                        case Helmert2DValuesForm.ValueToSet.Easting:
                            valueToSet = Helmert2DValuesForm.ValueToSet.RotHeight;
                            break;
                        case Helmert2DValuesForm.ValueToSet.RotHeight:
                            valueToSet = Helmert2DValuesForm.ValueToSet.ScaleFactor;
                            break;
                        case Helmert2DValuesForm.ValueToSet.ScaleFactor:
                            // The transformation is created, typed as TwoD, only once the last
                            // value has been entered. EnterHelmertForm is opened with its third
                            // argument true, and the return skips the generic next-step code
                            // below.
                            mainMenuForm.ex.CreateNewHelmert(sHelmertName, TypeOfHelmert.TwoD, helmert3DTransformation, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                            new EnterHelmertForm(mainMenuForm, sHelmertName, true) { Visible = true }.Activate();

                            DisposeAndClose();
                            return;
                        default:
                            break;
                    }


                    new Helmert2DValuesForm(mainMenuForm, helmert3DTransformation, bWizard, valueToSet, sHelmertName) { Visible = true }.Activate();

                    DisposeAndClose();
                }
                else
                {
                    // A single-value edit saves the whole parameter set at once and goes back to
                    // EnterHelmertForm without the true flag.
                    mainMenuForm.ex.StoreHelmert2D(sHelmertName, helmert3DTransformation);
                    new EnterHelmertForm(mainMenuForm, sHelmertName) { Visible = true }.Activate();

                    DisposeAndClose();
                }
            }
            else
            {
                this.Enabled = true; 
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
