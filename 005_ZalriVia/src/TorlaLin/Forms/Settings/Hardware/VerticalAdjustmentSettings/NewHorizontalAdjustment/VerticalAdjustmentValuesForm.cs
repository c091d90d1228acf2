/*
 * Edits one value of a vertical adjustment with an on-screen calculator, as a wizard step or as a
 * single edit. The constructor saves the parameters object, the name, the wizard flag and which
 * value to edit. It then picks a calculator and prompt for that value. Next writes the number into
 * the parameters. In the wizard it opens a new instance of this form for the next value, and after
 * the last value it creates the adjustment. Outside the wizard it stores the change and returns to
 * the adjustment view. Back moves one value earlier, or leaves the wizard from the first value.
 */
using System;
using System.ComponentModel;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using System.Reflection;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment
{
    public class VerticalAdjustmentValuesForm : ZalriViaForm
    {
        #region ENUM

        /// <summary>
        /// Values a vertical adjustment needs. The wizard visits them in this declared order, but
        /// the order comes from the explicit switches in the button handlers, not from the enum's
        /// numbers.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet
        {
            OriginNorth,
            OriginEast,
            ConstantAdjustment,
            SlopeNorth,
            SlopeEast,
        };

        #endregion //ENUM

        #region PICTUREBOX BUTTONS

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        #endregion //PICTUREBOX BUTTONS

        #region OTHER GUI ELEMENTS

        /// <summary>
        /// Calculator whose Text holds the number entered for valueToSet. Its kind depends on that
        /// value.
        /// </summary>
        private Calculator calculator;

        #endregion //OTHER GUI ELEMENTS

        #region ACTUAL VALUE TO SET

        /// <summary>
        /// Value this instance edits. Wizard navigation changes it and then builds a new form with
        /// the changed value; this instance does not redraw for it.
        /// </summary>
        public ValueToSet valueToSet;

        #endregion //ACTUAL VALUE TO SET

        #region NEEDED BOOLEANS

        /// <summary>
        /// True while a new adjustment is being created step by step. False when one stored value
        /// is edited.
        /// </summary>
        private bool bWizard;

        #endregion //NEEDED BOOLEANS

        #region NEEDED STRINGS

        /// <summary>
        /// Parameters collected so far. The same object is passed to each following form, so values
        /// set in earlier steps carry through to creation.
        /// </summary>
        private VerticalAdjustmentParameters verticalAdjustmentParameters;
        private string sVerticalAdjustmentName;

        #endregion //NEEDED STRINGS

        #region CONSTRUCTOR

        /// <summary>
        /// VerticalAdjustmentValuesForm Konstruktor
        /// </summary>
        /// <param name="mainMenuFormIncoming">Hauptklasse</param>
        public VerticalAdjustmentValuesForm(MainMenuForm mainMenuFormIncoming,
                                            VerticalAdjustmentParameters verticalAdjustmentParametersIncoming,
                                            bool bWizardIncoming,
                                            ValueToSet valueToSetincoming,
                                            string sVerticalAdjustmentNameIncoming)
        {
            InitializeComponent();

            #region SET BOOLEANS

            bWizard = bWizardIncoming;

            #endregion //SET BOOLEANS

            #region SET ACTUAL VALUE TO EDIT

            valueToSet = valueToSetincoming;

            #endregion //SET ACTUAL VALUE TO EDIT

            mainMenuForm = mainMenuFormIncoming;

            verticalAdjustmentParameters = verticalAdjustmentParametersIncoming;

            sVerticalAdjustmentName = sVerticalAdjustmentNameIncoming;

            // Runs after valueToSet is set, because both switches in it depend on it.
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {

            #region CREATE GUI ELEMENTS

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //BACK BUTTON
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //NEXT BUTTON
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // Origin north, origin east and the constant get the large meter calculator with a
            // sign. Both slopes get the Helmert scale factor calculator.
            switch (valueToSet)
            {
                case ValueToSet.OriginNorth:
                case ValueToSet.OriginEast:
                case ValueToSet.ConstantAdjustment:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;

                case ValueToSet.SlopeNorth:
                case ValueToSet.SlopeEast:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculatorHelmert(this);
                    break;
            }

            #endregion //CREATE GUI ELEMENTS

            #region DRAW STRINGS

            // Draws the prompt naming the value being entered. Each enum member has its own text.
            switch (valueToSet)
            {
                case ValueToSet.OriginNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_OriginNorth, this.Graphics_ZalriViaForm);
                    break;

                case ValueToSet.OriginEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_OriginEast, this.Graphics_ZalriViaForm);
                    break;

                case ValueToSet.ConstantAdjustment:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_HeightConstant, this.Graphics_ZalriViaForm);
                    break;

                case ValueToSet.SlopeNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_SlopeNorth, this.Graphics_ZalriViaForm);
                    break;

                case ValueToSet.SlopeEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_SlopeEast, this.Graphics_ZalriViaForm);
                    break;
            }

            #endregion //DRAW STRINGS
        }

        #endregion //CONSTRUCTOR

        #region NEXT BUTTON

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled for the press. Every path below then opens another form and
            // closes this one.
            this.Enabled = false;

            #region CALC EVENTS

            // A zero entry is written back as "0", so the conversion below reads a plain zero
            // whatever text the calculator showed.
            if (calculator.EnteredNumberIsZero == true)
            {
                calculator.Text = "0";
            }

            #endregion //CALC EVENTS
           

            #region SET OBJECT VALUE

            switch (valueToSet)
            {
                case ValueToSet.OriginNorth:
                    verticalAdjustmentParameters.OriginNorth = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.OriginEast:
                    verticalAdjustmentParameters.OriginEast = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.ConstantAdjustment:
                    verticalAdjustmentParameters.ConstantAdjustment = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.SlopeEast:
                    // Both slope entries go into the fields named in parts per million, unchanged.
                    verticalAdjustmentParameters.SlopeEastInPartsPerMillion = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.SlopeNorth:
                    verticalAdjustmentParameters.SlopeNorthInPartsPerMillion = Convert.ToDouble(calculator.Text);
                    break;
            }
           
            #endregion //SET OBJECT VALUE

            #region NAVIGATION

            // Wizard example: starting at OriginNorth, five Next presses step through OriginEast,
            // ConstantAdjustment, SlopeNorth and SlopeEast. The fifth press creates the
            // adjustment.
            if (bWizard == true)
            {
                switch (valueToSet)
                {
                    case ValueToSet.OriginNorth:
                        valueToSet = ValueToSet.OriginEast;
                        break;

                    case ValueToSet.OriginEast:
                        valueToSet = ValueToSet.ConstantAdjustment;
                        break;

                    case ValueToSet.ConstantAdjustment:
                        valueToSet = ValueToSet.SlopeNorth;
                        break;

                    case ValueToSet.SlopeNorth:
                        valueToSet = ValueToSet.SlopeEast;
                        break;

                    case ValueToSet.SlopeEast:
                        // Only the last step creates the adjustment. It passes the GPS position
                        // system struct by ref, so that shared state can be updated in place.
                        mainMenuForm.ex.CreateNewVerticalAdjustment(sVerticalAdjustmentName, verticalAdjustmentParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

                        // The view opens with the extra true argument only after the wizard
                        // creates the adjustment.
                        new EnterVerticalAdjustmentForm(mainMenuForm, sVerticalAdjustmentName, true) { Visible = true }.Activate();   
                        DisposeAndClose();
                        return;
                }

                // Opens a fresh instance for the value chosen above, carrying the same parameters,
                // flag and name.
                new VerticalAdjustmentValuesForm(mainMenuForm, verticalAdjustmentParameters, bWizard, valueToSet, sVerticalAdjustmentName) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                // Outside the wizard each Next saves the single changed value right away under the
                // existing name.
                mainMenuForm.ex.StoreVerticalAdjustment(sVerticalAdjustmentName, verticalAdjustmentParameters);

                new EnterVerticalAdjustmentForm (mainMenuForm, sVerticalAdjustmentName) { Visible = true }.Activate();
                DisposeAndClose();
            }

            #endregion //NAVIGATION
        }

        #endregion //NEXT BUTTON

        #region BACK BUTTON

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled like Next; every path below closes this form.
            this.Enabled = false;

            if (bWizard == true)
            {
                switch (valueToSet)
                {
                    case ValueToSet.OriginNorth:
                        // Back from the first value leaves the wizard for the name step without
                        // building another values form. What was entered is not passed on.
                        new VerticalAdjustmentNameForm(mainMenuForm) { Visible = true }.Activate();
                        DisposeAndClose();
                        return;

                    case ValueToSet.OriginEast:
                        valueToSet = ValueToSet.OriginNorth;
                        break;

                    case ValueToSet.ConstantAdjustment:
                        valueToSet = ValueToSet.OriginEast;
                        break;

                    case ValueToSet.SlopeNorth:
                        valueToSet = ValueToSet.ConstantAdjustment;
                        break;

                    case ValueToSet.SlopeEast:
                        valueToSet = ValueToSet.SlopeNorth;
                        break;
                }

                // Each other value steps back one place; for example, SlopeEast goes back to
                // SlopeNorth. The parameters keep the values already entered.
                new VerticalAdjustmentValuesForm(mainMenuForm, verticalAdjustmentParameters, bWizard, valueToSet, sVerticalAdjustmentName) { Visible = true }.Activate();
            }
            else
            {
                // Outside the wizard Back returns to the adjustment view without storing the
                // entered number.
                new EnterVerticalAdjustmentForm(mainMenuForm, sVerticalAdjustmentName) { Visible = true }.Activate();
            }

            // This runs for both branches that reach it; the first-value branch closes earlier and
            // returns.
            DisposeAndClose();
        }

        #endregion //BACK BUTTON      

        #region CLOSING & DISPOSING METHODS

        /// <summary>
        /// Handlers are detached first; after that the picture box, buttons and calculator are
        /// disposed if they exist.
        /// </summary>
        public override void DisposeAndClose()
        {
            //GUI ELEMENTS
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }

            // The form itself is closed and disposed last.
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

        #endregion //CLOSING & DISPOSING METHODS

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
        private IContainer components;

        #endregion //Windows Form Designer generated code
    }
}
