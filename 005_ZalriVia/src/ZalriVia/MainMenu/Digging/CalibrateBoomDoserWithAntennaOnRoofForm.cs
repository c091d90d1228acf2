/*
 * Runs a boom sensor calibration while the antenna sits on the roof. The constructor starts boom
 * calibration on the serial port supervisor and subscribes to its NewSensorData event. Each event
 * adds the current boom angle to a list and advances a progress bar. After the sample limit is
 * passed, the average angle plus the arcsine of the given height difference over the boom length
 * is written as the current excavator's boom sensor offset, and the OK button appears. Either
 * button stops calibration, opens the window chosen by the form the user came from, and closes
 * this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Form where antenna has to be placed
    /// on roof r before the want the height difference
    /// they added between the antenna and greasenipple.
    /// </summary>
    class CalibrateBoomDoserWithAntennaOnRoofForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Number of progress steps before the average is taken; it is also the divisor for the
        /// progress bar width.
        /// </summary>
        int iSampleLimit = 70;
        ZalriVia.GraphicClasses.PictureBoxButton MainMenuButton;
        ZalriVia.GraphicClasses.PictureBoxButton OKButton;
        /// <summary>
        /// Boom angles read from the supervisor, one for each NewSensorData event while collecting;
        /// they are averaged once at the end.
        /// </summary>
        System.Collections.Generic.List<float> angleValuesList = new System.Collections.Generic.List<float>();
        /// <summary>
        /// Cleared while the progress drawing runs, so a call that arrives during drawing skips the
        /// drawing but still counts its sample.
        /// </summary>
        bool finishedDrawing = true;
        /// <summary>
        /// GoToRightWindow uses this to decide which form is opened when this one closes.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        /// <summary>
        /// This variable should indicate when to stop and start
        /// </summary>
        bool startCollecting = true;
        /// <summary>
        /// Divided by the boom length to get the extra angle that is added to the averaged reading.
        /// </summary>
        float heightDifference;
        /// <summary>
        /// Starts at 0 and is only incremented in the drawing branch of the event handler.
        /// </summary>
        private int calibrationCounter;

        internal CalibrateBoomDoserWithAntennaOnRoofForm(MainMenuForm mainMenuFormIncoming,
            NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, 
            float heightDifference)
        {
            this.heightDifference = heightDifference;
            // Must be set before AddControlsAndCreateObjects, which draws through it and
            // subscribes to its supervisor.
            mainMenuForm = mainMenuFormIncoming;
            // Calibration starts before any control exists and is stopped again only in
            // GoToRightWindow.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor);
            InitializeComponent();
            this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Method for creating all controls  and objects (and textsettings).
        /// An example is buttons.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(
                    mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill,
                    this.Graphics_ZalriViaForm);
            ButtonSettings();

            // Hidden until an offset has been written, so while sampling runs the user can only go
            // back.
            OKButton.Visible = false;
            // From here on, every sensor update calls the handler until DisposeAndClose removes
            // it.
            mainMenuForm.serialPortSupervisor.NewSensorData +=
                new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                // A sample is added on every event, including the one that ends collection. With
                // the limit of 70, the counter reaches 71 after 71 events, and the 72nd event adds
                // the last sample and averages all 72.
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle);
                if (iSampleLimit < calibrationCounter)
                {
                    // Cleared first so that later events are ignored, even if the steps below
                    // return early.
                    startCollecting = false;
                    float[] VALUES = angleValuesList.ToArray();
                    float calibrationOffset = UsefulMathMethods.GetAverage(VALUES);
                    // Math.Asin gives an angle in radians: a height difference of 0.5 on a boom
                    // length of 5 gives Asin(0.1), about 0.1002. A ratio outside -1 to 1, or a
                    // zero length with a zero difference, gives NaN.
                    float measuredHeight = (float)Math.Asin(heightDifference / 
                        mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm));

                    // With an average of 0.3 and the 0.1002 above, the stored offset is about
                    // 0.4002.
                    float currentOffsetFromHeightDiff = calibrationOffset + measuredHeight;
                    // An offset that is not a number is neither saved nor shown as successful.
                    if (float.IsNaN(currentOffsetFromHeightDiff)) { return; }

                    // Saved under the current excavator name and the boom sensor key.
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                        mainMenuForm.ex.BoomSensorString, currentOffsetFromHeightDiff);

                    // The background is redrawn first, so the success text replaces the progress
                    // bar and the angle box.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(
                            mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,
                            this.Graphics_ZalriViaForm);
                    // Repaints the picture box so that the new drawing is shown.
                    PictureBox_ZalriViaForm.Refresh();


                    OKButton.Visible = true; 

                }
                else
                {
                    calibrationCounter++;
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        // Outline of the progress bar: 500 by 100 at (30, 170) before width
                        // scaling.
                        this.Graphics_ZalriViaForm.DrawRectangle(
                            new Pen(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite),
                            SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100),
                            SizeAndLocationClass.AdjustMentType.Width));//framen

                        // The filled part grows with the counter. After 35 counted events it is 35
                        // / 70 * 500 = 250 wide, and at 70 it fills the frame.
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite),
                            SizeAndLocationClass.AdjustToScreenSize(
                            new Rectangle(30, 170, (int)Math.Round((float)calibrationCounter / iSampleLimit * 500),
                            100), SizeAndLocationClass.AdjustMentType.Width));

                        // A box of 200 by 50 after scaling, in the bottom right corner of the
                        // form, where the live angle is shown.
                        Rectangle doneFrameWindows = new Rectangle( this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false),
                            this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                            SizeAndLocationClass.AdjustToScreenSize(200, false),
                            SizeAndLocationClass.AdjustToScreenSize(50, false));


                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(
                            this.Graphics_ZalriViaForm, doneFrameWindows, true);

                        // Passed by ref to the line drawer and kept local, so each redraw writes
                        // from the first line of the box.
                        int lineNr = 0;
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(
                             mainMenuForm.allTextStrings.Sensor_Angle + ": " +
                            (mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle *
                            UsefulMathMethods.OneRadian).ToString("F2"),
                            ref lineNr, 
                            this.mainMenuForm,
                            this.Graphics_ZalriViaForm,
                            doneFrameWindows);
                        PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the back and OK buttons through the shared button factory and hooks their
        /// Pressed events.
        /// </summary>
        private void ButtonSettings()
        {
            this.MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(
                mainMenuForm,
                this);
            MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

            this.OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(
                mainMenuForm,
                this,
                mainMenuForm.allTextStrings.Navigation_OK);
            this.OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            // OK only shows after an offset was saved, so this path leaves after a successful
            // calibration.
            GoToRightWindow();
            
        }

        void MainMenuButton_Pressed(object sender, EventArgs e)
        {
            // Back can be pressed at any time, including while sampling runs; in that case no
            // offset is written.
            GoToRightWindow();
            DisposeAndClose();
        }

        /// <summary>
        /// Stops sensor calibration, opens the form that matches windowComeFrom, then closes this
        /// form.
        /// </summary>
        private void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (windowComeFrom)
            {
                // Returns to the sensor entry screen for the boom sensor.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    new EnterSensorForm(
                        this.mainMenuForm,
                        ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor)
                    { Visible = true }.Activate();
                    break;
                // Every origin reached through the digging warnings leads back to that form, built
                // with a fresh check of the excavator settings.
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    DiggingWarningsForm diggingForm;
                    diggingForm = new DiggingWarningsForm(this.mainMenuForm,
                                                          mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    // Any exception while showing the form is swallowed, so this form still
                    // closes.
                    try
                    {
                        diggingForm.Visible = true;
                        diggingForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
                // Other origins open no window; this form just closes.
                default:
                    break;
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the sensor event so the supervisor, which stays with mainMenuForm, stops calling
        /// into this form, then disposes the buttons and the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -=
                new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (this.mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -=
                    new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
            }
            if (MainMenuButton != null)
            {
                MainMenuButton.Dispose();
            }
            UseFulDisposeMethods.Dispose(this.OKButton);
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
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
            // CalibrateBoomDoserWithAntennaOnRoofForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "CalibrateBoomDoserWithAntennaOnRoofForm";
            this.Text = "CalibrateBoomDoserWithAntennaOnRoofForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
