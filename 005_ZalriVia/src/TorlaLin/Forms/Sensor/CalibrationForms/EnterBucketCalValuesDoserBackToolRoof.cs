/*
 * Collects two bucket measurements, height then length, across two instances of this form while
 * the bucket sensor is in calibration mode, and turns them into an angle for the bucket
 * calibration form of a dozer with the antenna on the roof and a back tool. The first instance,
 * with placeInSequence 0, marks the height on a bucket illustration; its Next creates a second
 * instance with the counter at 1 and the entered height passed as heightValue. The second marks
 * the length, and its Next passes the arctangent of length over height, in radians, on with the
 * bucket wizard data. Back stops calibration and returns to the originating screen.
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

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
    /// <summary>
    /// Lets the user enter the bucket height and length before calibrating the bucket sensor of a dozer with the antenna on the roof and a tool at the back.
    /// </summary>
    public class EnterBucketCalValuesDoserBackToolRoof : ZalriViaForm
    {
        #region Private global variables
        /// <summary>
        /// Step index: 0 asks for the height, 1 for the length; any other value draws neither
        /// prompt nor picture, yet Next still takes the length path.
        /// </summary>
        private int placeInSequenceCounter;
        /// <summary>
        /// Bucket wizard data, only carried through to the second step and the calibration form, as
        /// is fromNewBucket.
        /// </summary>
        private ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucket;
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Origin of the chain; decides where Back leads and is forwarded on every Next.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        /// <summary>
        /// Height from the first step; it is read only in the length step, where it is the divisor
        /// of the angle.
        /// </summary>
        private float heightValue;
        private ZalriVia.GraphicClasses.Calculator calculator;
        private bool fromNewBucket;
        private System.ComponentModel.IContainer components;
        #endregion Private global variables

        #region Public Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form</param>
        /// <param name="windowComeFrom">
        /// Where this request comes from
        /// </param>
        public EnterBucketCalValuesDoserBackToolRoof(MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightValue, int placeInSequence, ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
            : base()
        {
            // Stored first, since calibration and all helpers are reached through the main menu
            // form.
            mainMenuForm = mainMenuFormIncoming;
            placeInSequenceCounter = placeInSequence;
            this.heightValue = heightValue;
            // Bucket sensor calibration starts in every instance, so it is started again when the
            // length step opens.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(TorlaLin.Sensor.enumTypeOfSensor.BucketSensor);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            this.newBucket = newBucket;
            this.fromNewBucket = fromNewBucket;
            AddControlsAndCreateObjects();
        }

        #endregion Public Constructor

        #region Public Methods

        /// <summary>
        /// Sets up the window and buttons, then annotates the bucket picture for the current step
        /// and draws it with its prompt, and creates the calculator last.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
             mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();

            Bitmap bitmap = ImageFileRetriever.BucketFront_WheelLoader();
            Graphics graphics = Graphics.FromImage(bitmap);
            if (placeInSequenceCounter == 0)
            {
                // Height step traced: red lines along y = 258 and y = 329, each between x = 53 and
                // x = 352, and a vertical arrow at x = 232 between them.
                Point sensorPoint1 = new Point(332, 258);
                Point sensorPoint2 = new Point(53, 329);
                graphics.DrawLine(new Pen(Color.Red), sensorPoint1.X + 20, sensorPoint1.Y, sensorPoint2.X, sensorPoint1.Y);
                graphics.DrawLine(new Pen(Color.Red), sensorPoint2.X, sensorPoint2.Y, sensorPoint1.X + 20, sensorPoint2.Y);
                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(sensorPoint1.X - 100, sensorPoint1.Y), new Point(sensorPoint1.X - 100, sensorPoint2.Y), graphics);
                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
            }
            else if (placeInSequenceCounter == 1)
            {
                // Length step traced: vertical lines at x = 332 and x = 53 running from y = 248 to
                // y = 339, and a horizontal arrow along y = 308 between them.
                Point sensorPoint1 = new Point(332, 258);
                Point sensorPoint2 = new Point(53, 329);
                graphics.DrawLine(new Pen(Color.Red), sensorPoint1.X, sensorPoint1.Y - 10, sensorPoint1.X, sensorPoint2.Y + 10);
                graphics.DrawLine(new Pen(Color.Red), sensorPoint2.X, sensorPoint1.Y - 10, sensorPoint2.X, sensorPoint2.Y + 10);
                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(sensorPoint1.X, sensorPoint1.Y + 50), new Point(sensorPoint2.X, sensorPoint1.Y + 50), graphics);
                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Length, Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, Graphics_ZalriViaForm);
            }

            //In this window we always use meters
            calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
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
        /// Discards the entry of either step and returns to the originating screen.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // A zero entry is set to the text "0" so the parse below gets a plain zero.
            if (calculator.EnteredNumberIsZero)
                calculator.Text = "0";
            if (placeInSequenceCounter == 0) //Digging height is made. Now enter length
            {
                // The counter is raised before it is passed, so the new instance starts on the
                // length step and receives the entered height as its heightValue.
                placeInSequenceCounter++;
                EnterBucketCalValuesDoserBackToolRoof doser = new EnterBucketCalValuesDoserBackToolRoof(mainMenuForm, windowComeFrom, Convert.ToSingle(calculator.Text), placeInSequenceCounter, newBucket, fromNewBucket);
                doser.Visible = true;
                doser.Activate();
                // The second step is shown before this instance closes.
                DisposeAndClose();
            }
            else //Digging length is made. Now go on
            {
                // Worked example: height 0.4 and length 0.4 give Atan(1) ≈ 0.785 rad (45°); height
                // 0.3 and length 0.6 give Atan(2) ≈ 1.107 rad. With height 0 and a positive length
                // the float division yields positive infinity and Atan returns about 1.571 rad.
                float radAngle = (float)System.Math.Atan(Convert.ToSingle(calculator.Text) / heightValue);
                CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm bucketDoser = new CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, windowComeFrom, radAngle, newBucket, fromNewBucket);
                bucketDoser.Visible = true;
                bucketDoser.Activate();
                DisposeAndClose();
            }
        }
        private void GoToRightWindow()
        {
            // Stops calibration before choosing the screen to open.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (windowComeFrom)
            {
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    // Digging-warning origins return to a new warnings form built from the
                    // excavator settings check; errors while showing it are swallowed so closing
                    // still happens.
                    Digging.DiggingWarningsForm digWarn = new global::TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try
                    {
                        digWarn.Visible = true;
                        digWarn.Activate();
                    }
                    catch { }
                    break;
                // A chain begun on the sensor entry screen returns there for the bucket sensor.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    EnterSensor.EnterSensorForm sensWind = new EnterSensor.EnterSensorForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor);
                    sensWind.Visible = true;
                    sensWind.Activate();
                    break;
            }
            // Any other origin opens no screen, and this form is closed in every case.
            DisposeAndClose();
        }

        #endregion Private Methods

        #region Disposing
        /// <summary>
        /// Disposing the current window, to ensure safe memory management
        /// </summary>
        public override void DisposeAndClose()
        {
            // Releases the calculator and both buttons before closing and disposing the form.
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
            // 
            // EnterBucketCalValuesDoserBackToolRoof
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
        #endregion Windows Form Designer generated code 
    }
}
