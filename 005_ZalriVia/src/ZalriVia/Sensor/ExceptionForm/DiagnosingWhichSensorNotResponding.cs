/*
 * Shows a progress screen while the serial port supervisor checks which installed sensors respond,
 * then lists each sensor as OK or without contact and offers follow-up buttons. Construction
 * builds the bitmaps, the buttons and three parallel eight-slot arrays, subscribes to five
 * supervisor events and starts a one-second Windows Forms timer whose ticks call DrawScreen.
 * NewSensorChecked fills the result slots in arrival order, DrawScreen reveals at most one more
 * slot per tick, and IdentifyNonRespondingSensorsComplete marks every slot ready so the next tick
 * draws the final list and buttons. DrawScreen holds bDrawing true while it draws, and most
 * closing handlers spin until it is false before calling DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using ZalriVia.GraphicClasses;



using ZalriVia.Sensor.SerialPortIO;


namespace ZalriVia.Sensor.ExceptionForm
{
    /// <summary>
    /// Form that runs the sensor diagnosis display; it inherits Graphics_ZalriViaForm,
    /// Bitmap_ZalriViaForm, PictureBox_ZalriViaForm and mainMenuForm from ZalriViaForm, and all
    /// drawing goes into that bitmap.
    /// </summary>
    class DiagnosingWhichSensorNotResponding : ZalriViaForm
    {
        #region Definitions

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When true, the low battery handler writes a trace line to the console.
        /// </summary>
        private static bool bDEBUG = false;

        private System.Drawing.Rectangle DoneOfTaskRectangle = new Rectangle(30, 100, 400, 30);

        /// <summary>
        /// Makes the single key colour set in AddControlsAndCreateObjects transparent when either
        /// hourglass bitmap is drawn.
        /// </summary>
        ImageAttributes ColorToBeInvisible;
        /// <summary>
        /// Flips on every DrawScreen call while diagnosis runs, so the straight and tilted
        /// hourglass alternate once per timer tick.
        /// </summary>
        private bool bHourGlassStraight = true;
        Bitmap StraightHourGlassBitmap;
        Bitmap TiltedHourGlassBitmap;

        /// <summary>
        /// Layout positions in pixels: the heading sits at (30, 60), and the sensor rows start at
        /// (20, 150) and are spaced 40 apart, so row i is drawn at y = 150 + i * 40, for example
        /// row 2 at y = 230.
        /// </summary>
        float fDiagnoseLabelX = 30f;
        float fDiagnoseLabelY = 60f;
        float fSensorListXPos = 20f;
        float fSensorListYPos = 150f;
        float fDistanceBetweenColumns = 40f;
        /// <summary>
        /// X position of the OK or no-contact text, in the same row as the sensor name.
        /// </summary>
        float fSensorListOkOrNotXPos = 350f;

        PictureBoxButton DemoButton;
        PictureBoxButton RetryButton;
        PictureBoxButton DetailsButton;
        PictureBoxButton BackButton;

        Bitmap WarningBitmap;
        /// <summary>
        /// Set only by IdentifyNonRespondingSensorsComplete and cleared by RetryButton_Pressed; it
        /// switches DrawScreen from the progress view to the result view with buttons.
        /// </summary>
        bool bFinishedDiagnosing;
        Graphics WarningBitmapGraphcis;
        ImageAttributes WarningBitmapAttributes;

        Timer windowsFormsTimer;
        /// <summary>
        /// True for the whole time DrawScreen runs; the timer skips a redraw while it is set, and
        /// the closing handlers busy-wait on it before disposing.
        /// </summary>
        bool bDrawing;

        RectangleF SensorNotRespondingRectangle;

        /// <summary>
        /// Installed and enabled sensors in display order; row i of the list pairs this entry with
        /// the i-th result slot of the arrays below.
        /// </summary>
        SerialPortIO.enumTypeOfSensor[] enumTypeOfSensorArray;
        /// <summary>
        /// Result per arrival slot: true when the supervisor reported that sensor as dead.
        /// </summary>
        bool[] bSensorIsDeadArray;
        /// <summary>
        /// True once a slot has received a result; NewSensorChecked fills the first false entry, so
        /// slots fill strictly from index 0 upward.
        /// </summary>
        bool[] bSensorIsCheckedArray;
        string sSensorInQuestion;
        /// <summary>
        /// Index of the slot DrawScreen reveals next; it only grows and stops at the last index, 7.
        /// </summary>
        int iSensorToShow;
        /// <summary>
        /// Per slot, whether DrawScreen may show its result yet; this paces the reveal to one slot
        /// per tick even when several results arrive at once.
        /// </summary>
        bool[] bReadyToShow;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiagnosingWhichSensorNotResponding";
            this.Text = "DiagnosingWhichSensorNotResponding";
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor
        /// <summary>
        /// Raises the main menu's NumberSearchingForSensor counter and sets its
        /// bLogSensorDataPacketLoss flag before building the screen.
        /// </summary>
        internal DiagnosingWhichSensorNotResponding(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            mainMenuForm.NumberSearchingForSensor = mainMenuForm.NumberSearchingForSensor + 1;


            SensorNotRespondingRectangle = SizeAndLocationClass.AdjustToScreenSize(new RectangleF(30f, 100f, 400f, 400f));

            mainMenuForm.bLogSensorDataPacketLoss = true;

            AddControlsAndCreateObjects();
        }


        #endregion

        #region Functions

        /// <summary>
        /// Order matters here: the buttons and the three arrays must exist before the first
        /// DrawScreen call, because DrawScreen indexes the arrays and sets button visibility; the
        /// supervisor events are subscribed and the timer started only after that first frame.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                // Define buttons
                ButtonSettings();

                StraightHourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_128x128();
                TiltedHourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_Rotated90degCW_128x128();
                ColorToBeInvisible = new ImageAttributes();
                // SetColorKey with the same low and high colour makes exactly that one colour
                // transparent when the hourglass bitmaps are drawn with these attributes.
                ColorToBeInvisible.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));


                // The number of rows DrawScreen draws comes from this array, not from the
                // eight-slot arrays below.
                enumTypeOfSensorArray = mainMenuForm.serialPortSupervisor.GetInstalledAndEnabledSensors();

                // The arrays have a fixed capacity of eight slots; NewSensorChecked ignores any
                // result that arrives once all eight are filled.
                bSensorIsDeadArray = new bool[8];
                bSensorIsCheckedArray = new bool[8];
                bReadyToShow = new bool[8];
                for (int i = 0; i < bSensorIsCheckedArray.Length; i++)
                {
                    bSensorIsCheckedArray[i] = false;
                    bSensorIsDeadArray[i] = false;
                    bReadyToShow[i] = false;
                }

                // Copies the 128x128 warning image into a bitmap this form owns; DrawScreen later
                // scales it down to 30x30 beside the heading.
                WarningBitmap = new Bitmap(128, 128);
                WarningBitmapGraphcis = Graphics.FromImage(WarningBitmap);

                WarningBitmapGraphcis.DrawImage(CalriLio.PNGImageNamed.warning_128x128_wBackGroundBitmap(),
                    new Rectangle(0, 0, WarningBitmap.Width, WarningBitmap.Height),
                    new Rectangle(0, 0, 128, 128),
                    GraphicsUnit.Pixel);
                WarningBitmapAttributes = new ImageAttributes();
                // Same colour-key technique as for the hourglass, so the background colour of the
                // warning image is left out when it is drawn.
                WarningBitmapAttributes.SetColorKey(Color.FromArgb(93, 137, 198), Color.FromArgb(93, 137, 198));


                LabelSettings();
                DrawScreen();

                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete +=
                    new SerialPortSupervisor.IdentifyNonRespondingSensorsCompleteEventHandler(serialPortSupervisor_IdentifyNonRespondingSensorsComplete);

                mainMenuForm.serialPortSupervisor.NewSensorChecked +=
                    new SerialPortSupervisor.NewSensorCheckedEventHandler(serialPortSupervisor_NewSensorChecked);

                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException +=
                    new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);

                // Handle battery level crossing acceptable level
                mainMenuForm.serialPortSupervisor.LowBatteryWarning +=
                    new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);


                mainMenuForm.serialPortSupervisor.KillDiagnosingForm +=
                      new SerialPortSupervisor.KillDiagnosingFormEventHandler(serialPortSupervisor_KillDiagnosingForm);

                // A Windows Forms timer raises Tick on the UI thread; at 1000 ms the hourglass
                // flips and one more result is revealed each second.
                windowsFormsTimer = new Timer();

                windowsFormsTimer.Tick +=
                    new EventHandler(windowsFormsTimer_Tick);

                windowsFormsTimer.Interval = 1000;
                windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException ex)
            {
                // Disposes whichever buttons were already created, forces a full garbage
                // collection and then calls this method again from the start, which recreates the
                // buttons and bitmaps; each further OutOfMemoryException repeats the cleanup and
                // the call.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }
                if (RetryButton != null)
                {
                    RetryButton.Dispose();
                }
                if (DetailsButton != null)
                {
                    DetailsButton.Dispose();
                }
                if (DemoButton != null)
                {
                    DemoButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Ends the diagnosis when the supervisor reports a low battery: it stops the
        /// identification run, waits for any frame in progress, then closes the form.
        /// </summary>
        void serialPortSupervisor_LowBatteryWarning(EventArgs eventArgs)
        {
            if (bDEBUG)
            {
                Console.WriteLine("\n + + DiagnosingForm: _LowBatteryWarning");
            }

            if (mainMenuForm != null)
            {
                // Detaches itself first so that a second warning does not re-enter this handler
                // while the form is closing.
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -=
                    new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);
            }

            // IF battery can't take the diagnostic then it must be charged first 
            mainMenuForm.serialPortSupervisor.StopIdentifyNonRespondingSensors();

            // Busy-waits until DrawScreen has cleared bDrawing, so the bitmaps and buttons are not
            // disposed in the middle of a frame.
            do
            {
            }
            while (bDrawing == true);

            this.DisposeAndClose();
        }



        #region _SerialPortReadTimeOutException
        /// <summary>
        /// Closes the form after a serial read timeout; the form and timer are disabled first so no
        /// press or tick starts new work during shutdown.
        /// </summary>
        void serialPortSupervisor_SerialPortReadTimeOutException
    (
    EventArgs eventArgs,
    Exception ex
    )
        {

            this.Enabled = false;
            this.windowsFormsTimer.Enabled = false;

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -=
                    new SerialPortSupervisor.IdentifyNonRespondingSensorsCompleteEventHandler(serialPortSupervisor_IdentifyNonRespondingSensorsComplete);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -=
                    new SerialPortSupervisor.NewSensorCheckedEventHandler(serialPortSupervisor_NewSensorChecked);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                    new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            
            // Same wait on bDrawing as in the low battery handler before disposing.
            do
            {
            }
            while (bDrawing == true);

            this.DisposeAndClose();
        }
        #endregion



        /// <summary>
        /// Stores one result in the first empty slot; the sensor argument is not used, so the slot
        /// index reflects only the order in which results arrive.
        /// </summary>
        void serialPortSupervisor_NewSensorChecked
            (
            object sender, 
            enumTypeOfSensor sensor, 
            bool bSensorIsDead
            )
        {
            // Example: with slots 0 and 1 already checked, a dead report fills slot 2 with dead =
            // true; with all eight slots checked the loop finds no free slot and the result is
            // dropped.
            for (int i = 0; i < bSensorIsCheckedArray.Length; i++)
            {
                if (bSensorIsCheckedArray[i] == false)
                {
                    bSensorIsCheckedArray[i] = true;
                    bSensorIsDeadArray[i] = bSensorIsDead;
                    break;
                }
            }

        }

            

        /// <summary>
        /// Marks every slot ready at once, so the next tick draws all results together with the
        /// buttons instead of waiting one tick per slot.
        /// </summary>
        void serialPortSupervisor_IdentifyNonRespondingSensorsComplete(object sender)
        {
            for (int i = 0; i < bReadyToShow.Length; i++)
            {
                bReadyToShow[i] = true;
            }

            bFinishedDiagnosing = true;
        }



        /// <summary>
        /// Closes the form on request from the supervisor, after detaching this handler and waiting
        /// for any frame in progress.
        /// </summary>
        void serialPortSupervisor_KillDiagnosingForm(object sender)
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -=
                    new SerialPortSupervisor.KillDiagnosingFormEventHandler(serialPortSupervisor_KillDiagnosingForm);
            }

            do
            {
            }
            while (bDrawing == true);

            DisposeAndClose();
        }

        #region DisposeAndClose
        /// <summary>
        /// Common exit for every closing path: detaches all five supervisor handlers so no further
        /// callbacks reach a disposed form, stops the timer, disposes the owned bitmaps and
        /// buttons, detaches the tick and button handlers, then closes and disposes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -=
                    new SerialPortSupervisor.IdentifyNonRespondingSensorsCompleteEventHandler(serialPortSupervisor_IdentifyNonRespondingSensorsComplete);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -=
                    new SerialPortSupervisor.NewSensorCheckedEventHandler(serialPortSupervisor_NewSensorChecked);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                    new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -=
                    new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -=
                    new SerialPortSupervisor.KillDiagnosingFormEventHandler(serialPortSupervisor_KillDiagnosingForm);
            }

            // Stopped before the disposals below so that no tick can start DrawScreen on bitmaps
            // that are being disposed.
            windowsFormsTimer.Enabled = false;
            
            if (DemoButton!=null)  DemoButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            if (TiltedHourGlassBitmap != null) TiltedHourGlassBitmap.Dispose();
            if (StraightHourGlassBitmap != null) StraightHourGlassBitmap.Dispose();
            if (RetryButton != null) RetryButton.Dispose();
            if (WarningBitmap != null) WarningBitmap.Dispose();

            if (WarningBitmapGraphcis != null) WarningBitmapGraphcis.Dispose();

            if (BackButton != null) BackButton.Dispose();

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -=
                    new SerialPortSupervisor.IdentifyNonRespondingSensorsCompleteEventHandler(serialPortSupervisor_IdentifyNonRespondingSensorsComplete);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -=
                    new SerialPortSupervisor.NewSensorCheckedEventHandler(serialPortSupervisor_NewSensorChecked);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                    new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.LowBatteryWarning -=
                    new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.KillDiagnosingForm -=
                    new SerialPortSupervisor.KillDiagnosingFormEventHandler(serialPortSupervisor_KillDiagnosingForm);
            }

            if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (DemoButton != null)
                DemoButton.Pressed -= new EventHandler(DemoButton_Pressed);
            if (RetryButton != null)
                RetryButton.Pressed -= new EventHandler(RetryButton_Pressed);
            if (DetailsButton != null)
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);



            if (StraightHourGlassBitmap != null) StraightHourGlassBitmap.Dispose();
            if (TiltedHourGlassBitmap != null) TiltedHourGlassBitmap.Dispose();
            if (DemoButton != null) DemoButton.Dispose();
            if (RetryButton != null) RetryButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
            if (WarningBitmap != null) WarningBitmap.Dispose();
            if (WarningBitmapGraphcis != null) WarningBitmapGraphcis.Dispose();
            if (BackButton != null) BackButton.Dispose();

            // Final step; every release above has to run before the form itself is closed and
            // disposed.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion


        /// <summary>
        /// Skips the redraw while a previous DrawScreen call has not finished.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (bDrawing == false)
            {
                DrawScreen();
            }
        }

        /// <summary>
        /// Redraws the whole screen into the form bitmap on each tick: background, hourglass while
        /// running, the mode label, the heading and one row per installed sensor, then shows the
        /// bitmap in the picture box.
        /// </summary>
        private void DrawScreen()
        {

            bDrawing = true;
            // The red clear is fully covered by the background image, which is stretched over the
            // whole form bitmap.
            Graphics_ZalriViaForm.Clear(Color.Red);
            // Draw BackGround
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0,
                mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                GraphicsUnit.Pixel);

            if (bFinishedDiagnosing == false)
            {
                if (bHourGlassStraight == true)
                {
                    Graphics_ZalriViaForm.DrawImage(StraightHourGlassBitmap,
                        SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height),
                        SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                        0, 0, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = false;
                }
                else
                {
                    Graphics_ZalriViaForm.DrawImage(TiltedHourGlassBitmap,
                        SizeAndLocationClass.AdjustToScreenSize(new Rectangle(280, 180, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height),
                        SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                        0, 0, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height, GraphicsUnit.Pixel, ColorToBeInvisible);
                    bHourGlassStraight = true;
                }
            }


            // Show the tracking mode label
            LabelSettings();
  

            // Reveals the current slot; the bound check keeps the index inside the eight-slot
            // array.
            if (iSensorToShow < bReadyToShow.Length)
            {
                bReadyToShow[iSensorToShow] = true;
            }

            // Moves to the next slot only when the current one already has a result and is not the
            // last. Example: results for slots 0 and 1 arrive together; tick 1 reveals slot 0 and
            // moves to 1, tick 2 reveals slot 1 and moves to 2, and slot 2 waits until its result
            // has arrived.
            if ((bSensorIsCheckedArray[iSensorToShow] == true) &&
            (bSensorIsCheckedArray.Length != iSensorToShow + 1))
            {
                iSensorToShow++;
            }

            // Builds rows top to bottom; the first row whose slot has no result or is not yet
            // revealed shows the "diagnosing" text and the loop stops, so rows below it are not
            // drawn on this tick.
            for (int i = 0; i < enumTypeOfSensorArray.Length; i++)
            {
                #region _setting text - which sensor
                // Chooses the display name for the sensor type of row i; a type not listed here
                // keeps the name from the previous row.
                if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Boom;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Arm;

                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_ArmLaser;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_Bucket;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_PitchRoll;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_ArticBoom;
                }
                else if (enumTypeOfSensorArray[i] ==
                    ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor)
                {
                    sSensorInQuestion = mainMenuForm.allTextStrings.Sensor_TiltBucket;
                }
                #endregion

                // Show the retry and details button
                if (bFinishedDiagnosing == true)
                {
                    // Stops the ticks, so this finished frame stays on screen until Retry
                    // re-enables the timer; with no installed sensors the loop body never runs, so
                    // the timer keeps ticking and the buttons are not shown.
                    this.windowsFormsTimer.Enabled = false;
                    // Scans all eight dead flags; the first dead one shows Demo and Retry and
                    // hides Back, then breaks; if none is dead, the last pass leaves Back shown
                    // and Demo and Retry hidden. Unfilled slots are false and count as not dead.
                    for (int j = 0; j < bSensorIsDeadArray.Length; j++)
                    {
                        bReadyToShow[i] = true; // <-- Just making sure
                        if (bSensorIsDeadArray[j] == true)
                        {
                            BackButton.Visible = false;
                            BackButton.Enabled = false;

                            DemoButton.Visible = true;
                            DemoButton.Enabled = true;

                            RetryButton.Visible = true;
                            RetryButton.Enabled = true;
                            break;
                        }
                        else
                        {
                            // Show the back Button
                            BackButton.Visible = true;
                            BackButton.Enabled = true;

                            DemoButton.Visible = false;
                            DemoButton.Enabled = false;


                            RetryButton.Visible = false;
                            RetryButton.Enabled = false;
                        }
                    }

                    // Show the Details Button
                    DetailsButton.Enabled = true;
                    DetailsButton.Visible = true;

                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_DiagnosingComplete,
                                        FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), fDiagnoseLabelX, fDiagnoseLabelY);
                }
                else
                {
                    BackButton.Visible = false;
                    BackButton.Enabled = false;

                    DemoButton.Visible = false;
                    DemoButton.Enabled = false;

                    RetryButton.Visible = false;
                    RetryButton.Enabled = false;

                    DetailsButton.Enabled = false;
                    DetailsButton.Visible = false;
                }


                // While the check is still running, the heading is a warning icon followed by the
                // sensor-without-connection text.
                if (bFinishedDiagnosing == false)
                {

                    Graphics_ZalriViaForm.DrawImage(WarningBitmap,
                        new Rectangle((int)fDiagnoseLabelX - 10, (int)fDiagnoseLabelY, 30, 30),
                        0, 0, WarningBitmap.Width, WarningBitmap.Height, GraphicsUnit.Pixel,
                        WarningBitmapAttributes);


                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.allTextStrings.Sensor_SensorWithoutConnection,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        fDiagnoseLabelX + 20,
                        fDiagnoseLabelY);
                }


                // A row shows results only when its slot has a result and has been revealed;
                // otherwise it shows "diagnosing" plus the sensor name at that row's height.
                if ((bSensorIsCheckedArray[i] == false) ||
                    (bReadyToShow[i] == false))
                {
                    Graphics_ZalriViaForm.DrawString
                        (mainMenuForm.allTextStrings.Sensor_Diagnosing + " " + sSensorInQuestion,
                        FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        fSensorListXPos,
                        fSensorListYPos + (i * fDistanceBetweenColumns));
                    break;
                }
                else
                {
                    // Sensor name
                    Graphics_ZalriViaForm.DrawString
                        (sSensorInQuestion,
                        FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        fSensorListXPos,
                        fSensorListYPos + (i * fDistanceBetweenColumns));

                    // The dead flag of slot i selects the no-contact text or the OK text in the
                    // right-hand column.
                    if (bSensorIsDeadArray[i] == true)
                    {
                        Graphics_ZalriViaForm.DrawString
                         (mainMenuForm.allTextStrings.Sensor_NoContactSensor,
                          FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           fSensorListOkOrNotXPos,
                           fSensorListYPos + (i * fDistanceBetweenColumns));
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString
                          (mainMenuForm.allTextStrings.Navigation_OK,
                           FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            fSensorListOkOrNotXPos,
                            fSensorListYPos + (i * fDistanceBetweenColumns));
                    }
                }
            }

            // Assigns the finished bitmap to the picture box and forces a repaint, then raises and
            // focuses the form so it stays on top while diagnosis runs.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
            this.BringToFront();
            this.Focus();

            // Cleared last, after the picture box refresh, so the waiting closing handlers and the
            // timer see the frame as complete.
            bDrawing = false;
        }


        /// <summary>
        /// Draws the current machine mode text in small font, placed relative to the form location
        /// plus the tracking-label offsets from the graphic parameters.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Creates the four buttons through the main menu's button factory and attaches their
        /// Pressed handlers; DrawScreen sets which of them are visible.
        /// </summary>
        private void ButtonSettings()
        {

            // Back Button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Pressed Event
            this.BackButton.Pressed +=
                new EventHandler(BackButton_Pressed);

            // Demo
            DemoButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Pressed Event
            this.DemoButton.Pressed +=
                new EventHandler(DemoButton_Pressed);


            // Retry
            RetryButton = mainMenuForm.gmc.buttonMet.GetRetryButton(mainMenuForm, this);
            RetryButton.Visible = false;
            // Pressed Event
            this.RetryButton.Pressed +=
                new EventHandler(RetryButton_Pressed);


            // DetailsButton
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

            // Pressed Event
            this.DetailsButton.Pressed +=
                new EventHandler(DetailsButton_Pressed);
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Leaves the diagnosis: stops the timer and the result events, waits for any frame in
        /// progress, asks the main menu to show the no-contact warning, starts the supervisor's
        /// auto reconnect and closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            windowsFormsTimer.Enabled = false;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.IdentifyNonRespondingSensorsComplete -=
                    new SerialPortSupervisor.IdentifyNonRespondingSensorsCompleteEventHandler(serialPortSupervisor_IdentifyNonRespondingSensorsComplete);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorChecked -=
                    new SerialPortSupervisor.NewSensorCheckedEventHandler(serialPortSupervisor_NewSensorChecked);
            }

            // Same wait on bDrawing as in the other closing handlers, so the form is not disposed
            // in the middle of a frame.
            do
            {
            }
            while (bDrawing == true);

            mainMenuForm.bShowWarning = true;
            mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_NoContactSensor;
            mainMenuForm.serialPortSupervisor.SensorConnectionLostRunAutoReconnect();
            this.DisposeAndClose();
        }
        #endregion

        #region DemoButton_Pressed
        /// <summary>
        /// Sets the main menu to disconnect the sensors, starts auto reconnect with a reconnecting
        /// warning, and closes without waiting on bDrawing; because the timer is already stopped
        /// once the buttons are shown, no frame is being drawn then.
        /// </summary>
        private void DemoButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.bDisconnectSensors = true;
            mainMenuForm.serialPortSupervisor.SensorConnectionLostRunAutoReconnect();
            mainMenuForm.bShowWarning = true;
            mainMenuForm.sWarningString = mainMenuForm.allTextStrings.Sensor_TryingToReconectSensors;
            this.DisposeAndClose();
        }
        #endregion

        #region RetryButton_Pressed
        /// <summary>
        /// Restarts the diagnosis on the same form: all four buttons are disabled so none can be
        /// pressed during the new run, and the checked and ready flags are cleared so the slots
        /// fill again from index 0.
        /// </summary>
        private void RetryButton_Pressed(object sender, EventArgs e)
        {
            RetryButton.Enabled = false;
            BackButton.Enabled = false;
            DemoButton.Enabled = false;
            DetailsButton.Enabled = false;
            for (int i = 0; i < this.bSensorIsCheckedArray.Length; i++)
            {
                bSensorIsCheckedArray[i] = false;
                bReadyToShow[i] = false;
            }
            // Reset before the restart so the reveal runs from slot 0 again and DrawScreen goes
            // back to the hourglass view.
            iSensorToShow = 0;
            bFinishedDiagnosing = false;
            // The supervisor runs the check again; its results arrive through NewSensorChecked.
            mainMenuForm.serialPortSupervisor.StartIdentifyNonRespondingSensors();
            // Needed because DrawScreen disabled the timer when the previous run finished.
            windowsFormsTimer.Enabled = true;

        }
        #endregion

        #region DetailsButton_Pressed
        /// <summary>
        /// Disables this form and opens the details form, passing this form to it; nothing in this
        /// method re-enables this form.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            Form detailInformationForm = new TellReasonsWhySensorsNotConnected(mainMenuForm, this);
            detailInformationForm.Visible = true;
            detailInformationForm.Activate();
        }
        #endregion

    }
}
