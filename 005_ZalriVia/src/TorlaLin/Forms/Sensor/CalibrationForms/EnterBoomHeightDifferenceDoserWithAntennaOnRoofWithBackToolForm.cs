/*
 * Shows a calculator screen for the height between the boom bolts, with a red-marked illustration,
 * while boom sensor calibration runs on the serial port supervisor. The calculator's plus and
 * minus buttons switch between two pictures that are both annotated when the form opens. Next
 * parses the entry and opens the boom calibration form for a dozer with the antenna on the roof
 * and a back tool, passing the origin along. Back stops calibration, opens the digging warnings or
 * the sensor entry screen depending on where the chain began, and closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia;
using ZalriVia.Common.Logging;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
    /// <summary>
    /// Lets the user enter the height between the boom bolts before calibrating the boom sensor of a dozer with the antenna on the roof and a tool at the back.
    /// </summary>
    public class EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm : ZalriViaForm
    {
        #region Private global variables
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Origin of the calibration chain; it picks the screen Back opens and is forwarded
        /// unchanged by Next.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        /// <summary>
        /// Source of the entered height; raises the sign events that redraw the picture.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// Picture for the plus sign, also the first one drawn on screen.
        /// </summary>
        private System.Drawing.Bitmap plussBitmap;
        /// <summary>
        /// Picture for the minus sign, annotated up front and drawn only after minus is pressed.
        /// </summary>
        private System.Drawing.Bitmap minusBitmap;
        private System.ComponentModel.IContainer components;
        #endregion Private global variables

        #region Public Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form</param>
        public EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom)
            : base()
        {
            // Must be set before anything else, because calibration and all helpers are reached
            // through the main menu form.
            mainMenuForm = mainMenuFormIncoming;
            // Boom sensor calibration begins during construction; within this form only
            // GoToRightWindow stops it.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(TorlaLin.Sensor.enumTypeOfSensor.BoomSensor);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            // Called once the origin is stored, so the button handlers it wires can rely on it.
            AddControlsAndCreateObjects();
        }

        #endregion Public Constructor

        #region Public Methods

        /// <summary>
        /// Order matters: window settings and buttons first, then the prompt, then the pictures
        /// drawn onto the canvas, and the calculator last with its plus and minus events
        /// subscribed.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            plussBitmap = ImageFileRetriever.Calibrate_ArmSensor_Illustration_421x260();
            minusBitmap = ImageFileRetriever.BoomLength_WheelLoader();

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, Graphics_ZalriViaForm);
            Graphics graphics = Graphics.FromImage(plussBitmap);
            // Traced: red lines along y = 30 and y = 140, each between x = 157 and x = 404, and an
            // arrow at x = 284 spanning y = 30 to y = 140.
            Point sensorPoint1 = new Point(384, 30);
            Point sensorPoint2 = new Point(157, 140);
            graphics.DrawLine(new Pen(Color.Red), sensorPoint1.X + 20, sensorPoint1.Y, sensorPoint2.X, sensorPoint1.Y);
            graphics.DrawLine(new Pen(Color.Red), sensorPoint2.X, sensorPoint2.Y, sensorPoint1.X + 20, sensorPoint2.Y);
            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(sensorPoint1.X - 100, sensorPoint1.Y), new Point(sensorPoint1.X - 100, sensorPoint2.Y), graphics);
            // The plus picture is the one visible when the form opens.
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(plussBitmap, Graphics_ZalriViaForm);

            Graphics minusGraphics = Graphics.FromImage(minusBitmap);
            // Minus picture marks: lines along y = 27 and y = 242 between x = 87 and x = 345,
            // arrow at x = 225 between them.
            sensorPoint1 = new Point(325, 27);
            sensorPoint2 = new Point(87, 242);
            minusGraphics.DrawLine(new Pen(Color.Red), sensorPoint1.X + 20, sensorPoint1.Y, sensorPoint2.X, sensorPoint1.Y);
            minusGraphics.DrawLine(new Pen(Color.Red), sensorPoint2.X, sensorPoint2.Y, sensorPoint1.X + 20, sensorPoint2.Y);
            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(sensorPoint1.X - 100, sensorPoint1.Y), new Point(sensorPoint1.X - 100, sensorPoint2.Y), minusGraphics);

            calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
        }

        /// <summary>
        /// Clears to the background, redraws the prompt, then the plus picture, and refreshes the
        /// picture box so the change shows.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(plussBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>
        /// Same sequence ending with the minus picture.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(minusBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion Public Methods

        #region Private Methods
        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Discards the entry and hands control to GoToRightWindow.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // A calculator reporting zero gets the text "0", so Convert.ToSingle receives a plain
            // zero; otherwise the shown text is parsed as is, for example 0.8 becomes 0.8f.
            if (calculator.EnteredNumberIsZero)
                calculator.Text = "0";
            // The calibration form is made visible and active before this form is disposed.
            CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm doser = new CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, windowComeFrom, Convert.ToSingle(calculator.Text));
            doser.Visible = true;
            doser.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Calibration is stopped first, whichever screen is opened afterwards.
        /// </summary>
        private void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (windowComeFrom)
            {
                // All four digging-warning origins return to a fresh warnings form built from the
                // excavator settings check.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    Digging.DiggingWarningsForm digWarn = new global::TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    // Errors while showing the warnings form are ignored so the close below still
                    // runs.
                    try
                    {
                        digWarn.Visible = true;
                        digWarn.Activate();
                    }
                    catch { }
                    break;
                // A chain started on the sensor entry screen returns there for the boom sensor.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    EnterSensor.EnterSensorForm sensWind = new EnterSensor.EnterSensorForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BoomSensor);
                    sensWind.Visible = true;
                    sensWind.Activate();
                    break;
            }
            // Unmatched origins open nothing; the form closes either way.
            DisposeAndClose();
        }

        #endregion Private Methods

        #region Disposing
        /// <summary>
        /// Disposing the current window, to ensure safe memory management
        /// </summary>
        public override void DisposeAndClose()
        {
            // Releases the calculator and buttons, then closes and disposes the form.
            UseFulDisposeMethods.Dispose(calculator);
            UseFulDisposeMethods.Dispose(BackButton);
            UseFulDisposeMethods.Dispose(NextButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        #endregion Disposing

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
            this.KeyPreview = true;
            this.Name = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm";
            this.Text = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm";
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
