/*
 * Calibrates the boom angle sensor's offset while the machine stands still. Boom angles arrive
 * through the serial port supervisor's NewSensorData event and are collected. Their average is
 * combined with an angle derived from a known height difference and the stored boom length, and
 * the result is written as the boom sensor offset. The constructor starts calibration mode before
 * building the screen and subscribing the handler. Each event then either adds a sample and
 * redraws the progress display, or, once enough samples exist, saves the offset and reveals OK.
 * Leaving stops calibration mode, opens the window chosen by windowComeFrom, and unsubscribes
 * before closing.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using System.Drawing;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
    public class CalibrateBoomDoserWithAntennaOnRoofForm : ZalriViaForm
    {
        /// <summary>
        /// Records which window opened this form; GoToRightWindow switches on it to decide where to
        /// return.
        /// </summary>
        TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        //buttons
        private PictureBoxButton MainMenuButton; private PictureBoxButton OKButton; float heightDifference;
        /// <summary>
        /// calibrationCounter counts handled events and is compared with iSampleLimit, so with a
        /// limit of 70 the offset is computed on the 72nd event, from 72 samples in
        /// angleValuesList.
        /// </summary>
        private List<float> angleValuesList = new List<float>(); private int iSampleLimit = 70; private int calibrationCounter;
        /// <summary>
        /// startCollecting turns false once the offset is computed, so later events are ignored;
        /// finishedDrawing is cleared while the progress screen draws, so a redraw is skipped if
        /// one is still under way.
        /// </summary>
        private bool finishedDrawing = true; private bool startCollecting = true;

        public CalibrateBoomDoserWithAntennaOnRoofForm(
            TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
            TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightDifference)
        {
            this.heightDifference = heightDifference; mainMenuForm = mainMenuFormIncoming;
            // Calibration mode for the boom sensor starts before the form is built;
            // GoToRightWindow ends it on either way out.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BoomSensor);
            this.InitializeComponent(); this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);
            // OK stays hidden until an offset has been saved, so while samples are collected only
            // the back button leaves the form.
            ButtonSettings(); OKButton.Visible = false;
            // DisposeAndClose removes this handler again, so the supervisor stops calling into the
            // closed form.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
        }

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                // The sample is added before the limit check, so the event that triggers the
                // calculation also counts toward the average.
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle);
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;
                    // The offset is the average angle plus asin(heightDifference / boom length) in
                    // radians; for example 0.5 and 5 give asin(0.1) ≈ 0.1002 added to the average.
                    // A ratio beyond ±1 or a zero boom length yields NaN.
                    float fBoomOffset = Mathematics.MathLibrary.GetAverage(angleValuesList.ToArray()) + (float)Math.Asin((heightDifference / mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm)));
                    // An offset that is not a number is neither saved nor shown as successful.
                    if (float.IsNaN(fBoomOffset)) { return; }

                    // Reached only with a numeric offset; after a NaN result collecting has
                    // already stopped, so the form stays on the calibrating screen with OK hidden.
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, fBoomOffset);

                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);
                    PictureBox_ZalriViaForm.Refresh();
                    OKButton.Visible = true;
                }
                else
                {
                    calibrationCounter++;
                    if (finishedDrawing)
                    {
                        finishedDrawing = false;
                        // The outline marks the full bar, 500 by 100 at (30, 170) before scaling;
                        // the fill grows with the counter, e.g. 35 of 70 fills 250 wide.
                        Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite),
                            SizeAndLocationClass.AdjustToScreenSize(
                            new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));

                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite),
                            SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170,
                            (int)Math.Round((float)500 * (float)calibrationCounter / (float)iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                        // A scaled 200 by 50 box in the form's bottom-right corner; it gets a
                        // green frame and positions the live angle line.
                        Rectangle OKRectangle = new Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200,false), this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                            SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));

                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, OKRectangle, true);

                        int iCally = 0;
                        // rad2deg is 180/π, so the live angle shows in degrees with two
                        // decimals.
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (ZalriVia.UseFul_Constants.rad2deg *
                            mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle).ToString("F2"), ref iCally, mainMenuForm, Graphics_ZalriViaForm, OKRectangle);

                        PictureBox_ZalriViaForm.Refresh();
                        finishedDrawing = true;
                    }
                }
            }
        }

        private void ButtonSettings()
        {
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this); MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        private void OKButton_Pressed(object sender, System.EventArgs e)
        {
            GoToRightWindow();
        }

        private void MainMenuButton_Pressed(object sender, System.EventArgs e)
        {
            GoToRightWindow();
            DisposeAndClose();
        }

        private void GoToRightWindow()
        {
            // Calibration mode is stopped before the next window opens, whichever route is taken.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            switch (this.windowComeFrom)
            {
                // All four digging-related origins return to a new DiggingWarningsForm, given the
                // excavator settings check result and an empty string.
                case TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    TorlaLin.Forms.Digging.DiggingWarningsForm DiggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    // Any exception from showing or activating the new form is swallowed, so this
                    // form still closes.
                    try { DiggingWarningsForm.Visible = true; DiggingWarningsForm.Activate(); }
                    catch { }
                    break;

                case TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    // Sensor entry reopens EnterSensorForm for the boom sensor; an origin not
                    // listed opens no window and this form just closes.
                    TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm EnterSensorForm = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.BoomSensor) { Visible = true };
                    EnterSensorForm.Activate();
                    break;
            }
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // A new delegate with the same target and method compares equal, so this detaches the
            // handler added in AddControlsAndCreateObjects.
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (MainMenuButton != null) { this.MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed); }
            if (MainMenuButton != null) { this.MainMenuButton.Dispose(); }  ZalriVia.UseFulDisposeMethods.Dispose(OKButton); ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        

        #region Component Designer generated code


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "CalibrateBoomDoserWithAntennaOnRoofForm";
            this.Text = "CalibrateBoomDoserWithAntennaOnRoofForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
