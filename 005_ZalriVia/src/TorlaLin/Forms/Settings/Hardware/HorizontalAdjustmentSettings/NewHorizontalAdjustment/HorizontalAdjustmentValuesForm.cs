/*
 * Collects one value of a horizontal adjustment per screen with a calculator control. It either
 * steps through all six values as a wizard or edits a single value of an existing adjustment. The
 * ValueToSet passed in chooses both the calculator and the prompt, and NextButton parses the
 * calculator text into the matching field of horizontalAdjustmentParameters. In wizard mode each
 * step opens a new instance of this form for the next value and hands on the parameters, and the
 * ScaleFactor step creates the adjustment. Outside the wizard the edited value is stored straight
 * away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorlaLin.Forms.Calculators;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics.LocalTransformations;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.GraphicClasses;



namespace TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment
{
    public class HorizontalAdjustmentValuesForm : ZalriViaForm
    {
        /// <summary>
        /// The wizard order is OriginNorth, OriginEast, TranslationNorth, TranslationEast,
        /// RotationAboutOrigin, ScaleFactor. This is not the declaration order, because the order
        /// comes only from the switches in NextButton_Pressed and BackButton_Pressed.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ValueToSet
        {
            OriginNorth,
            OriginEast,
            ScaleFactor,
            TranslationNorth,
            TranslationEast,
            RotationAboutOrigin
        }
        
        private Controls.PictureBoxButton BackButton;  	
        private Controls.PictureBoxButton NextButton;

        private Controls.PictureBoxButton calculatorButton;
        /// <summary>
        /// Chosen by valueToSet when the form is built. Its Text is what NextButton parses.
        /// </summary>
        private Calculator calculator;

        private bool bWizard;
        public ValueToSet valueToSet;
        /// <summary>
        /// Handed to the next wizard form, or saved, with the field for this screen filled in.
        /// </summary>
        private HorizontalAdjustmentParameters horizontalAdjustmentParameters;
        private string sHorizontalAdjustmentName;


        private System.ComponentModel.IContainer components;

        public HorizontalAdjustmentValuesForm(MainMenuForm mainMenuFormIncoming, HorizontalAdjustmentParameters horizontalAdjustmentParametersIncoming, bool bWizardIncoming, ValueToSet valueToSetincoming, string sHorizontalAdjustmentNameIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            valueToSet = valueToSetincoming;
            mainMenuForm = mainMenuFormIncoming;
            horizontalAdjustmentParameters = horizontalAdjustmentParametersIncoming;
            this.sHorizontalAdjustmentName = sHorizontalAdjustmentNameIncoming;
            AddControlsAndCreateObjects();

        }
		
 

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
  
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

            calculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            calculatorButton.Pressed += new System.EventHandler(this.calculatorButton_Pressed);

            // The four positional values share the large signed metre calculator, while rotation
            // and scale each get their own calculator. A value matched by no case would leave
            // calculator null.
            switch (valueToSet)
            {
                case ValueToSet.OriginNorth:
                case ValueToSet.OriginEast:
                case ValueToSet.TranslationNorth:
                case ValueToSet.TranslationEast:
                    calculator = mainMenuForm.gmc.calculatorMet.GetLargeValueMeterPlussMinusCalculator(this);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    calculator = mainMenuForm.gmc.calculatorMet.GetRegularArcSecondPlussMinusAngleCalculator(this);
                    break;
                case ValueToSet.ScaleFactor:
                    calculator = mainMenuForm.gmc.calculatorMet.GetScaleFactorCalculatorHelmert(this);
                    break;
            }

            // Draws the prompt that names the value this screen collects.
            switch(valueToSet)
            {
                case ValueToSet.OriginNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.GPS_OriginNorth), Graphics_ZalriViaForm);
                    break;
                case ValueToSet.OriginEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.GPS_OriginEast), Graphics_ZalriViaForm);
                    break;
                case ValueToSet.TranslationNorth:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.Helmert_TransNorth), Graphics_ZalriViaForm);
                    break;
                case ValueToSet.TranslationEast:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.Helmert_TransEast), Graphics_ZalriViaForm);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.GPS_RotationAboutOrigin), Graphics_ZalriViaForm);
                    break;
                case ValueToSet.ScaleFactor:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText((mainMenuForm.allTextStrings.Helmert_Scale), Graphics_ZalriViaForm);
                    break;
            }

            if (valueToSet == ValueToSet.RotationAboutOrigin)
                calculatorButton.Visible = true;
            else
                calculatorButton.Visible = true;
                
        }

        private void calculatorButton_Pressed(object sender, EventArgs e)
        {
            // Opens a helper form that works with this form and its calculator. This form stays
            // open while it runs.
            new ConvertInProjectionForm(mainMenuForm, this, calculator) { Visible = true }.Activate();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disables the form before anything else, so no further presses are handled while it
            // switches screens.
            this.Enabled = false;
            if (calculator.EnteredNumberIsZero)
                calculator.Text = "0";

            switch (valueToSet)
            {
                case ValueToSet.OriginNorth:
                    horizontalAdjustmentParameters.OriginNorth = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.OriginEast:
                    horizontalAdjustmentParameters.OriginEast = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.TranslationNorth:
                    horizontalAdjustmentParameters.TranslationNorth = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.TranslationEast:
                    horizontalAdjustmentParameters.TranslationEast = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.RotationAboutOrigin:
                    horizontalAdjustmentParameters.RotationAboutOrigin = Convert.ToDouble(calculator.Text);
                    break;
                case ValueToSet.ScaleFactor:
                    horizontalAdjustmentParameters.ScaleFactor = Convert.ToDouble(calculator.Text);
                    break;

            }


            if (bWizard)
            {


                // Every value except ScaleFactor moves one step forward and opens a new form for
                // that step. For example, TranslationEast becomes RotationAboutOrigin. ScaleFactor
                // is the last step and saves.
                switch (valueToSet)
                {
                    case ValueToSet.OriginNorth:
                    case ValueToSet.OriginEast:
                    case ValueToSet.TranslationNorth:
                    case ValueToSet.TranslationEast:
                    case ValueToSet.RotationAboutOrigin:
                        switch(valueToSet)
                        {
                            case ValueToSet.OriginNorth:
                                valueToSet = ValueToSet.OriginEast;
                                break;
                            case ValueToSet.OriginEast:
                                valueToSet = ValueToSet.TranslationNorth;
                                break;
                            case ValueToSet.TranslationNorth:
                                valueToSet = ValueToSet.TranslationEast;
                                break;
                            case ValueToSet.TranslationEast:
                                valueToSet = ValueToSet.RotationAboutOrigin;
                                break;
                            case ValueToSet.RotationAboutOrigin:
                                valueToSet = ValueToSet.ScaleFactor;
                                break;
                        }
                        new HorizontalAdjustmentValuesForm(mainMenuForm, horizontalAdjustmentParameters, bWizard, valueToSet, sHorizontalAdjustmentName) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    case ValueToSet.ScaleFactor:
                        // The name, all six collected values and the GPS position struct by
                        // reference go to CreateNewHorizontalAdjustment. The summary form then
                        // opens with true as its third argument.
                        mainMenuForm.ex.CreateNewHorizontalAdjustment(sHorizontalAdjustmentName, horizontalAdjustmentParameters, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                        new EnterHorizontalAdjustmentForm(mainMenuForm, sHorizontalAdjustmentName, true) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                }

            }
            else
            {
                // Editing a single value writes the whole parameter object under the existing
                // name, then returns to the summary form without the extra flag.
                mainMenuForm.ex.StoreHorizontalAdjustment(sHorizontalAdjustmentName, horizontalAdjustmentParameters);

                new EnterHorizontalAdjustmentForm(mainMenuForm, sHorizontalAdjustmentName) { Visible = true }.Activate();
                DisposeAndClose();

            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            //close and go to back form

            if (bWizard)
            {
                // OriginNorth is the first wizard step, so Back leaves the sequence for
                // HorizontalAdjustmentNameForm. Every other step goes back one, for example
                // ScaleFactor to RotationAboutOrigin. Only NextButton parses the calculator, so a
                // value entered on this screen is not kept.
                switch (valueToSet)
                {
                    case ValueToSet.OriginNorth:
                        new HorizontalAdjustmentNameForm(mainMenuForm) { Visible = true }.Activate();
                        break;
                    case ValueToSet.ScaleFactor:
                    case ValueToSet.OriginEast:
                    case ValueToSet.TranslationNorth:
                    case ValueToSet.TranslationEast:
                    case ValueToSet.RotationAboutOrigin:
                        switch (valueToSet)
                        {
                            case ValueToSet.ScaleFactor:
                                valueToSet = ValueToSet.RotationAboutOrigin;
                                break;
                            case ValueToSet.OriginEast:
                                valueToSet = ValueToSet.OriginNorth;
                                break;
                            case ValueToSet.TranslationNorth:
                                valueToSet = ValueToSet.OriginEast;
                                break;
                            case ValueToSet.TranslationEast:
                                valueToSet = ValueToSet.TranslationNorth;
                                break;
                            case ValueToSet.RotationAboutOrigin:
                                valueToSet = ValueToSet.TranslationEast;
                                break;
                        }
                        new HorizontalAdjustmentValuesForm(mainMenuForm, horizontalAdjustmentParameters, bWizard, valueToSet, sHorizontalAdjustmentName) { Visible = true }.Activate();
                        break;
                }
            }
            else
            {
                // Outside the wizard, Back drops the entry and returns to the summary form.
                new EnterHorizontalAdjustmentForm(mainMenuForm, sHorizontalAdjustmentName) { Visible = true }.Activate();
            }

            // Runs after the next form has been opened, in every branch.
            DisposeAndClose();

        }

        

        /// <summary>
        /// Unhooks Back and Next, disposes the picture box, both buttons and the calculator, and
        /// then hands the form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (NextButton != null)
            NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (calculator != null)
                calculator.Dispose();



            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
			#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
		#endregion
    }
}
