/*
 * Calibrates a bucket angle sensor by averaging its readings while the bucket stands still, then
 * derives two offsets from that average. The constructor starts sensor calibration on the serial
 * port supervisor, and AddControlsAndCreateObjects subscribes to its NewSensorData event. Because
 * startCollecting begins true, every event from then on adds one angle sample and advances a
 * progress bar until the limit is passed. Only then is OK shown, which saves the offsets into the
 * new-bucket wizard store or straight to the settings and moves on. Each exit path stops
 * calibration and goes through DisposeAndClose, which unsubscribes from the supervisor before
 * closing.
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
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
    public class CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm : ZalriViaForm
    {

        #region fields
        /// <summary>
        /// angleOnGround is later subtracted from the measured average to give the tip offset.
        /// fromNewBucket decides whether OK keeps that offset in newBucket or writes it to the
        /// settings. Calibration is started before the form is built, but samples are only handled
        /// once AddControlsAndCreateObjects has subscribed.
        /// </summary>
        public CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float angleOnGround, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
        {
            this.fromNewBucket = fromNewBucket;
            this.newBucket = newBucket;
            this.angleOnGround = angleOnGround;
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
        }

        

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);
            ButtonSettings();
            // OK stays hidden until the averaging finishes, so the offsets, which are 0 until
            // then, cannot be saved early.
            OKButton.Visible = false;
            // Subscribing last means the first sample can only arrive after the buttons and
            // background exist.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// Runs once per NewSensorData event, and each call adds one angle sample. The counter
        /// starts at 0 and only rises in the else branch, so the check first passes on the 72nd
        /// call (counter 71 &gt; limit 70), averaging 72 samples. After that startCollecting stays
        /// false and later events do nothing.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;
                    // The mean becomes the drain plow bottom offset; subtracting angleOnGround
                    // gives the tip offset, e.g. average 0.30 and angleOnGround 0.10 give 0.20.
                    float angleAvarage = MathLibrary.GetAverage(angleValuesList.ToArray());
                    fBucketOffsetDrainPlowBottom = angleAvarage;
                    fBucketOffsetToBucketTip = angleAvarage - angleOnGround;
                    // Redrawing the background clears the progress bar before the success text
                    // appears and OK is revealed.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);
                    PictureBox_ZalriViaForm.Refresh();
                    OKButton.Visible = true;
                }
                else
                {
                    calibrationCounter++;
                    // Skips the redraw while an earlier one has not finished; the sample is still
                    // counted.
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        // The bar spans 500 by 100 base units at (30,170), scaled by
                        // AdjustToScreenSize. Its fill width is 500 * counter / limit, rounded, so
                        // counter 35 of 70 fills 250.
                        Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round(500.0 * calibrationCounter / iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));
                        // The info frame is 200 by 50 scaled units, anchored to the form's bottom
                        // right corner.
                        int iFrameX = this.Width - SizeAndLocationClass.AdjustToScreenSize(200);
                        int iFrameY = this.Height - SizeAndLocationClass.AdjustToScreenSize(50);
                        int iFrameWidth = SizeAndLocationClass.AdjustToScreenSize(200);
                        int iFrameHeigth = SizeAndLocationClass.AdjustToScreenSize(50);
                        Rectangle frame = new Rectangle(iFrameX, iFrameY, iFrameWidth, iFrameHeigth);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, frame, true);
                        int infoRow = 0;
                        // The live angle is multiplied by 180/π, so the sensor value is in radians
                        // and is shown in degrees: 0.5 appears as 28.65.
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (180.0 / Math.PI * mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle).ToString("F2"), ref infoRow, mainMenuForm, Graphics_ZalriViaForm, frame);
                        PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                }
            }
        }

        #endregion fields

        #region properties
        PictureBoxButton MainMenuButton;
        PictureBoxButton OKButton;
        NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        /// <summary>
        /// Samples counted so far; compared with iSampleLimit and used for the progress bar width.
        /// </summary>
        int calibrationCounter = 0;
        /// <summary>
        /// Collection ends on the event after the counter passes this value.
        /// </summary>
        int iSampleLimit = 70;
        List<float> angleValuesList = new List<float>();
        bool finishedDrawing = true;
        /// <summary>
        /// Starts true, so samples are gathered from the first event; it is set false once, when
        /// the average is computed.
        /// </summary>
        bool startCollecting = true;
        /// <summary>
        /// Must be in the same units as the sensor angle, since it is subtracted from the average.
        /// </summary>
        float angleOnGround;
        NewBucketWizard_TemporaryStore newBucket;
        bool fromNewBucket;
        /// <summary>
        /// Both results stay 0 until collection ends.
        /// </summary>
        float fBucketOffsetToBucketTip;
        float fBucketOffsetDrainPlowBottom;

        #endregion properties

        #region components

        private System.ComponentModel.IContainer components;
        #endregion components

        #region methods

        #region mainmethods
        void ButtonSettings()
        {
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Always writes the drain plow bottom offset under newBucket.BucketName first, so
        /// newBucket must not be null here. With fromNewBucket, the tip offset is kept only in the
        /// wizard store and the summary opens. Otherwise it is written to the settings and
        /// GoToRightWindow returns to the origin.
        /// </summary>
        void OKButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.WriteBucketOffsetDrainPlowBottom(newBucket.BucketName, fBucketOffsetDrainPlowBottom);
            if (fromNewBucket)
            {
                newBucket.BucketCalibration_BucketAngle = fBucketOffsetToBucketTip;
                newBucket.BucketCalibration_Successful = true;
                // Calibration is stopped here because this path closes the form directly instead
                // of through GoToRightWindow.
                mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                switch (windowComeFrom)
                {
                    case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                        Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary frm1 = new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucket, 0);
                        frm1.Visible = true;
                        frm1.Activate();
                        break;

                    // Other origins use the overload that takes the bucket first and an empty
                    // string. Both open the summary at its first row.
                    default:
                        Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary frm2 = new NewBucketWizard_Summary(newBucket, string.Empty, 0, mainMenuForm);
                        frm2.Visible = true;
                        frm2.Activate();
                        break;
                }
                DisposeAndClose();
            }
            else
            {
                // GoToRightWindow stops calibration and closes this form itself.
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(newBucket.BucketName, fBucketOffsetToBucketTip);                
                GoToRightWindow();

            }
        }

        /// <summary>
        /// Back leaves without writing any offset.
        /// </summary>
        void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        /// <summary>
        /// Stops calibration, opens the window matching windowComeFrom and closes this form. An
        /// origin not listed here opens no window, but the form still closes.
        /// </summary>
        void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (windowComeFrom)
            {
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    // All four digging-warning origins land here. The settings check is run anew
                    // so the warnings match the current state, and any exception while showing the
                    // form is swallowed.
                    DiggingWarningsForm frmt = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                    try
                    {
                        frmt.Visible = true;
                        frmt.Activate();
                    }
                    catch
                    { }
                    break;
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    EnterSensorForm frm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BucketSensor);
                    frm.Visible = true;
                    frm.Activate();
                    break;
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                    // Reopens bucket entry for the bucket just calibrated, under the current
                    // excavator name.
                    EnterBucketForm frmeb = new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, newBucket.BucketName, 0, 0);
                    frmeb.Visible = true;
                    frmeb.Activate();
                    break;

            }
            DisposeAndClose();
        }

        /// <summary>
        /// Removes the NewSensorData handler so the supervisor stops calling into this form after
        /// it closes. Removing with a new delegate works because delegates with the same target and
        /// method compare equal. Then it releases both buttons and closes the form.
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
            UseFulDisposeMethods.Dispose(this.OKButton);
            UseFulDisposeMethods.CloseAndDispose(this);           
        }
        #endregion mainmethods

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm";
            this.Text = "CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases designer components when called with disposing true, then lets the base class
        /// clean up.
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
