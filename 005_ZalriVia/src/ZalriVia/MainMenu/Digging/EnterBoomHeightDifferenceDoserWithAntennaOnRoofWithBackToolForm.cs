/*
 * Asks the operator for a height value on a plus/minus meter calculator while boom sensor
 * calibration runs on the serial port supervisor. The constructor starts that calibration before
 * building the window. AddControlsAndCreateObjects draws red measuring guides into two
 * illustration bitmaps, and the calculator's plus and minus events swap between them. Next
 * converts the calculator text to a float and opens
 * CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm with it, leaving calibration running. Back
 * stops calibration and reopens the window that windowComeFrom names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.Buttons;
using ZalriVia.MainMenu.Digging.RollingScreenClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;

namespace ZalriVia.MainMenu.Digging
{
    internal class EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Records which window started this calibration flow; GoToRightWindow switches on it for
        /// Back, and Next passes it on to the next form.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;

        /// <summary>
        /// Created in AddControlsAndCreateObjects; its Text is what Next converts to the height
        /// value.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// Illustration shown first and on plus; the red guides drawn into it once in
        /// AddControlsAndCreateObjects stay on it for every later redraw.
        /// </summary>
        private Bitmap plussBitmap;

        /// <summary>
        /// Illustration shown on minus, annotated the same way with its own coordinates.
        /// </summary>
        private Bitmap minusBitmap;

        private IContainer components;

        internal EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom )
        {
            this.mainMenuForm = mainMenuFormIncoming;
            // Calibration is started before any UI exists; only the Back path (GoToRightWindow)
            // stops it again.
            this.mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BoomSensor);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {         
            this.plussBitmap = PNGImageNamed.Calibrate_ArmSensor_Illustration_421x260();
            this.minusBitmap = PNGImageNamed.BoomLength_WheelLoader();
            // Standard window settings come before any drawing, because the calculator text and
            // picture are drawn onto Graphics_ZalriViaForm.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.ButtonSettings();
 
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, this.Graphics_ZalriViaForm);

            Graphics graphToDrawPlussMeasurementHelpOn = Graphics.FromImage(this.plussBitmap);
            // Two horizontal red lines run from meter.X to pos.X + 20 at heights pos.Y and
            // meter.Y, and a red arrow at x = pos.X - 100 joins them; here lines at y 30 and 140
            // span x 157 to 404, arrow at x 284.
            Point pos = new Point(384, 30);
            Point meter = new Point(157, 140);
            graphToDrawPlussMeasurementHelpOn.DrawLine(new Pen(Color.Red), pos.X + 20, pos.Y, meter.X, pos.Y);
            graphToDrawPlussMeasurementHelpOn.DrawLine(new Pen(Color.Red), meter.X, meter.Y, pos.X + 20, meter.Y);
            this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(pos.X - 100, pos.Y), new Point(pos.X - 100, meter.Y), graphToDrawPlussMeasurementHelpOn);

            // The plus picture is what the window shows before either calculator button is
            // pressed.
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(this.plussBitmap, Graphics_ZalriViaForm);

            Graphics graphToDrawMinusMeasurementHelpOn = Graphics.FromImage(this.minusBitmap);
            // Same layout for the minus picture: lines at y 27 and 242 from x 87 to 345, arrow at
            // x 225.
            pos = new Point(325, 27);
            meter = new Point(87, 242);
            graphToDrawMinusMeasurementHelpOn.DrawLine(new Pen(Color.Red), pos.X + 20, pos.Y, meter.X, pos.Y);
            graphToDrawMinusMeasurementHelpOn.DrawLine(new Pen(Color.Red), meter.X, meter.Y, pos.X + 20, meter.Y);
            this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(pos.X - 100, pos.Y), new Point(pos.X - 100, meter.Y), graphToDrawMinusMeasurementHelpOn);

            // Handlers are attached only after both bitmaps are annotated, so each redraw shows
            // finished pictures.
            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            this.calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            this.calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
        }

        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            // Each press repaints from the background up (background, instruction text, picture)
            // and then Refresh pushes the result to the screen; skipping the background would draw
            // over the previous picture.
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, this.Graphics_ZalriViaForm);

            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(plussBitmap, Graphics_ZalriViaForm);

            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts, this.Graphics_ZalriViaForm);

            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(minusBitmap, Graphics_ZalriViaForm);

            this.PictureBox_ZalriViaForm.Refresh();
        }

        private void ButtonSettings()
        {
            NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
        }

        /// <summary>
        /// GoToRightWindow opens the previous window before this one is closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // When the calculator reports zero, its text is forced to "0" so the conversion below
            // yields 0f.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }

            // Convert.ToSingle parses with the current culture and throws FormatException on text
            // that is not a number.
            new CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, this.windowComeFrom, Convert.ToSingle(calculator.Text)){Visible = true}.Activate();
            DisposeAndClose();
        }
    
        private void GoToRightWindow()
        {
            // Calibration is stopped before any previous window is opened.
            this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (this.windowComeFrom )
            {
                // All four digging-warning entry points return to a freshly built
                // DiggingWarningsForm, fed with the result of
                // CheckExcavatorSettingsOKBeforeDigging.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    DiggingWarningsForm diggingForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");
                    // Any exception while showing the form is ignored and the method goes on to
                    // close this window.
                    try
                    {
                        diggingForm.Visible = true;
                        diggingForm.Activate();
                    }
                    catch
                    {
                    }
                    break;

                // Coming from EnterSensorForm returns to a new one for the boom sensor; any other
                // origin opens no window.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    new EnterSensorForm(this.mainMenuForm, enumTypeOfSensor.BoomSensor) { Visible = true }.Activate();
                    break;
            }
            DisposeAndClose();
        }

        internal override void DisposeAndClose()
        {
            // The calculator and both buttons are disposed before the form itself is closed and
            // disposed.
            UseFulDisposeMethods.Dispose(this.calculator);
            UseFulDisposeMethods.Dispose(this.BackButton);
            UseFulDisposeMethods.Dispose(this.NextButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm";
            this.Text = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm";
            this.ResumeLayout(false);

        }
    }
}
