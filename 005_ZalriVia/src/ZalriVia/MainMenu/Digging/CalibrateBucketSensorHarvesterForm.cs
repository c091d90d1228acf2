/*
 * Runs a two-stage calibration of the bucket's built-in angle sensor and saves the resulting pitch
 * and roll offsets for the current machine. The constructor tells the serial port supervisor to
 * start calibration, and setup then subscribes to its NewSensorData event. Each event turns the X
 * and Y acceleration into pitch and roll; while collecting, it stores them and advances a progress
 * bar. The OK button drives the WhereInSequence state: the first press starts stage one, the press
 * after stage one starts stage two, and any other press leaves. When stage two ends, the averaged
 * medians and calibrated flags are written; leaving stops calibration and opens the window named
 * by WindowComeFrom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ZalriVia.GraphicClasses;
using ZalriVia.ReadWriteClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;




namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Window that collects two batches of sensor samples and turns them into stored bucket pitch
    /// and roll values; its progress lives in the fields below and is changed by the sensor handler
    /// and the OK button.
    /// </summary>
    class CalibrateBucketSensorHarvesterForm : ZalriViaForm
    {


        #region Fields

        /// <summary>
        /// Chooses which window GoToRightWindow opens when this one closes: the digging warnings
        /// window or the sensor entry window for the bucket sensor.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WindowComeFrom
        {
            DiggingWarningsForm,
            EnterSensorForm
        }

        /// <summary>
        /// Calibration steps: OKButton_Pressed moves NotStarted and WaitingForOKAfterFirstPart into
        /// a calibrating state, and the sensor handler moves each calibrating state to its waiting
        /// state when the batch is full.
        /// </summary>
        private enum WhereInSequence
        {
            NotStarted,
            CalibratingFirstPart,
            WaitingForOKAfterFirstPart,
            CalibratingSecondPart,
            WaitingForOKAfterSecondPart
        }

        private ZalriVia.GraphicClasses.PictureBoxButton MainMenuButton;
        private ZalriVia.GraphicClasses.PictureBoxButton OKButton;
        private WindowComeFrom windowComeFrom;
        /// <summary>
        /// Sample buffers for the current stage; they are cleared when each stage starts, so each
        /// stage's median uses only its own samples.
        /// </summary>
        private List<float> rollValuesList;
        private List<float> pitchValuesList;
        /// <summary>
        /// Gate for the sensor handler: set by the OK button after the buffers are reset, and
        /// cleared by the handler as soon as a batch is full.
        /// </summary>
        private bool startCollecting = false;
        private WhereInSequence whereInSequence = WhereInSequence.NotStarted;
        /// <summary>
        /// Stage-one medians, kept until stage two finishes and they are averaged with its medians.
        /// </summary>
        private float fRollAtZeroDeg;
        private float fPitchAtZeroDeg;
        /// <summary>
        /// A stage ends when calibrationCounter exceeds this value, so with 70 a stage gathers 72
        /// samples: after 71 events the counter is 71, and the 72nd event, already added to the
        /// lists, ends the stage.
        /// </summary>
        private int iSampleLimit = 70;
        private int calibrationCounter = 0;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set false while the progress bar and raw readings are drawn; an event arriving meanwhile
        /// still adds and counts its sample but skips the drawing.
        /// </summary>
        private bool finishedDrawing = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts bucket-sensor calibration on the supervisor before the window is built; the
        /// matching StopSensorCalibration call is in GoToRightWindow.
        /// </summary>
        internal CalibrateBucketSensorHarvesterForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFrom)
        {
            mainMenuForm = mainMenuFormIncoming;

            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor);

            InitializeComponent();

            this.windowComeFrom = windowComeFrom;

            // windowComeFrom is stored before this call; it is read only later, in
            // GoToRightWindow.
            AddControlsAndCreateObjects();
         }

        #endregion

      
        /// <summary>
        /// Creates the sample lists, draws the step-one picture and text, and adds the buttons
        /// before subscribing to NewSensorData, so the handler can never run before rollValuesList
        /// and pitchValuesList exist.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            this.rollValuesList = new List<float>();
            this.pitchValuesList = new List<float>();

           
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(
                UsefulBitmapMethods.GetPitchRollCallStep1(this.mainMenuForm),
                Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1, Graphics_ZalriViaForm);
    

            ButtonSettings();

            // Subscribing comes last because the handler reads the lists set up above;
            // DisposeAndClose removes this subscription.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); 
             
        }


        /// <summary>
        /// Handles every sensor update. It always computes the angles, but only while
        /// startCollecting is true does it store them and then either draw progress or, once the
        /// batch is full, finish the current stage.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Y = (-1)*sin(rotX)
            float rollDeg = (float)Math.Asin(-(this.mainMenuForm.serialPortSupervisor.GetAccY(5)) / SerialPortSupervisor.fSensorSensitivity);
            //X = (-1)*sin(rotY)
            float pitchDeg = (float)Math.Asin(-(this.mainMenuForm.serialPortSupervisor.GetAccX(5)) / SerialPortSupervisor.fSensorSensitivity);

            
           // Math.Asin returns radians, and gives NaN if the acceleration divided by
           // fSensorSensitivity falls outside -1 to 1.
           if (startCollecting) { 

                // The sample is added before the limit test, so the event that ends a stage is
                // included in that stage's median.
                pitchValuesList.Add(pitchDeg);
                rollValuesList.Add(rollDeg);

                    // Collecting stops at once, so later events only compute angles until the next
                    // OK press.
                    if (iSampleLimit < calibrationCounter) {
                        startCollecting = false;
                        switch (whereInSequence)
                        {
                            case WhereInSequence.CalibratingFirstPart:

                                // The medians of the stage-one samples become the reference; the
                                // window then shows the step-three picture and text and waits for
                                // OK.
                                this.fPitchAtZeroDeg = UsefulMathMethods.GetMedian(pitchValuesList.ToArray());
                                this.fRollAtZeroDeg = UsefulMathMethods.GetMedian(rollValuesList.ToArray());
                                whereInSequence = WhereInSequence.WaitingForOKAfterFirstPart;
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                                mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(
                                   UsefulBitmapMethods.GetPitchRollCallStep3(this.mainMenuForm),
                                   Graphics_ZalriViaForm);
                                mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3, Graphics_ZalriViaForm);
                                PictureBox_ZalriViaForm.Refresh();
                                break;
                            case WhereInSequence.CalibratingSecondPart:

                                float fRollAtZeroDegSecondPart = UsefulMathMethods.GetMedian(rollValuesList.ToArray());
                                float fPitchAtZeroDegSecondPart = UsefulMathMethods.GetMedian(pitchValuesList.ToArray());
                                // The final offsets are the mean of the two stage medians; for
                                // example, roll medians of 0.04 and -0.02 give 0.01.
                                float fRoll =  (this.fRollAtZeroDeg + fRollAtZeroDegSecondPart) / 2.0f;
                                float fPitch =  (this.fPitchAtZeroDeg + fPitchAtZeroDegSecondPart) / 2.0f;


                                // Saves pitch and roll under the current machine name, then marks
                                // the current bucket and the bucket angle sensor as calibrated.
                                mainMenuForm.ex.WriteHarvesterBucketSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName, fPitch);
                                mainMenuForm.ex.WriteHarvesterBucketSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName, fRoll);
                                mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                                mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true);
                                // Nothing is redrawn here; the next OK press falls to the default
                                // case and leaves the window.
                                whereInSequence = WhereInSequence.WaitingForOKAfterSecondPart;
                                break;

                }
                    } else {
                        // The counter counts this stage's events and also sets the filled width of
                        // the progress bar.
                        calibrationCounter++;

                        if (finishedDrawing) {
                            finishedDrawing = false;
                            
                            Graphics_ZalriViaForm.DrawRectangle(new Pen(
                                ColorDP.ZalriViaWhite),
                              SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170,500,100), SizeAndLocationClass.AdjustMentType.Width));

                            // Before screen scaling, the filled width is 500 * calibrationCounter
                            // / iSampleLimit; for example, counter 35 with limit 70 fills 250 of
                            // the 500-unit outline drawn just above.
                            Graphics_ZalriViaForm.FillRectangle(new SolidBrush(
                                ColorDP.ZalriViaWhite),
                              SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170,(int)Math.Round(500.0*calibrationCounter/(iSampleLimit)),100), SizeAndLocationClass.AdjustMentType.Width));
                            // A 200 by 50 (scaled) box in the bottom-right corner gets a green
                            // frame and the raw X and Y acceleration readings; iCounter starts at
                            // 0 and is passed by ref to both line-drawing calls.
                            Rectangle areaOfRefresh = new Rectangle(Width - SizeAndLocationClass.AdjustToScreenSize(200, false), Height - SizeAndLocationClass.AdjustToScreenSize(50, false), SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));
                            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, areaOfRefresh, true);
                            int iCounter = 0;
                            mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(5).ToString(), ref iCounter, mainMenuForm, Graphics_ZalriViaForm, areaOfRefresh);
                            mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(5).ToString(), ref iCounter, mainMenuForm, Graphics_ZalriViaForm, areaOfRefresh);

                            // Refresh pushes the new drawing to the screen before finishedDrawing
                            // is set back to true.
                            PictureBox_ZalriViaForm.Refresh();
                            finishedDrawing = true;
                        }
                        
                    
                    } 
           }
             
        }


        /// <summary>
        /// Creates the back and OK buttons through the shared button helpers and hooks their
        /// Pressed events.
        /// </summary>
        private void ButtonSettings()
        {
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
      
        }

        /// <summary>
        /// Both start cases clear the buffers, zero the counter and redraw the background before
        /// setting startCollecting, so no stale sample is counted toward the new stage.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e) {
            switch (whereInSequence)
            {
                case WhereInSequence.NotStarted:
                    whereInSequence = WhereInSequence.CalibratingFirstPart;
                    rollValuesList.Clear();
                    pitchValuesList.Clear();
                    calibrationCounter = 0;
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    startCollecting = true;
                    break;

                case WhereInSequence.WaitingForOKAfterFirstPart:
                    whereInSequence = WhereInSequence.CalibratingSecondPart;
                    rollValuesList.Clear();
                    pitchValuesList.Clear();
                    calibrationCounter = 0;
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    startCollecting = true;
                    break;

                // Any other state, including the one reached after stage two has been saved,
                // leaves through GoToRightWindow.
                case WhereInSequence.CalibratingFirstPart:
                default:
                    GoToRightWindow();
                    break;
            }
        }


        /// <summary>
        /// Leaves without writing anything; values are stored only when stage two completes.
        /// </summary>
        private void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            
            GoToRightWindow();
            DisposeAndClose();
        }

        /// <summary>
        /// Stops sensor calibration, opens the window given by windowComeFrom, then closes this
        /// one.
        /// </summary>
        private void GoToRightWindow()
        {
            this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            switch (windowComeFrom)
            {
                case WindowComeFrom.DiggingWarningsForm:
                    // The warnings window receives the result of
                    // CheckExcavatorSettingsOKBeforeDigging evaluated now, after anything stage
                    // two wrote; exceptions while showing it are ignored, so this form still
                    // closes.
                    DiggingWarningsForm d = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                  
                    try {
                        d.Visible = true;
                        d.Activate();
                    } catch { }
                    break;
                case WindowComeFrom.EnterSensorForm:
                    new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BucketSensor) { Visible = true }.Activate();
                    break;
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// Removes the NewSensorData subscription so the supervisor stops calling into this form,
        /// releases the back button, then closes and disposes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.mainMenuForm != null) { this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }

            if (this.mainMenuForm != null) { this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (MainMenuButton != null) { MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed); }
        
            if (MainMenuButton != null) { MainMenuButton.Dispose();  }


            UseFulDisposeMethods.CloseAndDispose(this);
        }







        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalibrateBucketSensorHarvesterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "CalibrateBucketSensorHarvesterForm";
            this.Text = "CalibrateBucketSensorHarvesterForm";
            this.ResumeLayout(false);
        }


        #endregion
        
    




    }

}
