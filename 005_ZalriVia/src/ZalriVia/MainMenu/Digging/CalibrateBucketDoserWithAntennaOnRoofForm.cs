/*
 * Averages bucket-sensor angle readings taken while the machine stands still, and turns the
 * average into two bucket offsets. The constructor puts the serial port supervisor into
 * calibration for a bucket sensor mounted directly on the bucket. AddControlsAndCreateObjects then
 * draws the waiting screen and subscribes to NewSensorData. Each sensor event adds one reading and
 * redraws a progress bar until the sample count is passed; the average then fills
 * fBucketOffsetDrainPlowBottom and fBucketOffsetToBucketTip, and the OK button appears. OK saves
 * the values either into the new-bucket wizard store or straight to the bucket settings, and both
 * exit paths end in DisposeAndClose, which detaches the sensor handler.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ClassDefinitions;
using ImportLocalisationFromXMLForm;
using ClassDefinitions.SerializableClasses;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Calibration;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
#endregion

namespace ZalriVia.MainMenu.Digging
{
    partial class CalibrateBucketDoserWithAntennaOnRoofForm : ZalriViaForm
    {
        /// <summary>
        /// Back button; leaving through it writes no calibration value.
        /// </summary>
        PictureBoxButton MainMenuButton;
        /// <summary>
        /// Stays hidden until the last reading has been averaged, so OK always saves computed
        /// offsets rather than the zero defaults of the fields.
        /// </summary>
        PictureBoxButton OKButton;

        /// <summary>
        /// Records which screen opened this calibration; GoToRightWindow switches on it to decide
        /// where to return.
        /// </summary>
        NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;

        /// <summary>
        /// Subtracted from the averaged sensor angle to give the tip offset, and handed on to
        /// LengthBoomBladeSideDoserWithRoof in the new-bucket flow.
        /// </summary>
        float angleOnGround;

        /// <summary>
        /// Sampling ends on the first event where calibrationCounter is greater than this value.
        /// The counter rises only on the events before that, so with 70 the average covers 72
        /// readings. The value is also the divisor of the progress bar width.
        /// </summary>
        int iSampleLimit = 70;
        /// <summary>
        /// Holds every reading received while startCollecting is true, including the one on the
        /// finishing event.
        /// </summary>
        private List<float> angleValuesList = new List<float>();

        /// <summary>
        /// Set false for the length of one progress redraw and back to true afterwards; while it is
        /// false an event still stores and counts its reading but draws nothing.
        /// </summary>
        bool finishedDrawing = true;
        /// <summary>
        /// Turned off once the average is taken, after which sensor events are ignored until the
        /// handler is removed.
        /// </summary>
        bool startCollecting = true;

        /// <summary>
        /// Counts the events that took the progress branch; the finishing event does not increment
        /// it.
        /// </summary>
        int calibrationCounter = 0;

        /// <summary>
        /// Bucket being calibrated; its BucketName keys the saved offsets, and in the new-bucket
        /// flow it also receives the tip offset.
        /// </summary>
        NewBucketWizard_TemporaryStore newBucket;
        /// <summary>
        /// Chooses whether OK writes into newBucket and continues the wizard, or saves directly and
        /// returns.
        /// </summary>
        bool fromNewBucket;

        /// <summary>
        /// Average angle minus angleOnGround, in the same units as the sensor reading.
        /// </summary>
        float fBucketOffsetToBucketTip;
        /// <summary>
        /// Raw average angle, written for the bucket on OK in both branches.
        /// </summary>
        float fBucketOffsetDrainPlowBottom;

        #region Constructor 1 - InitialiseComponent, MainMenuFormFormReference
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
            this.Name = "CalibrateBucketDoserWithAntennaOnRoofForm";
            this.Text = "CalibrateBucketDoserWithAntennaOnRoofForm";

            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Stores the bucket context, starts calibration mode and builds the form; mainMenuForm
        /// must be set before AddControlsAndCreateObjects, which uses it for every drawing and
        /// event call.
        /// </summary>
        internal CalibrateBucketDoserWithAntennaOnRoofForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float angleOnGround, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
        {            
            this.fromNewBucket = fromNewBucket;
            this.newBucket = newBucket;

            this.angleOnGround = angleOnGround;

            //Create own reference to mainMenu variable
            mainMenuForm = mainMenuFormIncoming;
            // Only GoToRightWindow stops this mode again; the new-bucket branch of OK closes the
            // form without calling it.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket);

            InitializeComponent();
            this.windowComeFrom = windowComeFrom;

            AddControlsAndCreateObjects();
        }
        #endregion Constructor 1 - InitialiseComponent, MainMenuFormFormReference

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Draws the waiting screen, creates both buttons and hides OK. The sensor handler is
        /// attached last, so no reading can arrive before OKButton exists for the finishing event
        /// to show.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);

            ButtonSettings();

            OKButton.Visible = false;

                //Start collection and reading data
               mainMenuForm.serialPortSupervisor.NewSensorData += new Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// Runs for each NewSensorData event and reads BucketAngle_UpdatedFromGetBucketAngle from
        /// the supervisor, not from the event arguments. For example, readings averaging 0.50 with
        /// angleOnGround 0.20 give a drain-plow offset of 0.50 and a tip offset of 0.30.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
                // Checked after the reading is added, so the finishing event also counts toward
                // the average.
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;
                    // Collection has been completed

                    float[] arrValues = angleValuesList.ToArray();
                    float fCalibrationAngle = UsefulMathMethods.GetAverage(arrValues);
                    fBucketOffsetDrainPlowBottom = fCalibrationAngle;
                    fBucketOffsetToBucketTip = fCalibrationAngle - angleOnGround;

                    // Redrawing the background wipes the progress bar and value frame before the
                    // success text goes on.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);
                    
                    // Refresh puts what was drawn on Graphics_ZalriViaForm onto the screen.
                    PictureBox_ZalriViaForm.Refresh();

                    OKButton.Visible = true;
                }
                else
                {
                    calibrationCounter++;
                    
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                    
                        //Draw progress bar
                        Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));

                        // Fill width grows with calibrationCounter over iSampleLimit; counter 35
                        // of 70 gives Math.Round(500 * 35 / 70.0) = 250 units before screen
                        // scaling. Dividing in double keeps small counts from truncating to zero.
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite),
                        SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((500 * calibrationCounter) / (double)iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                        //Draw calibration values
                        Rectangle detailsFramePlacementRectangle = new Rectangle(Width - SizeAndLocationClass.AdjustToScreenSize(200, false), Height - SizeAndLocationClass.AdjustToScreenSize(50, false), SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));
                        // Frame sits in the bottom-right corner, 200 by 50 scaled units, measured
                        // back from the form's Width and Height.
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, detailsFramePlacementRectangle, true);

                        // Starts at the first line of the frame and is passed by ref to the
                        // line-drawing method.
                        int lineCounter = 0;

                        // The live reading is shown in degrees at two decimals: 180/π × 0.5
                        // becomes 28.65.
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (180 / Math.PI * mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle).ToString("F2"),
                                                                                ref lineCounter, mainMenuForm, Graphics_ZalriViaForm, detailsFramePlacementRectangle);

                        PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                }
            }
        }

        private void ButtonSettings()
        {
            //MainMenuButton
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

            //OKButton
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// The drain-plow offset is written for the bucket in both branches. For a new bucket, the
        /// tip offset only goes into the wizard store and the next wizard form opens. Otherwise the
        /// tip offset and the calibrated flag are written at once, and control returns through
        /// GoToRightWindow.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.WriteBucketOffsetDrainPlowBottom(newBucket.BucketName, fBucketOffsetDrainPlowBottom);

            if (fromNewBucket)
            {
                newBucket.BucketCalibration_BucketAngle = fBucketOffsetToBucketTip;
                newBucket.BucketCalibration_Successful = true;

                Form lengthBoomBladeSideDoserWithRoofForm = new LengthBoomBladeSideDoserWithRoof(mainMenuForm, windowComeFrom, newBucket, fromNewBucket, angleOnGround);
                lengthBoomBladeSideDoserWithRoofForm.Visible = true;
                lengthBoomBladeSideDoserWithRoofForm.Activate();
                DisposeAndClose();       
            }
            else
            {
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(newBucket.BucketName, fBucketOffsetToBucketTip);
                mainMenuForm.ex.WriteBoolBucketCalibrated(newBucket.BucketName, true);
                GoToRightWindow();
            }
        }

        /// <summary>
        /// Leaves without writing any offset; GoToRightWindow stops calibration and opens the
        /// screen to return to.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }
        #endregion AddControlsAndCreateObjects

        #region GoToRightWindow
        /// <summary>
        /// Stops sensor calibration, opens the form that matches windowComeFrom and closes this
        /// one; a value matching no case opens nothing and only closes this form.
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
                        // The settings check runs at this moment, after any writes made by OK, and
                        // its result is handed to the warnings form.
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
                    Form enterSensorForm = new EnterSensorForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor);
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();
                    break;

                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                    // Reopens bucket entry for the current excavator and this bucket; the two
                    // zeros are passed as they stand.
                    Form enterBucketForm = new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, newBucket.BucketName, 0, 0);
                    enterBucketForm.Visible = true;
                    enterBucketForm.Activate();
                    break;
            }
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Detaching the sensor handler stops readings and drawing on a form being closed; removal
        /// with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            // The back button's handler is removed before disposal; the OK button is handed to
            // UseFulDisposeMethods instead.
            if (MainMenuButton != null)
            {
                MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Dispose();
            }

            UseFulDisposeMethods.Dispose(OKButton);

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose
    }
}
