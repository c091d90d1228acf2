/*
 * Calibrates a harvester bucket sensor in two stages, each taking the median of tilt angles
 * computed from the accelerometer while the machine stands still. Nothing is collected until OK is
 * pressed. OKButton_Pressed moves whereInSequence forward, clears the sample lists and sets
 * startCollecting, and serialPortSupervisor_NewSensorData then fills the lists on every event
 * until the sample limit is passed. The first stage keeps its medians and waits for OK; the second
 * averages its medians with the first and writes pitch, roll and the calibrated flags to the
 * excavator settings. A further OK, or Back, stops calibration and returns to the originating
 * window through GoToRightWindow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{


    public class CalibrateBucketSensorHarvesterForm : ZalriViaForm
    {

        #region fields
        /// <summary>
        /// Selects which window GoToRightWindow opens when this form is left.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFrom
        {
            DiggingWarningsForm, EnterSensorForm
        }

        /// <summary>
        /// Calibration is started on the supervisor before the form is built, but samples are
        /// ignored until the first OK sets startCollecting.
        /// </summary>
        public CalibrateBucketSensorHarvesterForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFrom)
        {
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
        }


        #endregion fields

        #region properties
        PictureBoxButton MainMenuButton;
        PictureBoxButton OKButton;
        WindowComeFrom windowComeFrom;
        /// <summary>
        /// Hold only the current stage's samples; both are cleared whenever a stage starts.
        /// </summary>
        List<float> rollValuesList;
        List<float> pitchValuesList;
        int calibrationCounter = 0;
        /// <summary>
        /// A stage ends on the event after the counter passes this value, which is after 72
        /// samples.
        /// </summary>
        int iSampleLimit = 70;
        /// <summary>
        /// Order: NotStarted, first collection, wait for OK, second collection, wait for OK.
        /// OKButton_Pressed moves into the collecting states and the sample handler moves into the
        /// waiting states.
        /// </summary>
        enum WhereInSequence
        {
            NotStarted = 0, CalibratingFirstPart = 1, WaitingForOKAfterFirstPart = 2, CalibratingSecondPart = 3, WaitingForOKAfterSecondPart = 4
        }
        bool finishedDrawing = true;

        /// <summary>
        /// Medians from the first stage, kept until they are averaged with the second stage's
        /// medians.
        /// </summary>
        float fRollAtZeroDeg;
        float fPitchAtZeroDeg;
        /// <summary>
        /// Default to NotStarted, and startCollecting to false, so the form shows step 1 and waits
        /// for OK.
        /// </summary>
        WhereInSequence whereInSequence;
        bool startCollecting;
        #endregion properties

        #region components

        private System.ComponentModel.IContainer components;
        #endregion components

        #region methods

        #region mainmethods
        public override void AddControlsAndCreateObjects()
        {
            // The lists are created here, and they must exist before OK starts a stage.
            rollValuesList = new List<float>();
            pitchValuesList = new List<float>();
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm), Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep1, Graphics_ZalriViaForm);
            ButtonSettings();
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);   
        }

        /// <summary>
        /// Called for every NewSensorData event. Both angles are computed on every call, even while
        /// not collecting. Each is asin(-acceleration / fSensorSensitivity), which yields NaN when
        /// the ratio falls outside -1..1.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            float tempOut = (float)Math.Asin((double)(-mainMenuForm.serialPortSupervisor.GetAccY(5) / SerialPortSupervisor.fSensorSensitivity));
            float rollOut = (float)Math.Asin((double)(-mainMenuForm.serialPortSupervisor.GetAccX(5) / SerialPortSupervisor.fSensorSensitivity));
            if (startCollecting)
            {
                // The AccX-based angle goes into pitchValuesList and the AccY-based one into
                // rollValuesList.
                pitchValuesList.Add(rollOut);
                rollValuesList.Add(tempOut);
                // The counter restarts at 0 for each stage and only rises in the else branch, so
                // this passes on the stage's 72nd sample.
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;
                    switch (whereInSequence)
                    {
                        case WhereInSequence.CalibratingFirstPart:
                            // A median is unaffected by a few outlying samples. The screen then
                            // switches to step 3 and waits for the next OK.
                            fPitchAtZeroDeg = MathLibrary.GetMedian(pitchValuesList.ToArray());
                            fRollAtZeroDeg = MathLibrary.GetMedian(rollValuesList.ToArray());
                            whereInSequence = WhereInSequence.WaitingForOKAfterFirstPart;
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm), Graphics_ZalriViaForm);
                            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_DredgerStep3, Graphics_ZalriViaForm);
                            PictureBox_ZalriViaForm.Refresh();
                            break;
                        case WhereInSequence.CalibratingSecondPart:
                            // Final values are the mean of the two stage medians, e.g. roll
                            // medians 0.04 and 0.02 give 0.03.
                            float fRollAtZeroDeg120Deg = ((fRollAtZeroDeg + MathLibrary.GetMedian(rollValuesList.ToArray())) / 2);
                            float fPitchAtZeroDeg120Deg = ((fPitchAtZeroDeg + MathLibrary.GetMedian(pitchValuesList.ToArray())) / 2);
                            // Pitch and roll are stored under the current excavator name, and the
                            // current bucket and bucket angle sensor are flagged calibrated.
                            // Nothing is written unless the second stage completes.
                            mainMenuForm.ex.WriteHarvesterBucketSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName, fPitchAtZeroDeg120Deg);
                            mainMenuForm.ex.WriteHarvesterBucketSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName, fRollAtZeroDeg120Deg);
                            mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString, true);
                            // No redraw happens here; the next OK reaches the default case and
                            // leaves.
                            whereInSequence = WhereInSequence.WaitingForOKAfterSecondPart;                                                        
                            break;

                    }
                }
                else
                {
                    calibrationCounter++;
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        // Same bar as the other stage: the fill width is 500 * counter / 70, so
                        // counter 14 fills 100 base units before scaling.
                        Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round(500.0 * calibrationCounter / iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                        int iFrameX = this.Width - SizeAndLocationClass.AdjustToScreenSize(200);
                        int iFrameY = this.Height - SizeAndLocationClass.AdjustToScreenSize(50);
                        int iFrameWidth = SizeAndLocationClass.AdjustToScreenSize(200);
                        int iFrameHeigth = SizeAndLocationClass.AdjustToScreenSize(50);
                        Rectangle frame = new Rectangle(iFrameX, iFrameY, iFrameWidth, iFrameHeigth);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, frame, true);
                        int infoRow = 0;

                        // Shows raw accelerometer readings, not the computed angles.
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(5).ToString(), ref infoRow, mainMenuForm, Graphics_ZalriViaForm, frame);
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(5).ToString(), ref infoRow, mainMenuForm, Graphics_ZalriViaForm, frame);
                        PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                }
            }

        }

        void ButtonSettings()
        {
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// From NotStarted or WaitingForOKAfterFirstPart, resets the lists and counter and starts
        /// the next stage. Any other state, including a stage still collecting, calls
        /// GoToRightWindow and leaves, so values from an unfinished stage are never written.
        /// </summary>
        void OKButton_Pressed(object sender, EventArgs e)
        {
            switch (whereInSequence)
            {
                case WhereInSequence.NotStarted:
                    whereInSequence = WhereInSequence.CalibratingFirstPart;
                    rollValuesList.Clear();
                    pitchValuesList.Clear();
                    calibrationCounter = 0;
                    // Redrawing the background clears the step picture and text before the
                    // progress bar appears.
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
                default:
                    GoToRightWindow();
                    break;

            }
        }

        /// <summary>
        /// Back leaves at any stage; only values written by a completed second stage remain.
        /// </summary>
        void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        /// <summary>
        /// Stops calibration, opens the origin window, then closes this form.
        /// </summary>
        void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (windowComeFrom)
            {
                case WindowComeFrom.DiggingWarningsForm:
                    // Settings are checked anew, and exceptions while showing the warnings form
                    // are swallowed.
                    DiggingWarningsForm frmt = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                    try
                    {
                        frmt.Visible = true;
                        frmt.Activate();
                    }
                    catch
                    { }
                    break;
                case WindowComeFrom.EnterSensorForm:
                    EnterSensorForm frm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BucketSensor);
                    frm.Visible = true;
                    frm.Activate();
                    break;

            }
            DisposeAndClose();
        }

        /// <summary>
        /// Unsubscribes the sample handler so no event reaches a closed form, releases the back
        /// button, then closes and disposes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (this.MainMenuButton != null)
            {
                this.MainMenuButton.Pressed -= new EventHandler(this.MainMenuButton_Pressed);
            }
            if (this.MainMenuButton != null)
            {
                this.MainMenuButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion mainmethods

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

        /// <summary>
        /// Releases designer components when disposing, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion methods
    }
}
