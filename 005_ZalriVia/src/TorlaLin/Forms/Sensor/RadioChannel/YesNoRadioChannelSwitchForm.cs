/*
 * Asks the user whether to switch the sensors to a chosen radio channel, runs the switch through
 * mainMenuForm.serialPortSupervisor, and shows its progress. The form subscribes to the
 * supervisor's ChangeRFChannelProgress and ChangeRFChannelComplete events. Progress events fill
 * per-sensor status strings, while a one-second timer redraws the screen through DrawScreen, which
 * alternates two hour glass bitmaps and then calls LabelSettings for the texts. A few flags
 * (bRadioChannelSwitchOnGoing, bChangeRFChannelComplete, bRF_Change_Failed) are read by
 * ButtonSettings and LabelSettings to pick which buttons and texts to show. A failed sensor stops
 * the timer and offers Retry or Back; completion opens RadioChannelSwitchSuccessfulForm or
 * PrepareRadioChannelSwitchForm and closes this form through DisposeAndClose.
 */
using System;

//For Forms
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

//For PictureBoxButton
using TorlaLin.Controls;

//For FontClass, SizeAndLocationClass
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

//For serial ports.
using TorlaLin.DrawingClasses.DataClasses_SerialPorts;

using TorlaLin.DrawingClasses.DataClasses_JobSite;


//For MainMenuForm
using TorlaLin.Forms.MainMenu;







namespace TorlaLin.Forms.Sensor.RadioChannel
{
    /// <summary>
    /// The constructor used decides the flow: either the user is first asked with Yes and No
    /// buttons, or the switch starts as soon as the form is built.
    /// </summary>
    public class YesNoRadioChannelSwitchForm : ZalriViaForm
    {
        /// <summary>
        /// When true, the progress, completion and Back handlers write trace lines to the console;
        /// while false those writes are skipped.
        /// </summary>
        static readonly bool bDEBUG = false;

        /// <summary>
        /// Set only by the completion handler. Once true, DrawScreen stops drawing the hour glass,
        /// ButtonSettings hides Yes and No, and LabelSettings takes the branch that clears to black
        /// and shows the final result.
        /// </summary>
        private bool bChangeRFChannelComplete = false;


        /// <summary>
        /// Copy of the success flag passed to the completion handler, read by LabelSettings to
        /// choose between the success text and the try-again text.
        /// </summary>
        private bool bChangeRFChannelSuccessful = false;


        /// <summary>
        /// Set by the progress handler when any sensor reports a failure, and cleared by
        /// RetryButton_Pressed. While true, ButtonSettings shows only Retry and Back, and
        /// LabelSettings draws only the try-again text, with no per-sensor lines.
        /// </summary>
        private bool bRF_Change_Failed = false;

        /// <summary>
        /// Colour key applied when the hour glass bitmaps are drawn, so that pixels of one exact
        /// colour are left out and the background shows through.
        /// </summary>
        private ImageAttributes ColorToBeInvisible = null;

        /// <summary>
        /// The two hour glass frames that DrawScreen alternates; they are loaded in
        /// AddControlsAndCreateObjects and disposed in DisposeAndClose.
        /// </summary>
        private Bitmap StraightHourGlassBitmap = null, TiltedHourGlassBitmap = null;

        /// <summary>
        /// True for the span of a DrawScreen call. DisposeAndClose waits for it to fall back to
        /// false before disposing the bitmaps and picture box that DrawScreen draws with.
        /// </summary>
        private bool bDrawing = false;

        /// <summary>
        /// Variables to keep track of the RF change status of each sensor.
        /// 
        /// RFchangeStatusSensor1 <--> Sensor ID 001 <--> Boom board
        /// RFchangeStatusSensor2 <--> Sensor ID 002 <--> PitchRoll board
        /// RFchangeStatusSensor3 <--> Sensor ID 003 <--> ArticBoom board
        /// RFchangeStatusSensor4 <--> Sensor ID 004 <--> ArmLaser board
        /// RFchangeStatusSensor5 <--> Sensor ID 005 <--> Bucket board
        /// RFchangeStatusSensor6 <--> Sensor ID 006 <--> TiltBucket board
        /// 
        /// A sensor whose status is not UNKNOWN_EXIT_LOOP has its status
        /// message drawn on the screen.
        /// </summary>
        private enumRFchangeStatus RFchangeStatusSensor1 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP,
                                   RFchangeStatusSensor2 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP,
                                   RFchangeStatusSensor3 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP,
                                   RFchangeStatusSensor4 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP,
                                   RFchangeStatusSensor5 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP,
                                   RFchangeStatusSensor6 = enumRFchangeStatus.UNKNOWN_EXIT_LOOP;


        /// <summary>
        /// Holds the message to the user of the status of the RF change
        /// of each sensor.
        /// </summary>
        private string sRFchangeStatusSensor1 = "",
                       sRFchangeStatusSensor2 = "",
                       sRFchangeStatusSensor3 = "",
                       sRFchangeStatusSensor4 = "",
                       sRFchangeStatusSensor5 = "",
                       sRFchangeStatusSensor6 = "";


        /// <summary>
        /// Selects which hour glass frame the next DrawScreen draws; each draw flips it, so with
        /// the 1000 ms timer the picture changes once per second.
        /// </summary>
        private bool bHourGlassStraight = true;


        /// <summary>
        /// Channel handed to serialPortSupervisor.ChangeRadioChannel. The NONE_EXIT initial value
        /// is replaced in both constructors by the incoming channel.
        /// </summary>
        private readonly TorlaLin.Sensor.enumRadioChannelNumber selectedRadioChannel = TorlaLin.Sensor.enumRadioChannelNumber.NONE_EXIT;

        /// <summary>
        /// Fixed in the constructor. ButtonSettings reads it to decide whether Yes and No are
        /// offered, AddControlsAndCreateObjects to decide whether to start at once, and
        /// BackButton_Pressed to decide which form comes next.
        /// </summary>
        private readonly enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Constructor1_Default asks first with Yes and No; Constructor2_PromptingUser starts the
        /// switch without asking.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_PromptingUser,
        }

        /// <summary>
        /// Created by ButtonSettings through mainMenuForm.gmc.buttonMet the first time each is
        /// needed; later calls only show or hide them.
        /// </summary>
        private PictureBoxButton YesButton = null, NoButton = null, RetryButton = null, BackButton = null;

        /// <summary>
        /// Drives the animation, each tick calling DrawScreen. It is enabled when a switch starts
        /// or is retried, and disabled on failure, on completion and in DisposeAndClose.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer = null;

        /// <summary>
        /// True from the moment ChangeRadioChannel is called, or Retry is pressed, until a failure
        /// or completion is reported. While true and not complete, LabelSettings shows the wait
        /// text and the per-sensor lines, and ButtonSettings hides Yes and No.
        /// </summary>
        private bool bRadioChannelSwitchOnGoing = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="selectedRadioChannelIncoming"></param>
        public YesNoRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming, TorlaLin.Sensor.enumRadioChannelNumber selectedRadioChannelIncoming)
        {
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, which reaches the
            // window settings, the button factory, the background bitmap and the serial port
            // supervisor through it.
            mainMenuForm = mainMenuFormIncoming;

            selectedRadioChannel = selectedRadioChannelIncoming;

            // In this mode AddControlsAndCreateObjects only shows the question with Yes and No;
            // nothing is sent to the sensors until YesButton_Pressed.
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="selectedRadioChannelIncoming"></param>
        /// <param name="bDummyBool"></param>
        public YesNoRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming, TorlaLin.Sensor.enumRadioChannelNumber selectedRadioChannelIncoming, bool bDummyBool)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            selectedRadioChannel = selectedRadioChannelIncoming;

            // In this mode AddControlsAndCreateObjects draws the first frame, calls
            // ChangeRadioChannel and starts the timer straight away. ButtonSettings creates no Yes
            // or No for it, and Back later just closes the form.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_PromptingUser;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Sets up the window, buttons, images, timer and event subscriptions, and in the prompting
        /// mode also starts the switch. Both constructors call it, and it calls itself again after
        /// an OutOfMemoryException.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Runs while every flag is still false, so it creates Yes and No in the default
                // mode and creates no button in the prompting mode.
                ButtonSettings();

                StraightHourGlassBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.hourglass_Green_128x128();
                TiltedHourGlassBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128();

                // SetColorKey with the same low and high colour makes exactly that one RGB value
                // transparent whenever DrawImage is given these attributes.
                ColorToBeInvisible = new System.Drawing.Imaging.ImageAttributes();
                ColorToBeInvisible.SetColorKey(System.Drawing.Color.FromArgb(62, 113, 8), System.Drawing.Color.FromArgb(62, 113, 8));

                
                // Draws the question text onto the form bitmap, since no switch flag is set yet.
                LabelSettings(false);

                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                // Created disabled; it ticks every 1000 ms only once a switch begins and Enabled
                // is set.
                windowsFormsTimer.Interval = 1000;

                // Subscribing before ChangeRadioChannel is called below lets the progress and
                // completion events of this switch reach the form. Both are removed again on No,
                // Back, completion and close.
                mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete += new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
                mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress += new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress);

                if (ClassCreatedBy == enumClassCreatedBy.Constructor2_PromptingUser)
                {
                    // The first frame is drawn before bRadioChannelSwitchOnGoing is set, so it
                    // still shows the question text; the wait text and sensor lines appear from
                    // the first timer tick one second later.
                    DrawScreen();
                    mainMenuForm.serialPortSupervisor.ChangeRadioChannel(selectedRadioChannel);
                    bRadioChannelSwitchOnGoing = true;

                    windowsFormsTimer.Enabled = true;
                }
            }
            catch (OutOfMemoryException e)
            {
                // After running out of memory, the user is shown the current managed memory
                // figure. The picture box and any buttons are then disposed, a full collection is
                // forced, and the whole setup runs again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + (GC.GetTotalMemory(false)).ToString());


                //First dispose of all things consuming memory.
                PictureBox_ZalriViaForm.Dispose();
                if(YesButton != null) YesButton.Dispose();
                if (NoButton != null) NoButton.Dispose();
                if (RetryButton != null) RetryButton.Dispose();
                if (BackButton != null) BackButton.Dispose();

                // WaitForPendingFinalizers after Collect lets the finalizers of released objects
                // run before the setup is repeated.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                //To get rid of the compiler warning
                e.ToString();

                AddControlsAndCreateObjects();
            }
        }


        public override void DisposeAndClose()
        {
            // Tears the form down on its own thread. A call from another thread is passed to the
            // UI thread with Invoke, and an ObjectDisposedException from that Invoke, raised when
            // the form is already gone, is only logged.
            if (base.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(DisposeAndClose));
                }
                catch (System.ObjectDisposedException e)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(e);
                }
            }
            else
            {
                // Stopping the timer first keeps new ticks from starting DrawScreen while the
                // form's resources are being released.
                windowsFormsTimer.Enabled = false;

                // After unsubscribing, later supervisor events no longer call into this form.
                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
                
                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress);
                
                // Spins until DrawScreen clears bDrawing, so the bitmaps and picture box below are
                // not disposed while a frame is being drawn.
                while (bDrawing)
                {
                    //wait for the bDrawing in the DrawScreen to finish
                }

                if (TiltedHourGlassBitmap != null) TiltedHourGlassBitmap.Dispose();
                if (StraightHourGlassBitmap != null) StraightHourGlassBitmap.Dispose();

                if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null) YesButton.Dispose();
                if (NoButton != null) NoButton.Dispose();
                if (RetryButton != null) RetryButton.Dispose();
                if (BackButton != null) BackButton.Dispose();
                if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick);

                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
                
                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress);

                // Detaches the Pressed handler from each button that was created.
                if(RetryButton != null) RetryButton.Pressed -= new System.EventHandler(RetryButton_Pressed);
                if (BackButton != null) BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
                if (YesButton != null) YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);
                if (NoButton != null) NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);

                if (StraightHourGlassBitmap != null)
                    StraightHourGlassBitmap.Dispose();

                if (TiltedHourGlassBitmap != null)
                    TiltedHourGlassBitmap.Dispose();

                if (PictureBox_ZalriViaForm != null)
                    PictureBox_ZalriViaForm.Dispose();

                if (YesButton != null)
                    YesButton.Dispose();

                if (NoButton != null)
                    NoButton.Dispose();

                if (RetryButton != null)
                    RetryButton.Dispose();

                if (BackButton != null)
                    BackButton.Dispose();

                // CloseAndDispose comes last, after the form's bitmaps, picture box, buttons and
                // handlers have been released.
                ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
            }
        }





        /// <summary>
        /// Draws the texts telling the user the status of the RF channel change.
        /// </summary>
        /// <param name="bRepaint"></param>
        private void LabelSettings(bool bRepaint)
        {
            // With bRepaint the background is drawn again first, covering the previous texts and
            // hour glass. DrawScreen passes false because it has just drawn the background itself.
            if (bRepaint)
            {
                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                    new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), System.Drawing.GraphicsUnit.Pixel);
            }

            // A failure overrides every other state and shows only the try-again text at the top.
            if (bRF_Change_Failed) //RF channel change failure.
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeFailedTryAgain,
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50f,
                                                            mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            }
            else//Not a radio change failure.
            {

                // Before completion the text depends on whether a switch is running: the question
                // while waiting for Yes, otherwise the wait text plus one line for each sensor
                // that has reported.
                if (!bChangeRFChannelComplete)
                {
                    if (!bRadioChannelSwitchOnGoing)
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_AreYouSureYouWantToChangeRadioChannel,
                                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50f,
                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_WaitWhileChangingRadioChannel,
                                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50f,
                                                            mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        
                        // Sensor lines are stacked 40 units apart before screen scaling: sensor 6
                        // at 120, 5 at 160, 4 at 200, 3 at 240, 2 at 280 and 1 at 320, below the
                        // heading at 50. A sensor still at UNKNOWN_EXIT_LOOP leaves its row empty.
                        // Example: after reports from sensors 1 and 3 only, rows 320 and 240 carry
                        // text and the rest stay blank.
                        if (RFchangeStatusSensor6 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor6,
                                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 120f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }

                        if (RFchangeStatusSensor5 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor5,
                                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 160f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }

                        if (RFchangeStatusSensor4 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor4,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 200f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }

                        if (RFchangeStatusSensor3 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor3,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 240f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }

                        if (RFchangeStatusSensor2 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor2,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 280f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }

                        if (RFchangeStatusSensor1 != enumRFchangeStatus.UNKNOWN_EXIT_LOOP)
                        {
                            Graphics_ZalriViaForm.DrawString(sRFchangeStatusSensor1,
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 320f,
                                                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                        }
                    }
                }
                else
                {
                    // After completion the screen is cleared to black, dropping the background and
                    // hour glass, and only the success or try-again text is drawn. Invalidate then
                    // asks the picture box to repaint.
                    Graphics_ZalriViaForm.Clear(Color.Black);

                    if (bChangeRFChannelSuccessful)
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeSuccessful,
                                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50f,
                                                         mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Radio_RFchangeFailedTryAgain,
                                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 50f,
                                                            mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }

                    PictureBox_ZalriViaForm.Invalidate();
                }
            }

            // Refresh repaints the picture box at once, so the change shows even when no
            // DrawScreen follows, as after a failure with the timer stopped.
            if (bRepaint)
            {
                PictureBox_ZalriViaForm.Refresh();
            }
        }






        /// <summary>
        /// Shows, hides or creates the buttons to match the flags. A button not yet among the
        /// form's controls is obtained from mainMenuForm.gmc.buttonMet with this form passed in,
        /// and gets its Pressed handler at creation; a button already present is only made visible
        /// or hidden.
        /// </summary>
        private void ButtonSettings()
        {
            // In the failure state only Retry and Back are offered, and the method returns before
            // Yes and No are touched.
            if (bRF_Change_Failed) //RF channel change failure.
            {
                //Show
                if (this.Controls.Contains(RetryButton))
                {
                    RetryButton.Visible = true;
                    RetryButton.BringToFront();
                }
                else
                {
                    RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);

                    RetryButton.Pressed += new EventHandler(RetryButton_Pressed);
                    RetryButton.BringToFront();
                }

                if (this.Controls.Contains(BackButton))
                {
                    BackButton.Visible = true;
                    BackButton.BringToFront();
                }
                else
                {
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    BackButton.BringToFront();
                }
                
                return;
            }




            // Outside the failure state Retry and Back are hidden but kept, ready to be shown
            // again by a later failure.
            if (this.Controls.Contains(RetryButton))
            {
                RetryButton.Visible = false;
                RetryButton.SendToBack();
            }

            if (this.Controls.Contains(BackButton))
            {
                BackButton.Visible = false;
                BackButton.SendToBack();
            }


            if (!bChangeRFChannelComplete)
            {
                // While a switch runs, Yes and No are hidden.
                if (bRadioChannelSwitchOnGoing)
                {
                    if (this.Controls.Contains(YesButton))
                    {
                        YesButton.Visible = false;
                        YesButton.SendToBack();
                    }

                    if (this.Controls.Contains(NoButton))
                    {
                        NoButton.Visible = false;
                        NoButton.SendToBack();
                    }
                }
                else
                {
                    // Only the default mode offers Yes and No; the switch has no case for
                    // Constructor2_PromptingUser, so that mode shows no button here.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            if (this.Controls.Contains(YesButton))
                            {
                                YesButton.Visible = true;
                                YesButton.BringToFront();
                            }
                            else
                            {
                                //Create and show the YES button.
                                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

                                YesButton.Pressed += new EventHandler(YesButton_Pressed);
                            }


                            if (this.Controls.Contains(NoButton))
                            {
                                NoButton.Visible = true;
                                NoButton.BringToFront();
                            }
                            else
                            {
                                //Create and show the NO button.
                                NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);

                                NoButton.Pressed += new EventHandler(NoButton_Pressed);
                            }
                            break;
                    }
                }
            }
            else
            {//bChangeRFChannelComplete = true
                // After completion Yes and No stay hidden.
                if (this.Controls.Contains(YesButton))
                {
                    YesButton.Visible = false;
                    YesButton.SendToBack();
                }

                if (this.Controls.Contains(NoButton))
                {
                    NoButton.Visible = false;
                    NoButton.SendToBack();
                }
            }
        }



        /// <summary>
        /// Each tick redraws the whole screen, which advances the hour glass and picks up any new
        /// sensor lines.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            DrawScreen();
        }


        /// <summary>
        /// Draws the background and, while the change is not complete,
        /// alternates between the straight and the tilted hour glass.
        /// </summary>
        private void DrawScreen()
        {
            // Builds one full frame on the form bitmap in a fixed order: background, hour glass,
            // texts, then Refresh to put it on screen. bDrawing brackets the whole frame so
            // DisposeAndClose can wait for it.
            bDrawing = true;

            // The red clear is covered by the background image, which is stretched from its own
            // size onto the whole form bitmap.
            Graphics_ZalriViaForm.Clear(System.Drawing.Color.Red);
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                                new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), System.Drawing.GraphicsUnit.Pixel);


            if (!bChangeRFChannelComplete)
            {
                // Example: calls 1, 3 and 5 draw the straight frame and calls 2, 4 and 6 the
                // tilted one, both placed at (280, 180) scaled to the screen, with the colour key
                // applied.
                if (bHourGlassStraight)
                {
                    
                    Graphics_ZalriViaForm.DrawImage(StraightHourGlassBitmap,
                                                    SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height),
                                                                                            SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                                                    0, 0, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height,
                                                    GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = false;
                }
                else
                {
                    Graphics_ZalriViaForm.DrawImage(TiltedHourGlassBitmap,
                                                    SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height),
                                                                                            SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                                                    0, 0, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height,
                                                    GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = true;
                }
            }


            // The texts are drawn last so they sit over the background and hour glass.
            LabelSettings(false);
            PictureBox_ZalriViaForm.Refresh();

            // Bringing the form forward on every frame keeps it above other windows while the
            // switch runs.
            this.BringToFront();

            bDrawing = false;
        }

        /// <summary>
        /// Called when the serial port supervisor has finished changing the RF channel.
        /// 
        /// The call may come from another thread, so it is invoked on the form's thread.
        /// A System.ObjectDisposedException raised because the form has already been
        /// disposed is logged.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="bRFchangeSuccessful"></param>
        void serialPortSupervisor_ChangeRFChannelComplete(object sender, bool bRFchangeSuccessful)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.serialPortSupervisor_ChangeRFChannelComplete(sender, bRFchangeSuccessful);
                    }));
                }
                catch (System.ObjectDisposedException e)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(e);
                }
            }
            else
            {
                // Unsubscribing here, before anything else, means a second completion is not
                // handled while this form is being replaced.
                if (mainMenuForm != null)
                    mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
                
                if (bDEBUG)
                    System.Console.WriteLine("\nYesNoRadioChannelSwitchForm.ChangeRFChannelComplete(): bRFchangeSuccessful = " + bRFchangeSuccessful.ToString());



                // The flags are set and the timer stopped before the next form is opened, so no
                // tick redraws the hour glass during the hand-over.
                bChangeRFChannelSuccessful = bRFchangeSuccessful;

                windowsFormsTimer.Enabled = false;
                bChangeRFChannelComplete = true;
                bRadioChannelSwitchOnGoing = false;

                // The next form is made visible and activated before this one is closed, so a
                // screen stays shown throughout: success goes to RadioChannelSwitchSuccessfulForm,
                // failure back to PrepareRadioChannelSwitchForm.
                if (bRFchangeSuccessful)
                {
                    RadioChannelSwitchSuccessfulForm radioChannelSwitchSuccessfulForm =
                                    new RadioChannelSwitchSuccessfulForm(mainMenuForm);

                    radioChannelSwitchSuccessfulForm.Visible = true;
                    radioChannelSwitchSuccessfulForm.Activate();

                    DisposeAndClose();
                }
                else
                {
                    PrepareRadioChannelSwitchForm prepareRadioChannelSwitchForm =
                                    new PrepareRadioChannelSwitchForm(mainMenuForm);

                    prepareRadioChannelSwitchForm.Visible = true;
                    prepareRadioChannelSwitchForm.Activate();

                    DisposeAndClose();
                }
            }
        }


        /// <summary>
        /// Used to update status of which sensor is being addressed and if the
        /// change has been either successful or not.
        /// 
        /// iSensorNumber = 1 to 6 corresponds to sensor ID 001 to sensor ID 006.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iSensorNumber"></param>
        /// <param name="bRFchangeSuccessful"></param>
        void serialPortSupervisor_ChangeRFChannelProgress(object sender, int iSensorNumber, bool bRFchangeSuccessful)
        {
            if(bDEBUG)
                System.Console.WriteLine("\n_ChangeRFChannelProgress(): iSensorNumber = " +  iSensorNumber.ToString() + ", bRFchangeSuccessful = " + bRFchangeSuccessful.ToString());

            // A success only records the text and status; the new line appears at the next timer
            // tick. Example: sensor 3 succeeding sets its text to Radio_RFisOK, " : ",
            // Sensor_ArticBoom, a space and Sensor_Sensor, drawn in the row at 240. A number
            // outside 1 to 6 matches no case and changes nothing.
            if (bRFchangeSuccessful)
            {
                switch(iSensorNumber)
                {
                    case 1:
                        sRFchangeStatusSensor1 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor1 = enumRFchangeStatus.RF_Change_Successful;
                        break;

                    case 2:
                        sRFchangeStatusSensor2 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor2 = enumRFchangeStatus.RF_Change_Successful;
                        break;

                    case 3:
                        sRFchangeStatusSensor3 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_ArticBoom + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor3 = enumRFchangeStatus.RF_Change_Successful;
                        break;

                    case 4:
                        sRFchangeStatusSensor4 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_ArmLaser + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor4 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 5:
                        sRFchangeStatusSensor5 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_Bucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor5 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                    case 6:
                        sRFchangeStatusSensor6 = mainMenuForm.allTextStrings.Radio_RFisOK + " : " + mainMenuForm.allTextStrings.Sensor_TiltBucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor;
                        RFchangeStatusSensor6 = enumRFchangeStatus.RF_Change_Successful;
                        break;
                }
            }
            else//bRFchangeSuccessful = false.
            {
                // Any failing sensor puts the whole form into the failure state, even a number
                // outside 1 to 6 that matches no case below. A failed sensor's text is its name, a
                // space, Sensor_Sensor and "...", without the OK prefix.
                bRF_Change_Failed = true;

                switch (iSensorNumber)
                {
                    case 1:
                        sRFchangeStatusSensor1 = mainMenuForm.allTextStrings.Sensor_Boom + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor1 = enumRFchangeStatus.RF_Change_Failed;
                        break;

                    case 2:
                        sRFchangeStatusSensor2 = mainMenuForm.allTextStrings.Sensor_PitchRoll +" " + mainMenuForm.allTextStrings.Sensor_Sensor  + "...";
                        RFchangeStatusSensor2 = enumRFchangeStatus.RF_Change_Failed;
                        break;

                    case 3:
                        sRFchangeStatusSensor3 = mainMenuForm.allTextStrings.Sensor_ArticBoom + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor3 = enumRFchangeStatus.RF_Change_Failed;
                        break;

                    case 4:
                        sRFchangeStatusSensor4 = mainMenuForm.allTextStrings.Sensor_ArmLaser + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor4 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 5:
                        sRFchangeStatusSensor5 = mainMenuForm.allTextStrings.Sensor_Bucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor5 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                    case 6:
                        sRFchangeStatusSensor6 = mainMenuForm.allTextStrings.Sensor_TiltBucket + " " + mainMenuForm.allTextStrings.Sensor_Sensor + "...";
                        RFchangeStatusSensor6 = enumRFchangeStatus.RF_Change_Failed;
                        break;
                }




                // The timer is stopped and the switch marked as neither running nor complete.
                // ButtonSettings then swaps in Retry and Back, and LabelSettings(true) repaints
                // the background with the try-again text, which also removes the hour glass.
                windowsFormsTimer.Enabled = false;
                bChangeRFChannelComplete = false;
                bRadioChannelSwitchOnGoing = false;

                ButtonSettings();
                LabelSettings(true);
            }
        }


        /// <summary>
        /// Starts the switch from the asking mode. DrawScreen runs before
        /// bRadioChannelSwitchOnGoing is set, so this frame still shows the question;
        /// ButtonSettings afterwards hides Yes and No, and the timer takes over the animation.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            DrawScreen();
            mainMenuForm.serialPortSupervisor.ChangeRadioChannel(selectedRadioChannel);
            bRadioChannelSwitchOnGoing = true;

            ButtonSettings();
            windowsFormsTimer.Enabled = true;
        }



        /// <summary>
        /// Declines the switch: the events are unsubscribed, the user is sent back to
        /// PrepareRadioChannelSwitchForm, and this form closes. Nothing is sent to the supervisor.
        /// </summary>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
            
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress);
            
            new PrepareRadioChannelSwitchForm(mainMenuForm) { Visible = true}.Activate();

            DisposeAndClose();
        }



        /// <summary>
        /// Tells the supervisor to try again, then leaves the failure state and marks the switch as
        /// running before DrawScreen, so the first frame already shows the wait text. Sensor
        /// statuses are not reset, so every row reported before the failure, the failed one
        /// included, is drawn again.
        /// </summary>
        void RetryButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.RF_Switch_Status(TorlaLin.Sensor.enumRF_Switch_Failed_UserDecidedTo.TryAgain);
            bRF_Change_Failed = false;
            bRadioChannelSwitchOnGoing = true;
            DrawScreen();
            ButtonSettings();
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Tells the supervisor to abort, unsubscribes from its events and leaves. A form built in
        /// the default mode returns to PrepareRadioChannelSwitchForm; one built in the prompting
        /// mode just closes and opens no other form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if(bDEBUG)
                System.Console.WriteLine("\nYesNoRadioChannelSwitchForm.BackButton_Pressed() calls serialPortSupervisor.RF_Switch_Status(Abort).");

            mainMenuForm.serialPortSupervisor.RF_Switch_Status(TorlaLin.Sensor.enumRF_Switch_Failed_UserDecidedTo.Abort);

            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.ChangeRFChannelComplete -= new SerialPortSupervisor.ChangeRFChannelCompleteEventHandler(serialPortSupervisor_ChangeRFChannelComplete);
            
            if (mainMenuForm != null)
                mainMenuForm.serialPortSupervisor.ChangeRFChannelProgress -= new SerialPortSupervisor.ChangeRFChannelProgressEventHandler(serialPortSupervisor_ChangeRFChannelProgress);
            
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    new PrepareRadioChannelSwitchForm(mainMenuForm) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_PromptingUser:
                    DisposeAndClose();
                    break;
            }
        }





        /// <summary>
        /// Per-sensor state. UNKNOWN_EXIT_LOOP means no report yet and keeps the sensor's row
        /// empty; the progress handler sets the other two values.
        /// </summary>
        private enum enumRFchangeStatus
        {
            RF_Change_Successful,
            RF_Change_Failed,
            UNKNOWN_EXIT_LOOP
        }






        private enum enumCurrentlyDisplayingPB
        {
            IllustrationPB1,
            IllustrationPB2,
            EXIT
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, then always hands on to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Sets a 638 by 455 client area with DPI-based scaling and scrolling enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // YesNoRadioChannelSwitchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "YesNoRadioChannelSwitchForm";
            this.Text = "YesNoRadioChannelSwitchForm";
            this.ResumeLayout(false);

        }
    }
}
