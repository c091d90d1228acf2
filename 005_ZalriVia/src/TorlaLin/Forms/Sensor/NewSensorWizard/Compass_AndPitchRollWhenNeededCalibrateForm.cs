/*
 * Walks the user through a fixed sequence of sensor poses and turns to calibrate the compass and
 * pitch/roll sensor, then computes and saves the calibration for the current excavator. Each press
 * of the OK button either starts a logging step or moves the sequence on, and
 * whereInCalibrationSequence records where the user is. The NewSensorData event handler collects
 * samples while bStartLogging is set, ends a standing-still step once enough samples are in, and
 * saves them through StoreValues. After the last step, Calibrate reads all saved steps back,
 * derives offsets, range ratios and an intersection point, and writes them out. A one-second timer
 * draws the progress bar and the rotation animation, and it shows a no-contact message when sensor
 * events stop arriving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Mathematics;
using Microsoft.DirectX;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Sensor.EnterSensor;
using ZalriVia.Presentation.Components;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    /// <summary>
    /// Guides the user through calibrating the compass and pitch/roll sensor.
    /// </summary>
    public class Compass_AndPitchRollWhenNeededCalibrateForm : ZalriViaForm
    {
        /// <summary>
        /// Counts the samples accepted in the current step; it is compared against
        /// iSampleLimitWhenStandingStillExcersises and drives the width of the progress bar.
        /// </summary>
        private int iSampleCounter;
        /// <summary>
        /// Only seed the ArrayLists in ResetReadingArrays; in Calibrate they are used again as out
        /// targets for the stored step values read back from the excavator settings.
        /// </summary>
        private float[] fCompassXRead, fCompassYRead, fCompassZRead, fPitchRead, fRollRead;

        /// <summary>
        /// Per-step sample buffers filled in the NewSensorData handler, one boxed value per
        /// accepted event, and turned into float arrays by StoreValues.
        /// </summary>
        private ArrayList ArrayListCompX, ArrayListCompY, ArrayListCompZ, ArrayListPitch, ArrayListRoll;
        /// <summary>
        /// Windows Forms timer, so Tick runs on the UI thread; it drives progress drawing, the
        /// rotation animation and the no-contact check once per second.
        /// </summary>
        private Timer windowsFormsTimer;
        /// <summary>
        /// Counts the sensor events since the step started so the first iNewSensorDataKickInValue
        /// events can be skipped before sampling begins.
        /// </summary>
        private int iNewSensorDataCounter;
        /// <summary>
        /// True while a step is collecting samples; set by the OK button and cleared either when a
        /// step reaches its sample limit or when Stop is pressed during the 360 degree turn.
        /// </summary>
        private bool bStartLogging;
        /// <summary>
        /// A standing-still step ends when iSampleCounter goes above this value, so 71 samples are
        /// stored per step.
        /// </summary>
        private int iSampleLimitWhenStandingStillExcersises = 70;
        /// <summary>
        /// Number of sensor events discarded at the start of each step; sampling begins on the 11th
        /// event after ResetReadingArrays.
        /// </summary>
        private int iNewSensorDataKickInValue = 10;
        /// <summary>
        /// Serialises every drawing onto Graphics_ZalriViaForm so that the sensor-data handler, the
        /// timer and the button handlers never paint at the same time, whichever thread raises
        /// NewSensorData.
        /// </summary>
        private object graphicsLock = new object();

        /// <summary>
        /// The run order comes from the handlers, not from the declaration order: notStarted,
        /// TopOfBracketNormal, TopOfBracketUpsideDown, TurnSensor360Deegres,
        /// TurningSensor360Deegres, SetParallellFirstPoint, Rotate90DeegresFirstPoint,
        /// Rotate90DeegresBeltParallellOtherWay, Rotate90DeegresSecondPoint, Finished.
        /// </summary>
        private enum WhereInCalibrationSequence
        {
            notStarted,
            TopOfBracketNormal,
            TopOfBracketUpsideDown,
            TurnSensor360Deegres,
            SetParallellFirstPoint,
            TurningSensor360Deegres,
            Rotate90DeegresFirstPoint,
            Rotate90DeegresBeltParallellOtherWay,
            Rotate90DeegresSecondPoint,
            Finished
        }

        /// <summary>
        /// Starts as notStarted, because that is the enum's first member and a field defaults to
        /// it.
        /// </summary>
        private WhereInCalibrationSequence whereInCalibrationSequence;

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WhereDidIGetCallFromEnum
        {
            DiggingWarning,
            EnterSensor,
        }
        /// <summary>
        /// Decides which form the Back button and the final OK button return to.
        /// </summary>
        private WhereDidIGetCallFromEnum whereDidIGetCalledFrom;

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton CalibrateButton;

        /// <summary>
        /// Incremented on every sensor event, logging or not; the timer compares it with
        /// iLastStartLoggicounter to find a second with no incoming data.
        /// </summary>
        private int iStartLoggingCounterWinTick;
        private int iDrawingCounter; //used to draw different pictures
        /// <summary>
        /// Keeps a timer tick from starting its drawing work while an earlier tick is still
        /// running.
        /// </summary>
        private bool bDrawingFinished = true;
        /// <summary>
        /// Starts at -3, which the event counter (0 or more) can never equal, so the first tick
        /// after a reset cannot report a missing sensor by mistake.
        /// </summary>
        private int iLastStartLoggicounter = -3;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        //----------------------------------------
        public Compass_AndPitchRollWhenNeededCalibrateForm(MainMenuForm mainMenuFormIncoming, WhereDidIGetCallFromEnum whereDidIGetCalledFromIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // mainMenuForm has to be set before AddControlsAndCreateObjects, which reaches the
            // drawing helpers, the serial port supervisor and the text strings through it.
            mainMenuForm = mainMenuFormIncoming;
            whereDidIGetCalledFrom = whereDidIGetCalledFromIncoming;
            AddControlsAndCreateObjects();
        }

        //----------------------------------------
        public override void AddControlsAndCreateObjects()
        {
            // The OutOfMemoryException handler below only sees failures outside the inner drawing
            // block, because that block's own catch (Exception) also absorbs an out-of-memory
            // error.
            try
            {
                //setting standard values
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //drawing texts etc
                try
                {
                    // Draws the first instruction, placing the sensor on top of the bracket, with
                    // its picture, before any button is pressed.
                    lock (graphicsLock)
                    {
                        mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_LayOnTopOfBracket, this.Graphics_ZalriViaForm);
                        mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(ImageFileRetriever.Comp_Z_Cal_Normal(), this.Graphics_ZalriViaForm);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }

                //adding buttons
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                //starting timer for logging
                mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.PitchRollCompassSensor);

                // The OK button drives the whole sequence through CalibrateButton_Pressed; its
                // text switches between OK and Stop during the 360 degree turn.
                CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                CalibrateButton.Pressed += new EventHandler(CalibrateButton_Pressed);

                //starting timer for drawing, seen in windowsFormsTimer_Tick()
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // One tick per second sets both the animation pace and the window for detecting
                // that no sensor data arrived.
                windowsFormsTimer.Interval = 1000; // In milliseconds
                windowsFormsTimer.Enabled = true;

                // Subscribed last, after the buttons and buffers it relies on are in place; before
                // the first OK press bStartLogging is false, so events only update the debug
                // panel.
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            } 
            catch (OutOfMemoryException e)
            {
                // Recovery path: frees the form's picture box, forces a full collection and waits
                // for finalizers, then runs the whole setup again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                //free memory and try again
                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }


        //-----------------------------
        private void ResetReadingArrays()
        {
            // Puts every per-step counter back to its starting state so a new step starts fresh:
            // kick-in skipping, sample count and the no-contact check.
            iStartLoggingCounterWinTick = 0;
            iLastStartLoggicounter = -3;

            iNewSensorDataCounter = 0;
            iSampleCounter = 0;
            
            // Empty arrays give empty ArrayLists below, so each step collects only its own
            // samples.
            fCompassXRead = new float[0];
            fCompassYRead = new float[0];
            fCompassZRead = new float[0];
            fPitchRead = new float[0];
            fRollRead = new float[0];
            ArrayListCompX = new ArrayList(fCompassXRead);
            ArrayListCompY = new ArrayList(fCompassYRead);
            ArrayListCompZ = new ArrayList(fCompassZRead);
            ArrayListPitch = new ArrayList(fPitchRead);
            ArrayListRoll = new ArrayList(fRollRead);
        }


        //-----------------------------
        //the back button
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Leaves the wizard without saving anything further and opens the form the wizard was
            // started from.
            switch (whereDidIGetCalledFrom)
            {
                case WhereDidIGetCallFromEnum.DiggingWarning:
                    {
                        // The warnings the excavator settings give (none when they pass)
                        // in the pre-digging check go to the warnings form.
                        string[] settingsWarnings = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                        // The empty third argument passes no extra message to the warnings form.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, settingsWarnings, "");

                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                            // Closing comes after the next form is shown, so the application
                            // always has a visible form; any exception while switching forms is
                            // ignored.
                            this.DisposeAndClose();
                        }
                        catch { }
                    }
                    break;
                case WhereDidIGetCallFromEnum.EnterSensor:
                    {
                        EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor);
                        enterSensorForm.Visible = true;
                        enterSensorForm.Activate();
                        this.DisposeAndClose();
                    }
                    break;
            }
        }

        //--------------------
        private void DrawCalibratingScreen(string text, System.Drawing.Graphics graphics)
        {
            // Background then text: clears the earlier instruction picture and shows only a
            // message.
            try
            {
                lock (graphicsLock)
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(graphics);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(text, graphics);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// Draws background, then the pose picture, then the text, so the text ends up on top of
        /// the picture.
        /// </summary>
        private void DrawCalibratingScreen(string text, System.Drawing.Graphics graphics, System.Drawing.Bitmap calibrationImage)
        {
            try
            {
                lock (graphicsLock)
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(graphics);
                    mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(calibrationImage, graphics);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(text, graphics);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        //-----------------------------
        //the Calibrate Sensor button
        private void CalibrateButton_Pressed(object sender, EventArgs e)
        {
            // Each press either starts sampling for the current pose (and hides both buttons until
            // it finishes) or, for the rotation step, toggles between Start and Stop; moving to
            // the next state mostly happens in the sensor-data handler when a step completes.
            switch (whereInCalibrationSequence)
            {
                // First press: moves to TopOfBracketNormal at once so that incoming samples are
                // credited to that step.
                case WhereInCalibrationSequence.notStarted:
                    {
                        ResetReadingArrays();

                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);

                        whereInCalibrationSequence = WhereInCalibrationSequence.TopOfBracketNormal;
                    }
                    break;
                // Repeats the top-of-bracket step from scratch without advancing; the buffers are
                // cleared, so earlier samples are discarded.
                case WhereInCalibrationSequence.TopOfBracketNormal:
                    {
                        ResetReadingArrays();

                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);
                    }
                    break;
                case WhereInCalibrationSequence.TopOfBracketUpsideDown:
                    {
                        ResetReadingArrays();

                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);
                    }
                    break;
                // Starts unbounded logging for the 360 degree turn and relabels the button Stop;
                // unlike the standing-still steps, no sample limit ends it.
                case WhereInCalibrationSequence.TurnSensor360Deegres:
                    {
                        ResetReadingArrays();

                        bStartLogging = true;

                        CalibrateButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Roate360DeegresTopOfBracket, this.Graphics_ZalriViaForm);
                        
                        whereInCalibrationSequence = WhereInCalibrationSequence.TurningSensor360Deegres;
                    }
                    break;
                // Stop was pressed: logging ends and the turn samples are saved while the state is
                // still TurningSensor360Deegres, so StoreValues writes them as the 360 degree
                // values.
                case WhereInCalibrationSequence.TurningSensor360Deegres:
                    {
                        bStartLogging = false;

                        StoreValues();

                        CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Navigation_OK);

                        // Set after StoreValues so that the turn data is not filed under the next
                        // step.
                        whereInCalibrationSequence = WhereInCalibrationSequence.SetParallellFirstPoint;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1TextNewWay, this.Graphics_ZalriViaForm, ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_399x280());
                    }
                    break;
                // From here on each pose is a standing-still step that the sensor-data handler
                // ends after the sample limit, moving on to the next state.
                case WhereInCalibrationSequence.SetParallellFirstPoint:
                    {
                        ResetReadingArrays();
                        
                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);

                    }
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresFirstPoint:
                    {
                        ResetReadingArrays();
                        
                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);
                    }
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresBeltParallellOtherWay:
                    {
                        ResetReadingArrays();
                        
                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);
                    }
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresSecondPoint:
                    {
                        ResetReadingArrays();
                        
                        bStartLogging = true;

                        CalibrateButton.Visible = false;
                        BackButton.Visible = false;

                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, this.Graphics_ZalriViaForm);
                    }
                    break;
                // Calibration has already been computed and saved by the sensor-data handler; this
                // last OK only leaves the wizard, just as the Back button does.
                case WhereInCalibrationSequence.Finished:
                    switch (whereDidIGetCalledFrom)
                    {
                        case WhereDidIGetCallFromEnum.DiggingWarning:
                            {
                                string[] settingsWarnings = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                                DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, settingsWarnings, "");

                                try
                                {
                                    diggingWarningsForm.Visible = true;
                                    diggingWarningsForm.Activate();
                                }
                                catch { }

                                this.DisposeAndClose();
                            }
                            break;
                        case WhereDidIGetCallFromEnum.EnterSensor:
                            EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor);
                            enterSensorForm.Visible = true;
                            enterSensorForm.Activate();
                            this.DisposeAndClose();
                            break;
                    }
                    break;
            }

            // Pushes everything drawn on the off-screen graphics to the visible picture box.
            this.PictureBox_ZalriViaForm.Refresh();
        }


        //--------------------
        public override void DisposeAndClose()
        {
            // Removing a freshly created delegate works because delegate equality compares the
            // target and the method, not the instance.
            BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

            //unregister even handler
            mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

            // Ends calibration mode on the serial supervisor; after a completed run Calibrate has
            // already called this once.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            // Releases and closes the form; DisposeAndClose is used as the single exit path from
            // the wizard.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        //----------------
        //eventhandler when there is new sensor data
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Counts every event for the no-contact check in the timer, even when no step is
            // logging.
            iStartLoggingCounterWinTick++;

            // Only samples while a step is active; otherwise the handler just refreshes the debug
            // panel below.
            if (bStartLogging)
            {
                iNewSensorDataCounter++;
                // Skips the first 10 events of each step; for example, events 1 to 10 only raise
                // the counter, and event 11 is the first one stored.
                if (iNewSensorDataCounter > iNewSensorDataKickInValue)
                {
                    // Pinning the counter at 20 keeps every later event in this step above the
                    // kick-in threshold.
                    iNewSensorDataCounter = iNewSensorDataKickInValue + 10;     //to be sure it does not loop back to zero.
                    iSampleCounter++;

                    // One value per channel per accepted event, so all five buffers always have
                    // the same length.
                    ArrayListCompX.Add(mainMenuForm.serialPortSupervisor.GetComp_X());
                    ArrayListCompY.Add(mainMenuForm.serialPortSupervisor.GetComp_Y());
                    ArrayListCompZ.Add(mainMenuForm.serialPortSupervisor.GetComp_Z());
                    ArrayListPitch.Add(mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle);
                    ArrayListRoll.Add(mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle);

                    // Completion check for the standing-still steps; TurningSensor360Deegres has
                    // no case here, so that step keeps logging until Stop is pressed.
                    switch (whereInCalibrationSequence)
                    {
                        case WhereInCalibrationSequence.TopOfBracketNormal:
                            // Trace: sample 71 makes iSampleCounter 71, which is greater than 70,
                            // so the step ends with 71 samples in each buffer.
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                CalibrateButton.Visible = true;
                                BackButton.Visible = true;

                                // The state moves on before StoreValues runs, so StoreValues files
                                // these samples under the case label of the next state.
                                whereInCalibrationSequence = WhereInCalibrationSequence.TopOfBracketUpsideDown;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_UpsideDownTopOfBracket, this.Graphics_ZalriViaForm, ImageFileRetriever.Comp_Z_Cal_UpsideDown());
                            }
                            break;
                        case WhereInCalibrationSequence.TopOfBracketUpsideDown:
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                CalibrateButton.Visible = true;
                                BackButton.Visible = true;


                                whereInCalibrationSequence = WhereInCalibrationSequence.TurnSensor360Deegres;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Roate360DeegresTopOfBracket, this.Graphics_ZalriViaForm, ImageFileRetriever.Comp_Z_Cal_StartRotation());
                            }
                            break;
                        case WhereInCalibrationSequence.SetParallellFirstPoint:
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                CalibrateButton.Visible = true;
                                BackButton.Visible = true;

                                whereInCalibrationSequence = WhereInCalibrationSequence.Rotate90DeegresFirstPoint;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_NewNay90degrees, this.Graphics_ZalriViaForm, ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280());
                            }
                            break;
                        case WhereInCalibrationSequence.Rotate90DeegresFirstPoint:
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                CalibrateButton.Visible = true;
                                BackButton.Visible = true;

                                whereInCalibrationSequence = WhereInCalibrationSequence.Rotate90DeegresBeltParallellOtherWay;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_NewNay90degreesTillParallell, this.Graphics_ZalriViaForm, ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280());
                            }
                            break;
                        case WhereInCalibrationSequence.Rotate90DeegresBeltParallellOtherWay:
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                CalibrateButton.Visible = true;
                                BackButton.Visible = true;

                                whereInCalibrationSequence = WhereInCalibrationSequence.Rotate90DeegresSecondPoint;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_NewNay90degrees, this.Graphics_ZalriViaForm, ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280());
                            }
                            break;
                        case WhereInCalibrationSequence.Rotate90DeegresSecondPoint:
                            if (iSampleCounter > iSampleLimitWhenStandingStillExcersises)
                            {
                                bStartLogging = false;

                                // Last step: only OK stays visible, since Back is hidden and the
                                // next press leaves through the Finished case.
                                CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Navigation_OK);
                                CalibrateButton.Visible = true;
                                BackButton.Visible = false;


                                whereInCalibrationSequence = WhereInCalibrationSequence.Finished;

                                this.DrawCalibratingScreen(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, this.Graphics_ZalriViaForm);
                            }
                            break;
                    }


                    // Set false above only when a step has just finished in this call, so the
                    // samples are saved exactly once per step.
                    if (bStartLogging == false)
                    {
                        StoreValues();

                        // Only the last pose's data triggers the computation, once all six sample
                        // sets are stored.
                        if (whereInCalibrationSequence == WhereInCalibrationSequence.Finished)
                        {
                            Calibrate();
                        }
                    }
                } //end of if (iNewSensorDataCounter > iNewSensorDataKickInValue)
            } //end of if (bStartLogging)


            // Debug area in the bottom-right corner, 200 by 100 units scaled to the screen,
            // redrawn on every sensor event.
            Rectangle DebugRectangle = new Rectangle(this.Width-SizeAndLocationClass.AdjustToScreenSize(200, false), this.Height - SizeAndLocationClass.AdjustToScreenSize(100, false), SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(100, false));

            try
            {
                lock (graphicsLock)
                {
                    // The frame is drawn first, so that each event's readings replace the previous
                    // ones.
                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.Graphics_ZalriViaForm, DebugRectangle, true);

                    // yPosition is shared by reference across the five calls and starts at 0 for
                    // each redraw.
                    int yPosition = 0;
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(2).ToString(), ref yPosition, mainMenuForm, this.Graphics_ZalriViaForm, DebugRectangle);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(2).ToString(), ref yPosition, mainMenuForm, this.Graphics_ZalriViaForm, DebugRectangle);

                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("CompX: " + mainMenuForm.serialPortSupervisor.GetComp_X().ToString(), ref yPosition, mainMenuForm, this.Graphics_ZalriViaForm, DebugRectangle);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("CompY: " + mainMenuForm.serialPortSupervisor.GetComp_Y().ToString(), ref yPosition, mainMenuForm, this.Graphics_ZalriViaForm, DebugRectangle);
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("CompZ: " + mainMenuForm.serialPortSupervisor.GetComp_Z().ToString(), ref yPosition, mainMenuForm, this.Graphics_ZalriViaForm, DebugRectangle);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            this.PictureBox_ZalriViaForm.Refresh();
        }


      
        //----------------
        private void StoreValues()
        {
            // Switches on the state after it has advanced, so each label writes the step before
            // it: for example, TopOfBracketUpsideDown saves the normal top-of-bracket samples, and
            // Finished saves the last 90 degree rotation.
            switch (whereInCalibrationSequence)
            {
                // ToArray(typeof(float)) needs every buffered element to be a boxed float, or it
                // throws InvalidCastException.
                case WhereInCalibrationSequence.TopOfBracketUpsideDown:
                    mainMenuForm.ex.WriteTopOfBracketNormalCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                case WhereInCalibrationSequence.TurnSensor360Deegres:
                    mainMenuForm.ex.WriteTopOfBracketUpsideDownCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                // Reached only from the Stop press, before the state changes, so this is the one
                // case whose label matches the data it writes.
                case WhereInCalibrationSequence.TurningSensor360Deegres:
                    mainMenuForm.ex.WriteRotateSensor360DegreesCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresFirstPoint:
                    mainMenuForm.ex.WriteParallellBeltFirstPointDegreesCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresBeltParallellOtherWay:
                    mainMenuForm.ex.WriteFirstNintyDegreeRotationCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                case WhereInCalibrationSequence.Rotate90DeegresSecondPoint:
                    mainMenuForm.ex.WriteParallellOtherWayCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                case WhereInCalibrationSequence.Finished:
                    mainMenuForm.ex.WriteLastNintyDegreeRotationCalValues(mainMenuForm.ex.GetCurrentExcavatorName, (float[])ArrayListCompX.ToArray(typeof(float)), (float[])ArrayListCompY.ToArray(typeof(float)), (float[])ArrayListCompZ.ToArray(typeof(float)), (float[])ArrayListPitch.ToArray(typeof(float)), (float[])ArrayListRoll.ToArray(typeof(float)));
                    break;
                // notStarted and the other states are never current when a step ends, so they save
                // nothing.
                default:
                    break;
            }


        }

        //----------------
        private void Calibrate()
        {
            // Clears the step buffers after the last save; the five float arrays are replaced
            // anyway by the out reads that follow.
            ResetReadingArrays();

            // The 360 degree turn data gives the extremes of the Z and X axes, which set the Z
            // offset and the X-to-Z range ratio.
            mainMenuForm.ex.ReadRotateSensor360DegreesCalValues(mainMenuForm.ex.GetCurrentExcavatorName, out fCompassXRead, out fCompassYRead, out fCompassZRead, out fPitchRead, out fRollRead);

            //Now we got the calibrating values RotateSensor360Degrees, and it is time to calculate the rest
            //summary of all needed values:
            float ZMax = 0, ZMin = 0, XMax = 0, XMin = 0;

            //calculating Z max and min
            MathLibrary.GetMaxMin(fCompassZRead, ref ZMax, ref ZMin);
            //Calculating X max and min
            MathLibrary.GetMaxMin(fCompassXRead, ref XMax, ref XMin);

            //calculating offset and range in Z(V)
                float ZOffset = MathLibrary.GetOffset(ZMax, ZMin);
                // Example: Z between -2.0 and 2.0 gives ZRange 4.0, and an X span of 2.0 then
                // gives fXRangeOverZRange 0.5; if all Z samples are equal, the float division
                // gives infinity, or NaN when the X span is also 0, and does not throw.
                float ZRange = ZMax - ZMin;

            //calculating range in X(V)
                float fXRangeOverZRange = (XMax - XMin) / ZRange;

            // Four headings: index 0 is the first parallel point, 1 the first 90 degree turn, 2
            // the parallel point the other way, and 3 the last 90 degree turn.
            float[] fCompassXPoint = new float[4];
            float[] fCompassYPoint = new float[4];
            float[] fCompassZPoint = new float[4];
            // Each standing-still step is reduced to one mean value per channel before any offsets
            // are taken.
            float[] fCompassXAverage = new float[4];
            float[] fCompassYAverage = new float[4];
            float[] fCompassZAverage = new float[4];
            float[] fPitchAverage = new float[4];
            float[] fRollAverage = new float[4];

            // Each read overwrites the five arrays, so every averaging block has to run before the
            // next read.
            mainMenuForm.ex.ReadParallellBeltFirstPointDegreesCalValues(mainMenuForm.ex.GetCurrentExcavatorName, out fCompassXRead, out fCompassYRead, out fCompassZRead, out fPitchRead, out fRollRead);
            fCompassXAverage[0] = MathLibrary.GetAverage(fCompassXRead);
            fCompassYAverage[0] = MathLibrary.GetAverage(fCompassYRead);
            fCompassZAverage[0] = MathLibrary.GetAverage(fCompassZRead);
            fPitchAverage[0] = MathLibrary.GetAverage(fPitchRead);
            fRollAverage[0] = MathLibrary.GetAverage(fRollRead);

            mainMenuForm.ex.ReadFirstNintyDegreeRotationCalValues(mainMenuForm.ex.GetCurrentExcavatorName, out fCompassXRead, out fCompassYRead, out fCompassZRead, out fPitchRead, out fRollRead);
            fCompassXAverage[1] = MathLibrary.GetAverage(fCompassXRead);
            fCompassYAverage[1] = MathLibrary.GetAverage(fCompassYRead);
            fCompassZAverage[1] = MathLibrary.GetAverage(fCompassZRead);
            fPitchAverage[1] = MathLibrary.GetAverage(fPitchRead);
            fRollAverage[1] = MathLibrary.GetAverage(fRollRead);

            mainMenuForm.ex.ReadParallellOtherWayCalValues(mainMenuForm.ex.GetCurrentExcavatorName, out fCompassXRead, out fCompassYRead, out fCompassZRead, out fPitchRead, out fRollRead);
            fCompassXAverage[2] = MathLibrary.GetAverage(fCompassXRead);
            fCompassYAverage[2] = MathLibrary.GetAverage(fCompassYRead);
            fCompassZAverage[2] = MathLibrary.GetAverage(fCompassZRead);
            fPitchAverage[2] = MathLibrary.GetAverage(fPitchRead);
            fRollAverage[2] = MathLibrary.GetAverage(fRollRead);

            mainMenuForm.ex.ReadLastNintyDegreeRotationCalValues(mainMenuForm.ex.GetCurrentExcavatorName, out fCompassXRead, out fCompassYRead, out fCompassZRead, out fPitchRead, out fRollRead);
            fCompassXAverage[3] = MathLibrary.GetAverage(fCompassXRead);
            fCompassYAverage[3] = MathLibrary.GetAverage(fCompassYRead);
            fCompassZAverage[3] = MathLibrary.GetAverage(fCompassZRead);
            fPitchAverage[3] = MathLibrary.GetAverage(fPitchRead);
            fRollAverage[3] = MathLibrary.GetAverage(fRollRead);

            //calculate calibration values
            float OffsetX = MathLibrary.GetOffset(fCompassXAverage[0], fCompassXAverage[2]);
            // Offsets pair opposite headings, 0 with 2 and 1 with 3, giving one estimate for each
            // axis from each pair.
            float Offset_90DegX = MathLibrary.GetOffset(fCompassXAverage[1], fCompassXAverage[3]);
            float OffsetY = MathLibrary.GetOffset(fCompassYAverage[0], fCompassYAverage[2]);
            float Offset_90DegY = MathLibrary.GetOffset(fCompassYAverage[1], fCompassYAverage[3]);

            // Averaging the two pairs' estimates gives a single X offset and a single Y offset.
            float XOffset = (OffsetX + Offset_90DegX) / 2;
            float Offset90 = (OffsetY + Offset_90DegY) / 2;

                // Ranges use the same pairing as the offsets and are then averaged over the two
                // pairs.
                float XRange = MathLibrary.GetRange(fCompassXAverage[0], fCompassXAverage[2]);
                float Range90Deg = MathLibrary.GetRange(fCompassXAverage[1], fCompassXAverage[3]);
                float YRange = MathLibrary.GetRange(fCompassYAverage[0], fCompassYAverage[2]);
                float YRange90Deg = MathLibrary.GetRange(fCompassYAverage[1], fCompassYAverage[3]);

                // Example: X ranges of 2.0 and 2.2 average to 2.1; Y ranges of 1.9 and 2.3 also
                // average to 2.1, so fYToXRange is 1.0.
                float fXRange = (XRange + Range90Deg) / 2;
                float YRange90ToZXRange90 = (YRange + YRange90Deg) / 2;

            // X is the reference axis, so its ratio is fixed at 1 and only Y is scaled to match
            // it.
            float fXToYRange = 1;
            float fYToXRange = fXRange / YRange90ToZXRange90;


            //Calculation of light weight direction calibration
            Vector3 fUTurn_IntersectionPoint = new Vector3(0, 0, 0);

            // The loop is run mainly for the corrected per-heading points that
            // CalculateDirectionCompass returns through its ref arguments.
            float[] fDirection = new float[fCompassXPoint.Length];

            // A zero intersection point is passed in, because the real one is computed only from
            // these points afterwards.
            for (int i = 0; i < fCompassXPoint.Length; i++)
            {
                //[i] == 0 -> Carthesian 0, [i] == 1 -> U-turn 90, [i] == 2 -> Parallell reverse, [i] == 3 -> U-Turn 270
                fDirection[i] = MathLibrary.CalculateDirectionCompass(fCompassXAverage[i], fCompassYAverage[i],
                    fCompassZAverage[i], fPitchAverage[i], fRollAverage[i],
                    XOffset, fXToYRange, Offset90, fYToXRange, ZOffset, fXRangeOverZRange,
                    ref fCompassXPoint[i], ref fCompassYPoint[i], ref fCompassZPoint[i],
                    fUTurn_IntersectionPoint);
            }


            //calculating intersection point, based on 0 to 180 degrees is the most stable, then 90 to 270 degrees
            //points are turned around the wrong way to achieve this
            Microsoft.DirectX.Vector3 Point_1 = new Vector3(fCompassYPoint[0], fCompassZPoint[0], fCompassXPoint[0]);
            // Components go in as (Y, Z, X); the line through headings 0 and 2 is intersected with
            // the line through headings 1 and 3.
            Microsoft.DirectX.Vector3 Point_2 = new Vector3(fCompassYPoint[2], fCompassZPoint[2], fCompassXPoint[2]);
            Microsoft.DirectX.Vector3 Point_3 = new Vector3(fCompassYPoint[1], fCompassZPoint[1], fCompassXPoint[1]);
            Microsoft.DirectX.Vector3 Point_4 = new Vector3(fCompassYPoint[3], fCompassZPoint[3], fCompassXPoint[3]);
            // The result is written to fUTurn_IntersectionPoint by reference; if the call does not
            // set it, it keeps (0, 0, 0).
            MathLibrary.IfIntersectReturnIntersectionPoint(Point_1, Point_2, Point_3, Point_4, ref fUTurn_IntersectionPoint);


            // Pitch and roll offsets use the same opposite-heading pairing as the compass offsets.
            float fPitchOffset = MathLibrary.GetOffset(fPitchAverage[0], fPitchAverage[2]);
            float fPitchOffset_90Deg = MathLibrary.GetOffset(fPitchAverage[1], fPitchAverage[3]);
            float fRollOffset = MathLibrary.GetOffset(fRollAverage[0], fRollAverage[2]);
            float fRollOffset_90Deg = MathLibrary.GetOffset(fRollAverage[1], fRollAverage[3]);

            //calculating average offset value to reduce error (more errors come in the x direction)
            float fPitchOffset_Average = (fPitchOffset + fPitchOffset_90Deg) / 2;
            // For example, roll offsets of 0.4 and 0.6 give an average of 0.5, which is the value
            // stored.
            float fRollOffset_Average = (fRollOffset + fRollOffset_90Deg) / 2;


            //Saving the values in a new format  
            mainMenuForm.ex.WriteNewCompassValues(mainMenuForm.ex.GetCurrentExcavatorName, XOffset, fXToYRange, Offset90, fYToXRange, ZOffset, fXRangeOverZRange, fUTurn_IntersectionPoint);

            // Marks the excavator as calibrated with this method and stores the pitch, roll and
            // compass values with the normal sensor direction.
            mainMenuForm.ex.WriteCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName, true);
            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, fPitchOffset_Average, fRollOffset_Average, true, XOffset, Offset90, fXToYRange, fYToXRange, true, mainMenuForm.ex.SensorDirectionNormal, true);

            mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, true);

            // Leaves calibration mode as soon as the results are saved, while the form stays open
            // until OK is pressed.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
        }



        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // The flag is cleared for the whole tick and set again at the end, so a tick that
            // comes in while one is running does nothing.
            if (bDrawingFinished == true)
            {
                bDrawingFinished = false;

                if (bStartLogging)
                {
                    // An unchanged event count since the last tick means no sensor data arrived
                    // during the last second of logging.
                    if (iLastStartLoggicounter == iStartLoggingCounterWinTick)
                    {
                        // Back is made visible so the user can leave while the sensor is silent;
                        // logging stays on and resumes if data comes back.
                        iLastStartLoggicounter = iStartLoggingCounterWinTick;

                        //draw a no contact text
                        DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_NoContactSensor, this.Graphics_ZalriViaForm);
                        BackButton.Visible = true;
                    }
                    // Saves this tick's count for the comparison on the next tick.
                    iLastStartLoggicounter = iStartLoggingCounterWinTick;

                    // States with a sample limit show a progress bar; the open-ended 360 degree
                    // turn shows an animation.
                    switch (whereInCalibrationSequence)
                    {
                        case WhereInCalibrationSequence.TopOfBracketNormal:
                        case WhereInCalibrationSequence.TopOfBracketUpsideDown:
                        case WhereInCalibrationSequence.SetParallellFirstPoint:
                        case WhereInCalibrationSequence.Rotate90DeegresFirstPoint:
                        case WhereInCalibrationSequence.Rotate90DeegresBeltParallellOtherWay:
                        case WhereInCalibrationSequence.Rotate90DeegresSecondPoint:
                        case WhereInCalibrationSequence.Finished:
                            {
                                try
                                {
                                    // Example: 35 of 70 samples gives a filled width of
                                    // Math.Round(500 * 35 / 70) = 250 units inside the 500-unit
                                    // outline.
                                    lock (graphicsLock)
                                    {
                                        //empty rectangle
                                        this.Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite),
                                            SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                                        //fill rectangle so it shows the progress
                                        this.Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite),
                                            SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round(500d * iSampleCounter / iSampleLimitWhenStandingStillExcersises), 100), SizeAndLocationClass.AdjustMentType.Width));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex);
                                }

                                PictureBox_ZalriViaForm.Refresh();
                            }
                            break;
                        // Draws the start image when the counter is 0 and the middle image when it
                        // is 5; once it passes 10 it is set back to 0 and then incremented, so
                        // with one-second ticks the middle image comes back every 11 ticks.
                        case WhereInCalibrationSequence.TurningSensor360Deegres:
                            if (iDrawingCounter == 0)
                                DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Roate360DeegresTopOfBracket, this.Graphics_ZalriViaForm, ImageFileRetriever.Comp_Z_Cal_StartRotation());
                            else
                                if (iDrawingCounter == 5)
                                DrawCalibratingScreen(mainMenuForm.allTextStrings.Sensor_Roate360DeegresTopOfBracket, this.Graphics_ZalriViaForm, ImageFileRetriever.Comp_Z_Cal_MiddleRotation());

                            if (iDrawingCounter > 10)
                                iDrawingCounter = 0;
                            iDrawingCounter++;          //just to get a good looking animated picture
                            break;
                        default:
                            break;
                    }
                }
                // Set again even when nothing was drawn, so the next tick can run.
                bDrawingFinished = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // clean up.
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
            // Compass_AndPitchRollWhenNeededCalibrateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Compass_AndPitchRollWhenNeededCalibrateForm";
            this.Text = "Compass_AndPitchRollWhenNeededCalibrateForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
