/*
 * One calculator screen that works in two modes. The first constructor sets wizard mode: wizard
 * Back and Next buttons and an empty start text. The second sets edit mode: a regular Back button,
 * a Save button and a given start text. The calculator type, Calc button visibility, texts,
 * picture, validation and next screen all come from the ZalriViaProjectsValues object. Every text
 * change and every plus or minus press calls DrawPicture, which may first push the current number
 * into that object, so the picture follows the input. Next checks the value and moves forward;
 * Back moves backward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalriLio;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using HardwareMethods;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Shared calculator screen for project setup values; what it asks for, checks, draws and where
    /// it goes next all come from the ZalriViaProjectsValues it is given.
    /// </summary>
    internal class AnyTypeOfCalculatorForm : ProjectSetupForm
    {
        #region variables
        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        ZalriVia.GraphicClasses.PictureBoxButton CalculatorButton;

        ZalriVia.GraphicClasses.Calculator calculator;

        /// <summary>
        /// True only from the two-argument constructor; it selects wizard buttons instead of Back
        /// and Save.
        /// </summary>
        bool bWizard;
        /// <summary>
        /// One of two conditions for showing the excavator direction button; the other is a
        /// Double_GPS position system.
        /// </summary>
        bool getDirectionFromExcavatorPossible;

        ZalriVia.GraphicClasses.PictureBoxButton getBucketAngle;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Last sign chosen on the calculator, handed to DrawRightPicture; it starts positive until
        /// the minus button is pressed.
        /// </summary>
        bool bPluss = true;
        /// <summary>
        /// Stays empty in wizard mode; in edit mode it holds the value being changed.
        /// </summary>
        string sInitialCalculatorText = "";
        #endregion variables
        #region constructors
        /// <summary>
        /// Wizard entry point; the calculator starts empty.
        /// </summary>
        internal AnyTypeOfCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool getDirectionFromExcavatorPossible) 
            : base()
        {
            InitializeComponent();
            bWizard = true;
            this.getDirectionFromExcavatorPossible = getDirectionFromExcavatorPossible;

            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;

            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Edit entry point; sInitialCalcTextIncoming becomes the calculator's first text.
        /// </summary>
        internal AnyTypeOfCalculatorForm(ZalriViaProjectsValues zalriViaProjectValuesIncoming, string sInitialCalcTextIncoming, bool getDirectionFromExcavatorPossible)
            : base ()
        {
            InitializeComponent();
            this.getDirectionFromExcavatorPossible = getDirectionFromExcavatorPossible;

            bWizard = false;
            sInitialCalculatorText = sInitialCalcTextIncoming;
            mainMenuForm = zalriViaProjectValuesIncoming.mainMenuForm;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion constructors
        #region addControls
        internal override void AddControlsAndCreateObjects()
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
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }

            // Button at the bottom-left regular slot (3, 1) showing a 128x128 version of the
            // calibration image with ZalriViaGrey passed to MakeColorInvisible, labelled with
            // Machine_Excavator.
            getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), mainMenuForm.gmc.graphBitmapMet.MakeColorInvisible(mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step1_399x280(), new Rectangle(0, 0, 128, 128), 0, 0), ColorDP.ZalriViaGrey), mainMenuForm.allTextStrings.Machine_Excavator);
            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);
            // Shown only when the caller allows it and the position system is Double_GPS;
            // otherwise it exists but stays hidden.
            if (getDirectionFromExcavatorPossible == true && mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
            {
                getBucketAngle.Visible = true;
            }
            else
            {
                getBucketAngle.Visible = false;
            }

            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            CalculatorButton.Visible = zalriViaProjectsValues.GetCalcVisible();

            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The values object picks which calculator fits the current setting.
            calculator = zalriViaProjectsValues.GetRightCalculator(this);
            // The start text is assigned before TextChanged is subscribed, so this assignment
            // cannot reach calculator_TextChanged; the first picture comes from the explicit
            // DrawPicture call below.
            calculator.Text = sInitialCalculatorText;
            calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            calculator.TextChanged += new ZalriVia.GraphicClasses.Calculator.TextChangedEventHandler(calculator_TextChanged);

            DrawPicture();        
        }
        #endregion addControls
        #region events

        void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            // Multiplies the GPS direction by 180/π to convert radians to degrees, then keeps two
            // decimals: 1.5708 gives about 90.00.
            calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(mainMenuForm.gpsInformation.Direction * 57.29577951308232), 2);

        }
        void calculator_TextChanged(object sender, EventArgs e)
        {
            //drawing

            DrawPicture();
        }

        /// <summary>
        /// Order matters: the typed number is stored first, so tracking text, task text and picture
        /// are drawn from the current input, and Refresh shows the result. When
        /// UpdateValuesCalculator returns true, the values object must implement
        /// NewZalriViaProjectInterface for the cast.
        /// </summary>
        private void DrawPicture()
        {
            if (zalriViaProjectsValues.UpdateValuesCalculator())
            {
                ((NewZalriViaProjectInterface)zalriViaProjectsValues).TemporarySetRightValue(ZalriVia_ConvertClass.ToDoubleFull(calculator.Text));
            }

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(zalriViaProjectsValues.GetRightTracking(), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(zalriViaProjectsValues.GetRightText(), Graphics_ZalriViaForm);
            // bPluss lets the picture show the direction of the chosen sign.
            zalriViaProjectsValues.DrawRightPicture(Graphics_ZalriViaForm, bPluss, zalriViaProjectsValues);

            PictureBox_ZalriViaForm.Refresh();
        }


        /// <summary>
        /// The picture follows the minus sign at once, not only at the next text change.
        /// </summary>
        void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            bPluss = false;

            DrawPicture();
        }

        void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            bPluss = true;
            //drawing

            DrawPicture();
        }

        /// <summary>
        /// Leaves the choice of another calculator screen to the values object, passing the current
        /// calculator along.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            zalriViaProjectsValues.GoToRightCalculator(this, calculator);

        }

        /// <summary>
        /// Empty input counts as zero, so validation and conversion always get a number.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {

            if (calculator.Text == "")
            {
                calculator.Text = "0";
            }
            // Only Error_NoError stores the value and moves forward (true); any other state goes
            // to the error screen with that state.
            ErrorState errorState = zalriViaProjectsValues.IsValueOk(calculator.Text);
            if (errorState == ErrorState.Error_NoError )
            {
                ((NewZalriViaProjectInterface)zalriViaProjectsValues).TemporarySetRightValue(ZalriVia_ConvertClass.ToDoubleFull(calculator.Text));
                zalriViaProjectsValues.GoToRightForm(this, true, false, "");
            }
            else
            {
                zalriViaProjectsValues.GoToValueNotOKForm(errorState, this);
            }

        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // false asks the values object for the previous screen; nothing typed is stored here.
            zalriViaProjectsValues.GoToRightForm(this, false, false, "");
        }
        #endregion events


        #region DisposeAndClose
        /// <summary>
        /// Detaches every handler, then disposes the picture box, buttons and calculator, and
        /// finally closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (CalculatorButton != null )
            {
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);
            }

            if (NextButton != null )
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (getBucketAngle != null)
            {
                getBucketAngle.Pressed -= new EventHandler(getBucketAngle_Pressed);
            }

            if (calculator != null)
            {
                calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            calculator.TextChanged -= new ZalriVia.GraphicClasses.Calculator.TextChangedEventHandler(calculator_TextChanged);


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
    
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer disposal; components stays null in this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion DisposeAndClose
        #region InitializeComponent

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion InitializeComponent
    }
}
