/*
 * Collects two distances with an on-screen calculator and turns them into a bucket angle for the
 * roof-antenna back-tool calibration. The same form is shown twice. With placeInSequenceCounter 0
 * it marks the height on a wheel-loader picture, and Next opens a fresh instance carrying that
 * height with counter 1. At step 1 it marks the length, and Next computes angleOnGround as the
 * arctangent of length over height and opens
 * CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm. Back on either step returns to the window
 * recorded in windowComeFrom, not to the previous step.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ClassDefinitions;
using ImportLocalisationFromXMLForm;
using ClassDefinitions.SerializableClasses;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.MainMenu.Calibration;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.HelpfulClasses.ListClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
#endregion

namespace ZalriVia.MainMenu.Digging
{
    partial class EnterBucketCalValuesDoserBackToolRoof : ZalriViaForm
    {
        /// <summary>
        /// 0 for the height step, 1 for the length step; any other value draws no picture but still
        /// shows the calculator.
        /// </summary>
        int placeInSequenceCounter;
        NewBucketWizard_TemporaryStore newBucket;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        /// <summary>
        /// Height entered at step 0; it is used only at step 1, as the divisor of the angle.
        /// </summary>
        float heightValue;
        /// <summary>
        /// Created at the end of AddControlsAndCreateObjects and read by NextButton_Pressed.
        /// </summary>
        ZalriVia.GraphicClasses.Calculator calculator;
        bool fromNewBucket;

        #region Constructor 1 - InitializeComponent, MainMenuFormReferenceosing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "EnterBucketCalValuesDoserBackToolRoof";
            this.Text = "EnterBucketCalValuesDoserBackToolRoof";

            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Each instance starts bucket-sensor calibration again; only GoToRightWindow stops it.
        /// </summary>
        internal EnterBucketCalValuesDoserBackToolRoof(MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightValue, int placeInSequence, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
        {
            //Create own reference to mainMenu variable
            mainMenuForm = mainMenuFormIncoming;
            this.placeInSequenceCounter = placeInSequence;

            this.heightValue = heightValue;

            mainMenuForm.serialPortSupervisor.StartSensorCalibration(Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor);

            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            this.newBucket = newBucket;
            this.fromNewBucket = fromNewBucket;

            AddControlsAndCreateObjects();
        }

        #endregion Constructor 1 - InitializeComponent, MainMenuFormReferenceosing

        #region AddControlsAndCreateObjects

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();

            //Prepare Picture
            System.Drawing.Bitmap bitmap = CalriLio.PNGImageNamed.BucketFront_WheelLoader();

            // Lines are drawn onto the bitmap itself, in its own pixel coordinates, before it is
            // painted on the form, so the fixed points are not screen-scaled.
            Graphics bitmapgraph = Graphics.FromImage(bitmap);

            // Height step: two horizontal lines at the pin height (y 258) and the ground (y 329),
            // running from x 352 to x 53, with a vertical arrow at x 232 between them.
            if (placeInSequenceCounter == 0)
            {
                //The height from ground to pin joint, the center of the bucket bolt
                Point heightPoint = new Point(332, 258);
                Point groundPoint = new Point(53, 329);

                bitmapgraph.DrawLine(new Pen(Color.Red), heightPoint.X + 20, heightPoint.Y, groundPoint.X, heightPoint.Y);
                bitmapgraph.DrawLine(new Pen(Color.Red), groundPoint.X, groundPoint.Y, heightPoint.X + 20, groundPoint.Y);

                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(heightPoint.X - 100, heightPoint.Y), new Point(heightPoint.X - 100, groundPoint.Y), bitmapgraph);  //Top Wheel Loader

                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
            }
            else if (placeInSequenceCounter == 1)
            {
                //The length from the edge to the pin joint, the center of the bucket bolt
                Point heightPoint = new Point(332, 258);
                Point groundPoint = new Point(53, 329);

                // Length step: two vertical lines at x 332 and x 53, each from y 248 to y 339,
                // with a horizontal arrow at y 308 between them.
                bitmapgraph.DrawLine(new Pen(Color.Red), heightPoint.X, heightPoint.Y - 10, heightPoint.X, groundPoint.Y + 10);
                bitmapgraph.DrawLine(new Pen(Color.Red), groundPoint.X, heightPoint.Y - 10, groundPoint.X, groundPoint.Y + 10);

                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(heightPoint.X, heightPoint.Y + 50), new Point(groundPoint.X, heightPoint.Y + 50), bitmapgraph);  //Top Wheel Loader

                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Length, Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
            }

            calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
        }

        private void ButtonSettings()
        {
            //NextButton
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //Back Button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Returns to the originating window rather than to step 0.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // When the calculator reports zero, its text is set to "0" so the parse below reads
            // zero.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }

            if (placeInSequenceCounter == 0)
            {
                placeInSequenceCounter++;

                // Convert.ToSingle parses with the current culture and throws on text that is not
                // a number.
                Form EnterBucketCalValuesDoserBackToolRoofForm = new EnterBucketCalValuesDoserBackToolRoof(mainMenuForm, windowComeFrom, Convert.ToSingle(calculator.Text), placeInSequenceCounter, newBucket, fromNewBucket);
                EnterBucketCalValuesDoserBackToolRoofForm.Visible = true;
                EnterBucketCalValuesDoserBackToolRoofForm.Activate();
                DisposeAndClose();
            }
            else
            {
                // Result is in radians: length 1.5 over height 1.5 gives atan(1) ≈ 0.785, which is
                // 45°. A height of 0 with a positive length divides to infinity and gives π/2, and
                // both zero give NaN.
                float angleOnGround = (float)Math.Atan(Convert.ToSingle(calculator.Text) / heightValue);

                Form CalibrateBucketDoserWithAntennaOnRoofForm = new CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, windowComeFrom, angleOnGround, newBucket, fromNewBucket);
                CalibrateBucketDoserWithAntennaOnRoofForm.Visible = true;
                CalibrateBucketDoserWithAntennaOnRoofForm.Activate();
                DisposeAndClose();
            }
        }
        #endregion AddControlsAndCreateObjects

        #region GoToRightWindow
        /// <summary>
        /// An origin of Constructor53_EnterBucketForm matches no case here, so from that origin
        /// only this form closes.
        /// </summary>
        void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            switch (windowComeFrom)
            {
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    {
                        DiggingWarningsForm diggingWarningForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                        // Errors while showing the warnings form are swallowed, so closing still
                        // goes ahead.
                        try
                        {
                            diggingWarningForm.Visible = true;
                            diggingWarningForm.Activate();
                        }
                        catch 
                        {                            
                        }
                    }
                    break;

                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    // This form goes back to the sensor entry screen for the bucket sensor, as the
                    // calibration form does.
                    Form enterSensorForm = new EnterSensorForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    break;
            }
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Disposes the calculator and both buttons before closing; sensor calibration is not
        /// stopped here, because GoToRightWindow does that before it calls this method.
        /// </summary>
        internal override void DisposeAndClose()
        {
            UseFulDisposeMethods.Dispose(calculator);
            UseFulDisposeMethods.Dispose(BackButton);
            UseFulDisposeMethods.Dispose(NextButton);

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose
    }
}
