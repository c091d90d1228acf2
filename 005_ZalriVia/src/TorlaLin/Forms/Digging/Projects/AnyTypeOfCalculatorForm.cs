/*
 * Shows a wizard or edit step where one numeric project value is typed into a calculator. The
 * prompt, tracking line, picture and calculator type all come from the shared
 * ZalriViaProjectsValues object. Each text change, and each plus or minus press, runs DrawPicture,
 * which may store the parsed text temporarily in ZalriViaProjectsValues and then redraws the
 * picture with the current sign. Next checks the text through IsValueOk, then either stores it and
 * moves forward or opens the error form; Back moves backward without storing. Both constructors
 * must set their fields before AddControlsAndCreateObjects, which reads them to choose the
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia;

namespace TorlaLin.Forms.Digging.Projects
{
	/// <summary>
	/// Calculator screen for a single project value. Which value it is, its prompt, picture,
	/// tracking line and the next and previous forms all come from zalriViaProjectsValues.
	/// </summary>
	public class AnyTypeOfCalculatorForm : ProjectSetupForm
	{
		PictureBoxButton BackButton;
        PictureBoxButton NextButton;
		PictureBoxButton CalculatorButton;
        Calculator calculator;
        bool bWizard;
		/// <summary>
		/// Sign passed to DrawRightPicture; it starts as plus and is changed only by the
		/// calculator's plus and minus events.
		/// </summary>
		private bool bPluss = true;
		/// <summary>
		/// Text the calculator starts with: empty for the wizard constructor, or the value handed
		/// in by the editing constructor.
		/// </summary>
		private string sInitialCalculatorText = "";
        /// <summary>
        /// Wizard constructor: gives wizard Back and Next buttons and an empty calculator.
        /// </summary>
        public AnyTypeOfCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool getDirectionFromExcavatorPossible)
        {
            InitializeComponent();
            bWizard = true;
            this.getDirectionFromExcavatorPossible = getDirectionFromExcavatorPossible;
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Editing constructor: gives a regular Back button and a Save button in place of Next, and
        /// prefills the calculator with sInitialCalcTextIncoming.
        /// </summary>
        public AnyTypeOfCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, string sInitialCalcTextIncoming, bool getDirectionFromExcavatorPossible)
        {
            InitializeComponent();
            this.getDirectionFromExcavatorPossible = getDirectionFromExcavatorPossible;
            bWizard = false;
            sInitialCalculatorText = sInitialCalcTextIncoming;
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the screen from the state set by the constructor; each Pressed and calculator
        /// event wired here is detached again in DisposeAndClose.
        /// </summary>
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

            // Button that copies the machine's GPS direction into the calculator, drawn with a
            // 128x128 copy of the compass illustration passed through MakeColorInvisible with
            // ZalriViaGrey.
            this.getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                mainMenuForm.gmc.graphBitmapMet.MakeColorInvisible(
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_399x280(), new Rectangle(0, 0, 128, 128), 0, 0), ColorDP.ZalriViaGrey), mainMenuForm.allTextStrings.Machine_Excavator);
            getBucketAngle.Pressed += getBucketAngle_Pressed;

            // The direction button is shown only when the caller allows it and the position system
            // is Double_GPS; otherwise it is hidden but still wired.
            if (getDirectionFromExcavatorPossible && mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
            {
                getBucketAngle.Visible = true;
            }
            else
            {
                getBucketAngle.Visible = false;
            }
            this.CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            // Whether the helper calculator button shows is decided per value by
            // zalriViaProjectsValues.
            CalculatorButton.Visible = zalriViaProjectsValues.GetCalcVisible();

            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The starting text is set before TextChanged is attached, so DrawPicture is called
            // directly at the end to draw the first picture.
            calculator = zalriViaProjectsValues.GetRightCalculator(this);
            calculator.Text = sInitialCalculatorText;
            calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);
            DrawPicture();
        }
		private bool getDirectionFromExcavatorPossible;
		PictureBoxButton getBucketAngle;
		
		private void getBucketAngle_Pressed(object sender, EventArgs e)
		{			
			// Direction is multiplied by rad2deg and rounded to two decimals, replacing whatever
			// was typed.
			calculator.Text = Math.Round(mainMenuForm.gpsInformation.Direction * ZalriVia.UseFul_Constants.rad2deg, 2).ToString();
		}


        private void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawPicture();
        }


        private void DrawPicture()
        {
			if (zalriViaProjectsValues.UpdateValuesCalculator())
			{
				zalriViaProjectsValues.TemporarySetRightValue(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(calculator.Text));
			}

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), this.Graphics_ZalriViaForm, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(zalriViaProjectsValues.GetRightText(), this.Graphics_ZalriViaForm);

            // The picture is drawn from zalriViaProjectsValues with the current bPluss sign.
            zalriViaProjectsValues.DrawRightPicture(this.Graphics_ZalriViaForm, bPluss, zalriViaProjectsValues);

            this.PictureBox_ZalriViaForm.Refresh();
        }




        private void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
			bPluss = false;
            DrawPicture();
		}

		private void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
			bPluss = true;
            DrawPicture();                     
		}


        /// <summary>
        /// Hands this form and its calculator to zalriViaProjectsValues, which decides which helper
        /// calculator to open.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
			zalriViaProjectsValues.GoToRightCalculator(this, calculator);
        }


        /// <summary>
        /// An empty entry is turned into "0" before checking, so IsValueOk never receives an empty
        /// string. Only a value that returns ErrorState.OK is stored here and moves the wizard
        /// forward; any other state is passed to GoToValueNotOKForm and the value is not stored by
        /// this method.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.Text == "")
            {
                calculator.Text = "0";
            }
            ErrorState valueIsCorrect = zalriViaProjectsValues.IsValueOk(calculator.Text);
            if (valueIsCorrect == ErrorState.OK)
            {                        
				zalriViaProjectsValues.TemporarySetRightValue(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(calculator.Text));
                zalriViaProjectsValues.GoToRightForm(this, true, false, "");
            }
            else
            {
				zalriViaProjectsValues.GoToValueNotOKForm(valueIsCorrect, this);            
            }         
        }

        /// <summary>
        /// Goes backward (second argument false) without storing the typed value.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }



        /// <summary>
        /// Detaches each handler wired in AddControlsAndCreateObjects, then disposes the picture
        /// box, buttons and calculator, and closes the form last through CloseAndDispose. Handlers
        /// are removed with new delegate instances, which works because delegates compare equal by
        /// target and method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (getBucketAngle != null)
            {
                getBucketAngle.Pressed -= getBucketAngle_Pressed;
            }
            if (calculator != null)
            {
                calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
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
            if (getBucketAngle != null)
            {
                getBucketAngle.Dispose();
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

        /// <summary>
        /// Sets only DPI scaling and the 638x455 client size; every control is added in code by
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AnyTypeOfCalculatorForm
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
