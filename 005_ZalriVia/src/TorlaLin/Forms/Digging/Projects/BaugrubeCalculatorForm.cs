/*
 * Shows one calculator step of the Baugrube sequence, taking the calculator, its starting text,
 * heading, picture and the helper button's visibility from BaugrubeClass. The picture is redrawn
 * on each text change. Next writes the typed text into BaugrubeClass as a string, asks it to step
 * forward and then closes this form. Back asks it to step back and remove the step before closing.
 * No value check is made on this form before the text is handed over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
	public class BaugrubeCalculatorForm : ProjectSetupForm
	{
		PictureBoxButton BackButton;
        PictureBoxButton NextButton;
		PictureBoxButton CalculatorButton;
        Calculator calculator;
        bool bWizard;
		/// <summary>
		/// Baugrube state that this form reads from and writes the value into; it is also passed on
		/// to StepForward and StepBackWardAndRemove.
		/// </summary>
		BaugrubeClass bauGrubeClass;

        /// <summary>
        /// bWizard comes from the caller and selects wizard Back and Next buttons or regular Back
        /// and Save buttons; it is also forwarded to the step methods.
        /// </summary>
        public BaugrubeCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, BaugrubeClass bauGrubeClass, bool bWizard)
        {
            InitializeComponent();
            this.bWizard = bWizard;
			this.bauGrubeClass = bauGrubeClass;
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            if (bWizard)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }

            this.CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The starting text is assigned before TextChanged is attached, so the explicit
            // DrawPicture call draws the first picture.
            calculator = bauGrubeClass.GetRightCalculator(this);
            calculator.Text = bauGrubeClass.GetCalculatorText();

            calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);
            DrawPicture();

            // Visibility of the helper button is set last, after the first picture has been drawn.
            CalculatorButton.Visible = bauGrubeClass.SetCalculatorButtonVisible();
        }


        /// <summary>
        /// Opens a degree-conversion calculator for a trench side grade that works on this form's
        /// calculator; this form stays open underneath.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            new ConvertToDegreesCalculatorForm(mainMenuForm, this, calculator, true, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
        }

        private void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();
        }


        /// <summary>
        /// Draws only the heading and picture supplied by BaugrubeClass; no tracking line is drawn,
        /// and the typed value is not passed to the picture.
        /// </summary>
        private void DrawPicture()
        {
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(bauGrubeClass.GetCalculatorHeadingText(), this.Graphics_ZalriViaForm);

			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bauGrubeClass.GetCalculatorPicture(), this.Graphics_ZalriViaForm);

            this.PictureBox_ZalriViaForm.Refresh();
        }		





        /// <summary>
        /// An empty entry becomes "0" before SetCalculatorValue receives the text. StepForward runs
        /// before this form is disposed, so BaugrubeClass handles the step while this form and its
        /// calculator still exist.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.Text == "")
            {
                calculator.Text = "0";
            }
			
			bauGrubeClass.SetCalculatorValue(calculator.Text);
			bauGrubeClass.StepForward(zalriViaProjectsValues, true, bWizard);
			DisposeAndClose();
        }

        /// <summary>
        /// Removes the current step through BaugrubeClass. The form closes only after
        /// StepBackWardAndRemove has run.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
			bauGrubeClass.StepBackWardAndRemove(zalriViaProjectsValues, true, bWizard);
			DisposeAndClose();
        }



        /// <summary>
        /// Detaches the button and calculator handlers, disposes the picture box, buttons and
        /// calculator, and finally closes the form through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            calculator.TextChanged -= new Calculator.TextChangedEventHandler(calculator_TextChanged);
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaugrubeCalculatorForm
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
