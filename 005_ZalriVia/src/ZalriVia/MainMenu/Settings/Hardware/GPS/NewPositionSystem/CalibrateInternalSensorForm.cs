/*
 * Guides an operator through a two-position calibration of the rover's built-in accelerometer and
 * gyroscope, then stores the averaged readings. Pressing Start subscribes to the rover's MEMS data
 * event, and the handler fills the first-position lists. It then shows a rotate prompt and, after
 * a number of redraws, detaches and waits for the next press, which collects the second position.
 * Accelerometer samples are kept per position, while gyroscope samples from both positions share
 * one set of lists. The whereInSequence field is the state shared by the event handler, the button
 * handler and the drawing code, and finishedDrawing keeps redraws from overlapping. Both finishing
 * and pressing Back go through GoToRightWindow, which opens the window chosen by windowComeFrom
 * and then disposes this form.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using CalriLio;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class CalibrateInternalSensorForm : TorlaLin.Forms.ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Stages of the calibration, advanced in order. CalibrateButton_Pressed moves
        /// TellFirstPart to CalibratingFirst and TellSecond to CalibratingSecond. The MEMS handler
        /// moves CalibratingFirst to TellSecond and CalibratingSecond to Finished once enough
        /// samples are in. Because whereInSequence has no initializer, a new form starts at
        /// TellFirstPart, the first member.
        /// </summary>
        private enum WhereInSequence
        {
            TellFirstPart,
            CalibratingFirst,
            TellSecond,
            CalibratingSecond,
            Finished
        }
        /// <summary>
        /// Samples taken per position. Each accelerometer list ends with exactly this many values.
        /// The gyroscope lists, which both positions feed, end with twice as many (400 at the
        /// default of 200), which is why they are sized that way.
        /// </summary>
        static int calibrationLimit = 200;        
        private TorlaLin.Controls.PictureBoxButton CalibrateButton;
        private CalibrateInternalSensorForm.WhereInSequence whereInSequence;
        /// <summary>
        /// Chooses the window GoToRightWindow opens when this form closes, on both the Back path
        /// and the finished path.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WindowComeFrom
        {
            EnterSensor,
            DiggingWarning
        }
        private CalibrateInternalSensorForm.WindowComeFrom windowComeFrom;
        /// <summary>
        /// Accelerometer readings from the first position. CalculateAndStoreCalibration averages
        /// each list into its own stored value, so the first-position and second-position sets are
        /// never mixed.
        /// </summary>
        private List<float> accXFirstPos = new List<float>(calibrationLimit);
        private List<float> accYFirstPos = new List<float>(calibrationLimit);
        private List<float> accZFirstPos = new List<float>(calibrationLimit);
        private List<float> accXSecondPos = new List<float>(calibrationLimit);
        private List<float> accYSecondPos = new List<float>(calibrationLimit);
        private List<float> accZSecondPos = new List<float>(calibrationLimit);
        /// <summary>
        /// Gyroscope readings from both positions in one list, so the stored gyro value is the mean
        /// over all samples of both stages.
        /// </summary>
        private List<float> gyroXBothPos = new List<float>(2 * calibrationLimit);
        private List<float> gyroYBothPos = new List<float>(2 * calibrationLimit);
        private List<float> gyroZBothPos = new List<float>(2 * calibrationLimit);
        /// <summary>
        /// Samples taken in the current stage. It is reset to zero whenever a stage starts or ends,
        /// and it drives the progress bar.
        /// </summary>
        private int iCalibrateCounter = 0;
        /// <summary>
        /// Counts redraws spent in TellSecond, to decide when the rotate illustration gives way to
        /// the step three prompt.
        /// </summary>
        private int tellSecondCounter = 0;
        /// <summary>
        /// Unscaled height of the live sensor box in the bottom-right corner, used both for its
        /// size and for its offset from the bottom edge.
        /// </summary>
        private int height = 150;
        /// <summary>
        /// True when no redraw is running. The MEMS handler clears it before a redraw and the
        /// redraw sets it back. Sensor events that arrive meanwhile still store data but skip
        /// drawing, and DisposeAndClose waits on this flag.
        /// </summary>
        private bool finishedDrawing = true;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because that method
        /// reads it for every drawing and button call.
        /// </summary>
        internal CalibrateInternalSensorForm(MainMenuForm mainMenuFormIncoming, CalibrateInternalSensorForm.WindowComeFrom windowComeFrom)
        {
            InitializeComponent();
            
            this.windowComeFrom = windowComeFrom;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws the window frame, the tracking header and the first instruction with its image. It
        /// then creates the Back button and the Start button that begins the first stage.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            DrawTellFirst();

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            // Every stage change made by the operator comes through this one button; its label is
            // replaced later with ChangeText.
            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
            CalibrateButton.Pressed += CalibrateButton_Pressed;            
        }       

        /// <summary>
        /// Stores one MEMS sample into the lists of the current stage, moves the stage on when that
        /// stage is full, then redraws. A stage change happens on the event after the last sample:
        /// with the counter at 199 the sample is added and the counter becomes 200; the next event
        /// finds 200 at the limit, switches stage and discards its own reading. Events in
        /// TellFirstPart, TellSecond and Finished store nothing but can still redraw.
        /// </summary>
        private void rover_MemsDataReceived(object sender, MemsDataReceivedEventArgs e)
        {
            switch (whereInSequence)
            {
                case WhereInSequence.CalibratingFirst:
                    if (iCalibrateCounter >= calibrationLimit)
                    {
                        whereInSequence = WhereInSequence.TellSecond;
                        iCalibrateCounter = 0;
                    }
                    else
                    {
                        accXFirstPos.Add((float)e.Data.AccelerometerX);
                        accYFirstPos.Add((float)e.Data.AccelerometerY);
                        accZFirstPos.Add((float)e.Data.AccelerometerZ);

                        gyroXBothPos.Add((float)e.Data.GyroscopeX);
                        gyroYBothPos.Add((float)e.Data.GyroscopeY);
                        gyroZBothPos.Add((float)e.Data.GyroscopeZ);

                        iCalibrateCounter++;
                    }

                    break;
                case WhereInSequence.CalibratingSecond:
                    if (iCalibrateCounter >= calibrationLimit)
                    {
                        // Detaching here stops further samples once the second position is full;
                        // the Finished redraw below still runs for this same event.
                        mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;
                        whereInSequence = WhereInSequence.Finished;
                        iCalibrateCounter = 0;
                    }
                    else
                    {
                        accXSecondPos.Add((float)e.Data.AccelerometerX);
                        accYSecondPos.Add((float)e.Data.AccelerometerY);
                        accZSecondPos.Add((float)e.Data.AccelerometerZ);

                        gyroXBothPos.Add((float)e.Data.GyroscopeX);
                        gyroYBothPos.Add((float)e.Data.GyroscopeY);
                        gyroZBothPos.Add((float)e.Data.GyroscopeZ);

                        iCalibrateCounter++;
                    }

                    break;
            }

            // Drawing is marshalled to the UI thread with Invoke, which blocks this thread until
            // the redraw returns. The flag keeps a second redraw from starting while one is in
            // progress.
            if (finishedDrawing)
            {
                finishedDrawing = false;

                this.Invoke(new ThreadStart(() =>
                {                    
                    // The whole background is painted first, so each stage's text and images
                    // replace those of the stage before.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

                    switch (whereInSequence)
                    {
                        case WhereInSequence.CalibratingFirst:
                        case WhereInSequence.CalibratingSecond:
                            DrawInstructions(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill);
                            // Progress is the share of samples taken; for example, 50 of 200 gives
                            // 0.25.
                            mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(this.Graphics_ZalriViaForm, iCalibrateCounter / (float)calibrationLimit,
                                mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, string.Empty, iCalibrateCounter, calibrationLimit,
                                true, false);
                            DrawSensorInputInfo();
                            break;
                        case WhereInSequence.TellSecond:
                            // While the handler is still subscribed, each sensor event in this
                            // stage redraws the rotate illustration. Once more than 30 redraws
                            // have passed, the handler is detached so redrawing stops. The step
                            // three text, image and button then stay on screen until the operator
                            // presses the button to start the second stage.
                            tellSecondCounter++;

                            if (tellSecondCounter > 30)
                            {
                                mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;

                                tellSecondCounter = 0;
                                DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text);
                                DrawImage(UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm));
                                // The press that follows is handled under TellSecond in
                                // CalibrateButton_Pressed.
                                CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Digging_Reference);
                                CalibrateButton.Visible = true;
                            }
                            else
                            {
                                DrawTellSecond();
                            }

                            break;
                        // The button now reads OK and Back is hidden, so the only way out is the
                        // press that stores the averages.
                        case WhereInSequence.Finished:
                            DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful);
                            mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;
                            CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Navigation_OK);
                            CalibrateButton.Visible = true;
                            BackButton.Visible = false;
                            break;
                    }

                    // Refresh repaints the picture box before the flag is released, so the next
                    // event can start a new redraw.
                    PictureBox_ZalriViaForm.Refresh();
                    finishedDrawing = true;
                }));
            }                        
        }

        /// <summary>
        /// Shown on the early redraws of TellSecond, before the step three prompt replaces it.
        /// </summary>
        private void DrawTellSecond()
        {            
            DrawImage(ZalriVia.Presentation.Components.ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280());
            DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_RotateMachine180Degrees);            
        }

        /// <summary>
        /// Drawn once from AddControlsAndCreateObjects, before any sensor event, as the prompt for
        /// the first position.
        /// </summary>
        private void DrawTellFirst()
        {
            DrawImage(UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm));
            DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text);
        }

        /// <summary>
        /// Scales the bitmap to fit inside Calibrate_PictureConstraints while keeping its aspect
        /// ratio, anchored at the box's top-left corner. The larger of the two size ratios decides
        /// which side fills the box. For example, a 400x200 bitmap in a 200x200 box gives ratios
        /// 1.0 and 2.0, so width becomes 200 and height round(200 / 2.0) = 100. The result is then
        /// scaled to the screen, with the whole bitmap as the source rectangle.
        /// </summary>
        private void DrawImage(System.Drawing.Bitmap MessageBitmap)
        {
            System.Drawing.Rectangle picRect = new System.Drawing.Rectangle();
            picRect.Location = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Location;

            float heightRatio = MessageBitmap.Height / (float)mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Height;
            float widthRatio = MessageBitmap.Width / (float)mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Width;

            if (heightRatio > widthRatio)
            {
                picRect.Height = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Height;
                picRect.Width = (int)System.Math.Round((double)MessageBitmap.Width / heightRatio, 0);
            }
            else
            {
                picRect.Width = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Width;
                picRect.Height = (int)System.Math.Round((double)MessageBitmap.Height / widthRatio, 0);
            }

            Graphics_ZalriViaForm.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(picRect, SizeAndLocationClass.AdjustMentType.Regular), new System.Drawing.Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), System.Drawing.GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the text wrapped in a box as wide as the screen label width. The box sits below
        /// the tracking header, at an offset built from the header height, the header's top margin
        /// and the gap to this label.
        /// </summary>
        private void DrawInstructions(string sCalibrationInstructions)
        {
            Graphics_ZalriViaForm.DrawString(sCalibrationInstructions, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));            
        }

        /// <summary>
        /// Draws a framed box in the bottom-right corner with the newest reading of each axis: the
        /// accelerometer lines for the current stage, then the gyroscope lines. iLine is passed by
        /// ref, so each call moves down one line.
        /// </summary>
        private void DrawSensorInputInfo()
        {                        
            System.Drawing.Rectangle rectSensorInfo = new System.Drawing.Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false), this.Height - SizeAndLocationClass.AdjustToScreenSize(height, false), SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(height, false));
            mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.Graphics_ZalriViaForm, rectSensorInfo, true);
            int iLine = 0;

            switch (whereInSequence)
            {
                case WhereInSequence.CalibratingFirst:

                    // The Count checks guard the last-element index against an empty list.
                    if (accXFirstPos.Count > 0)
                    {
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + accXFirstPos[accXFirstPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + accYFirstPos[accYFirstPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccZ:  " + accZFirstPos[accZFirstPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);                                                
                    }

                    break;
                case WhereInSequence.CalibratingSecond:

                    if (accXSecondPos.Count > 0)
                    {
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + accXSecondPos[accXSecondPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + accYSecondPos[accYSecondPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccZ:  " + accZSecondPos[accZSecondPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                    }
                    
                    break;
            }

            if (gyroXBothPos.Count > 0)
            {                
                mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro X:  " + gyroXBothPos[gyroXBothPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro Y:  " + gyroYBothPos[gyroYBothPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
                mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro Z:  " + gyroZBothPos[gyroZBothPos.Count - 1].ToString(), ref iLine, mainMenuForm, this.Graphics_ZalriViaForm, rectSensorInfo);
            }            
        }

        /// <summary>
        /// Acts on the current stage: it starts sampling for the first or second position or, once
        /// finished, stores the averages and leaves. Presses in any other stage do nothing, and the
        /// button is hidden during sampling.
        /// </summary>
        private void CalibrateButton_Pressed(object sender, System.EventArgs e)
        {
            switch (whereInSequence)
            {
                case WhereInSequence.TellFirstPart:
                    mainMenuForm.GnssController.rover.MemsDataReceived += rover_MemsDataReceived;
                    CalibrateButton.Visible = false;
                    iCalibrateCounter = 0;
                    whereInSequence = WhereInSequence.CalibratingFirst;
                    break;
                case WhereInSequence.TellSecond:
                    mainMenuForm.GnssController.rover.MemsDataReceived += rover_MemsDataReceived;
                    CalibrateButton.Visible = false;
                    iCalibrateCounter = 0;
                    whereInSequence = WhereInSequence.CalibratingSecond;
                    break;
                case WhereInSequence.Finished:
                    CalculateAndStoreCalibration();
                    GoToRightWindow();
                    break;
            }
        }

        /// <summary>
        /// Averages each list and stores the result against the current excavator and the GNSS
        /// receiver serial number, then marks the built-in sensor as calibrated. This is only
        /// reached from Finished, so by then every list has been filled to its limit.
        /// </summary>
        private void CalculateAndStoreCalibration()
        {
            mainMenuForm.ex.StoreFirstAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accXFirstPos));
            mainMenuForm.ex.StoreSecondAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accXSecondPos));
            mainMenuForm.ex.StoreFirstAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accYFirstPos));
            mainMenuForm.ex.StoreSecondAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accYSecondPos));
            mainMenuForm.ex.StoreFirstAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accZFirstPos));
            mainMenuForm.ex.StoreSecondAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(accZSecondPos));
            mainMenuForm.ex.StoreGyroXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(gyroXBothPos));
            mainMenuForm.ex.StoreGyroYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(gyroYBothPos));
            mainMenuForm.ex.StoreGyroZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, UsefulMathMethods.GetAverage(gyroZBothPos));
            mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, true);
        }

        /// <summary>
        /// Back leaves without storing anything, but it still goes through GoToRightWindow.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            GoToRightWindow();
        }

        /// <summary>
        /// Shared exit for Back and for the finished path. SetCalibrationValues on the
        /// accelerometer runs first on both paths, and on the finished path it runs after the new
        /// values are stored. Then the window chosen by windowComeFrom is opened, and this form is
        /// disposed last.
        /// </summary>
        private void GoToRightWindow()
        {
            mainMenuForm.GnssController.gnssAccelerometer.SetCalibrationValues();

            switch (windowComeFrom)
            {
                case WindowComeFrom.EnterSensor:
                    {
                        TorlaLin.Forms.Sensor.EnterSensor.EnterBuiltInSensorForm sf = new TorlaLin.Forms.Sensor.EnterSensor.EnterBuiltInSensorForm(mainMenuForm);
                        sf.Visible = true;
                        sf.Activate();
                    }
                    break;
                case CalibrateInternalSensorForm.WindowComeFrom.DiggingWarning:
                    {
                        // The warnings form receives the result of the excavator settings check.
                        // An exception while showing it is caught, so this form still reaches
                        // DisposeAndClose.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);

                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {
                        }
                    }
                    break;
            }
                        
            DisposeAndClose();
        }

        /// <summary>
        /// The handler is detached first, so no new redraw can start. The wait loop then pumps
        /// messages so any Invoke already in progress finishes before the controls it draws on are
        /// disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;

            while (!finishedDrawing)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }

            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (CalibrateButton != null) { CalibrateButton.Pressed -= CalibrateButton_Pressed; }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (CalibrateButton != null) { CalibrateButton.Dispose(); }            

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer container if one was created, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs first in the constructor, so the DPI scaling and base client size set here are in
        /// place before AddControlsAndCreateObjects applies the shared window settings and draws on
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
    }
}
