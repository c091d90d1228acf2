/*
 * Shows a "please wait" screen with a rocking hourglass while the serial-port supervisor verifies,
 * reconfigures or restores the sensor chain, and closes itself when the supervisor signals an end.
 * AddControlsAndCreateObjects loads the two hourglass bitmaps, subscribes to seven supervisor
 * events, draws the first frame and starts a one-second timer. Each tick redraws the background,
 * alternates the straight and tilted hourglass, and picks the message from the last reason
 * received. VerifyingRadioConnection events change that reason and, when adding a sensor, record
 * the outcome and may show a success or failure form. DisposeAndClose waits on the shared bDrawing
 * flag until any frame still being drawn is finished, reports the add-sensor result to the
 * supervisor at most once, and releases bitmaps, handlers and the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using TalraZo.Serialization;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;

namespace ZalriVia.Sensor.VerifyConnectionForm
{
    internal class VerifyingRadioConnectionForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Chooses which bitmap the next DrawScreen uses; every call flips it, so the two images
        /// alternate.
        /// </summary>
        bool bHourGlassStraight = true;
        /// <summary>
        /// Static switch for the console trace lines; it is false here, so no traces are written.
        /// </summary>
        static bool bDEBUG = false;
        /// <summary>
        /// True while DrawScreen is running. The closing paths loop until it is false so that the
        /// bitmaps are not disposed in the middle of a draw. It starts true and becomes false at
        /// the end of the first DrawScreen.
        /// </summary>
        bool bDrawing = true;
        /// <summary>
        /// Holds a colour key, so the hourglass pixels of one exact colour are drawn transparent
        /// over the background.
        /// </summary>
        System.Drawing.Imaging.ImageAttributes ColorToBeInvisible;
        System.Drawing.Bitmap StraightHourGlassBitmap;
        System.Drawing.Bitmap TiltedHourGlassBitmap;
        string sLabelHeadline;
        string sLabelBody;
        
        /// <summary>
        /// Serial number of the sensor being handled; it is only passed on to the success and
        /// failure forms.
        /// </summary>
        string sSerialNumber;
        System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Makes sure that at most one success or failure form is opened, even if the same reason
        /// arrives more than once.
        /// </summary>
        bool bVerifyShown = false;

        /// <summary>
        /// Set once the outcome of an add-sensor attempt is known; DisposeAndClose then reports
        /// bSensorSuccessfullyAdded to the supervisor.
        /// </summary>
        bool bFire_ResultOfAddingSensor_Event_OnDispose;
        bool bSensorSuccessfullyAdded;
        /// <summary>
        /// Guards the report so that it is sent only once, even if DisposeAndClose runs more than
        /// once.
        /// </summary>
        bool bResultOfAddingSensor_Event_Fired;

        /// <summary>
        /// Latest status from the SensorCommunicationStatus event; EXIT_NOT_SET until the first
        /// status arrives.
        /// </summary>
        enumSensorCommunicationStatus sensorSTATUS = enumSensorCommunicationStatus.EXIT_NOT_SET;
        /// <summary>
        /// Chooses the message text in DrawScreen; it comes from the constructor and is then
        /// replaced by every VerifyingRadioConnection event.
        /// </summary>
        enumReasonForReconfiguringOrVerifyingSensorChain
            reasonForReconfiguringOrVerifyingSensorChain;

        /// <summary>
        /// The serial number, main menu form and reason are stored before
        /// AddControlsAndCreateObjects because its first DrawScreen call reads the main menu form
        /// and the reason.
        /// </summary>
        internal VerifyingRadioConnectionForm(MainMenuForm mainMenuFormIncoming,
            enumReasonForReconfiguringOrVerifyingSensorChain reasonIncoming,
            string sSerialNumberIncoming)
        {
            InitializeComponent();

            sSerialNumber = sSerialNumberIncoming;

            mainMenuForm = mainMenuFormIncoming;
            reasonForReconfiguringOrVerifyingSensorChain = reasonIncoming;
            AddControlsAndCreateObjects();
        }

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyingRadioConnectionForm";
            this.Text = "VerifyingRadioConnectionForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Bitmaps and the colour key are created before the first DrawScreen that uses them. The
        /// first frame is drawn before the timer is enabled so the screen is not blank during the
        /// first second. On OutOfMemoryException it shows two message boxes, frees the picture box,
        /// forces a full collection and runs the whole setup again.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.StraightHourGlassBitmap = PNGImageNamed.hourglass_Green_128x128();
                this.TiltedHourGlassBitmap = PNGImageNamed.hourglass_Green_Rotated90degCW_128x128();

                ColorToBeInvisible = new System.Drawing.Imaging.ImageAttributes();
                // Giving the same colour as both the low and the high end of the key makes only
                // that single colour transparent.
                ColorToBeInvisible.SetColorKey(System.Drawing.Color.FromArgb(62, 113, 8),
                    System.Drawing.Color.FromArgb(62, 113, 8));

                // Every subscribed handler except SensorCommunicationStatus and some
                // VerifyingRadioConnection reasons ends in DisposeAndClose.
                mainMenuForm.serialPortSupervisor.NewSensorData
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException);
                mainMenuForm.serialPortSupervisor.VerifyingRadioConnection
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection);
                mainMenuForm.serialPortSupervisor.LowBatteryWarning
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);
                mainMenuForm.serialPortSupervisor.CloseVerifyingRadioForm
                    += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.CloseVerifyingRadioFormEventHandler(serialPortSupervisor_CloseVerifyingRadioForm);
                mainMenuForm.serialPortSupervisor.SensorCommunicationStatus
                    += new SerialPortSupervisor.SensorCommunicationStatusHandler(serialPortSupervisor_SensorCommunicationStatus);

                this.windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                // One-second ticks show each hourglass image for one second, so a full
                // straight-and-tilted cycle takes two seconds.
                this.windowsFormsTimer.Interval = 1000;

                DrawScreen();

                this.windowsFormsTimer.Enabled = true;
            }
            catch (OutOfMemoryException oEx)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                oEx.ToString();
                AddControlsAndCreateObjects();
            }

        }
        /// <summary>
        /// Clears the main menu's wheel-loader flag, detaches the handlers that would call this
        /// method again, waits for drawing to stop, sends the add-sensor result if one is pending,
        /// frees the bitmaps and closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Resetting bBecauseOfChangeWheelLoader means a later verification screen shows the
            // default texts unless the flag is set again.
            mainMenuForm.bBecauseOfChangeWheelLoader = false;

            if (mainMenuForm != null)
            {
                // These handlers all call DisposeAndClose, so removing them first keeps further
                // supervisor events from starting another close while this one waits.
                mainMenuForm.serialPortSupervisor.NewSensorData
                             -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException
                             -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException
                    -= new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.VerifyingRadioConnection
                    -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection);
            }

            windowsFormsTimer.Enabled = false; // To prevent new calls, while waiting for the old calls to finish
            // Spins until bDrawing is false, that is until a DrawScreen already in progress has
            // finished with the bitmaps that are disposed below.
            do { }
            while (bDrawing == true);

            // Reports only when an outcome was recorded and not yet sent. For example, after
            // FailedToAdd_SensorIsDead the flag is true and the outcome is false, so
            // Fire_ResultOfAddingSensor_Event(false) is called exactly once.
            if (this.bFire_ResultOfAddingSensor_Event_OnDispose == true && this.bResultOfAddingSensor_Event_Fired == false)
            {
                // The guard is set before the call so that a close re-entered from the
                // supervisor's handlers cannot report a second time.
                bResultOfAddingSensor_Event_Fired = true;

                if (VerifyingRadioConnectionForm.bDEBUG) System.Console.WriteLine("\nVerifyingRadioConnectionForm calls serialPortSupervisor.Fire_ResultOfAddingSensor_Event()");

                mainMenuForm.serialPortSupervisor.Fire_ResultOfAddingSensor_Event(bSensorSuccessfullyAdded);
            }

            if (TiltedHourGlassBitmap != null)
                TiltedHourGlassBitmap.Dispose();
            if (StraightHourGlassBitmap != null)
                StraightHourGlassBitmap.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Lets the main menu know that the verifying form is no longer open.
            mainMenuForm.Set_bVerifyingRadioConnectionFormOpen = false;

            #region An exact copy of the statements from [DisposeAndClose()]
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData
                             -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException
                             -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SensorsNotRespondingException
                    -= new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.VerifyingRadioConnection
                    -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection);
            }

            // LowBatteryWarning, CloseVerifyingRadioForm and SensorCommunicationStatus are
            // detached only in this block, not in the first group above.
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.LowBatteryWarning
                    -= new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.CloseVerifyingRadioForm
                    -= new SerialPortSupervisor.CloseVerifyingRadioFormEventHandler(serialPortSupervisor_CloseVerifyingRadioForm);
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SensorCommunicationStatus
                    -= new SerialPortSupervisor.SensorCommunicationStatusHandler(serialPortSupervisor_SensorCommunicationStatus);
            }

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (StraightHourGlassBitmap != null)
                StraightHourGlassBitmap.Dispose();

            if (TiltedHourGlassBitmap != null)
                TiltedHourGlassBitmap.Dispose();
                
            // Closing happens last, after all handlers are detached and all bitmaps are freed.
            UseFulDisposeMethods.CloseAndDispose(this);
            #endregion
            
        }

        /// <summary>
        /// Acts on the outcome reasons, then always stores the reason so the next frame shows its
        /// text. Reasons not listed in the switch, such as DisablingSensor3, only change the
        /// message: on the next tick the body becomes Sensor_DisablingSensor3.
        /// </summary>
        void serialPortSupervisor_VerifyingRadioConnection(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason)
        {
            switch (reason)
            {
                // Success hides this form but leaves it open, so the timer keeps running until a
                // later close. The handler is detached first so that a repeated success event is
                // ignored.
                case enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded:
                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.VerifyingRadioConnection
                            -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection);
                    }

                    if (this.bVerifyShown == false)
                    {
                        bVerifyShown = true;

                        // During a wheel-loader change no success form is shown and no result is
                        // flagged, so DisposeAndClose sends no add-sensor report in that case.
                        if (mainMenuForm.bBecauseOfChangeWheelLoader == false)
                        {
                            // The success form receives this form as well as the serial number.
                            TellAddSensorSuccesfulForm topForm = new TellAddSensorSuccesfulForm(this.mainMenuForm, sSerialNumber, this);
                            topForm.Visible = true;
                            topForm.Activate();
                            bFire_ResultOfAddingSensor_Event_OnDispose = true;
                        }
                    }
                    
                    this.Visible = false;
                    // The outcome is recorded as true in both branches, but it is only reported
                    // when the flag above was set.
                    bSensorSuccessfullyAdded = true;

                    break;
                // Closes the form without recording any outcome.
                case enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed:
                    DisposeAndClose();
                    break;
                // A dead sensor shows the failure form once, then records a false outcome and
                // closes at once, which makes DisposeAndClose report false.
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead:
                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.VerifyingRadioConnection
                            -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection);
                    }

                    if (this.bVerifyShown == false)
                    {
                        bVerifyShown = true;
                        TellAddSensorNotSuccesfulForm topForm = new TellAddSensorNotSuccesfulForm(this.mainMenuForm, sSerialNumber, this);
                        topForm.Visible = true;
                        topForm.Activate();
                        this.Visible = false;
                    }
                    this.bFire_ResultOfAddingSensor_Event_OnDispose = true;
                    this.bSensorSuccessfullyAdded = false;
                    DisposeAndClose();
                    break;

                // Without a coordinator no form is shown; a false outcome is recorded and reported
                // through DisposeAndClose.
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator:
                    this.bFire_ResultOfAddingSensor_Event_OnDispose = true;
                    this.bSensorSuccessfullyAdded = false;

                    DisposeAndClose();
                    break;
            }
            // Stored after the switch, so the next DrawScreen already uses the text for this
            // reason.
            reasonForReconfiguringOrVerifyingSensorChain = reason;
        }

        /// <summary>
        /// The supervisor asks directly for this form to close.
        /// </summary>
        void serialPortSupervisor_CloseVerifyingRadioForm(object sender, EventArgs e)
        {
            DisposeAndClose();
        }
        /// <summary>
        /// The arrival of sensor data ends the wait, so the form closes.
        /// </summary>
        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            DisposeAndClose();
        }
        /// <summary>
        /// A serial-port read time-out ends the wait; the exception is not examined.
        /// </summary>
        void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            DisposeAndClose();
        }
        /// <summary>
        /// Sensors that do not respond also end the wait.
        /// </summary>
        void serialPortSupervisor_SensorsNotRespondingException(object sender, EventArgs e)
        {
            DisposeAndClose();
        }

        void serialPortSupervisor_LowBatteryWarning(EventArgs eventArgs)
        {
            if (bDEBUG) System.Console.WriteLine("\n + + VerifyRadioForm: _LowBatteryWarning");
            // NB: This is an exception to what we would do normally upon a LowBatteryWarning.
            // However, this is an exceptional case, as it is very likely that we catch a LowBatteryWarning
            // while a sensor is added, and then we must EXIT this form, but we need to catch the
            // LowBatteryWarning event message.
            if (mainMenuForm != null)
            {
                // Detaching this handler first stops a second warning from starting another close
                // while this one is running.
                mainMenuForm.serialPortSupervisor.LowBatteryWarning
                    -= new SerialPortSupervisor.LowBatteryWarningEventHandler(
                    serialPortSupervisor_LowBatteryWarning);
            }

            // Waits until any frame in progress is finished; DisposeAndClose waits on the same
            // flag again.
            do { }
            while (bDrawing == true);

            DisposeAndClose();
        }

        /// <summary>
        /// Only stores the status; nothing else happens here.
        /// </summary>
        void serialPortSupervisor_SensorCommunicationStatus(object sender, enumSensorCommunicationStatus status)
        {
            sensorSTATUS = status;
        }

        /// <summary>
        /// Brings the form to the front once a second and draws the next frame. bDrawing is set
        /// around the call as well as inside DrawScreen.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            this.BringToFront();
            bDrawing = true;

            DrawScreen();
            bDrawing = false;
        }
        /// <summary>
        /// Draws a complete frame on each call. The main menu's undisturbed background is scaled
        /// over the whole form bitmap, which erases the previous hourglass and text. Then the
        /// hourglass is drawn and the flag toggled, the texts are picked by reason, and the picture
        /// box is refreshed.
        /// </summary>
        void DrawScreen()
        {
            bDrawing = true;
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
               new System.Drawing.Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height),
              new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
               System.Drawing.GraphicsUnit.Pixel);

            if (this.bHourGlassStraight == true)
            {
                // Draws at (280, 180) in 96-dpi units with the bitmap's own size. LocationAndWidth
                // adjustment scales it to the screen, and the colour key hides the keyed colour.
                Graphics_ZalriViaForm.DrawImage(this.StraightHourGlassBitmap,
                    SizeAndLocationClass.AdjustToScreenSize(
                    new System.Drawing.Rectangle( // note the units are in 96 dpi
                        280, 180, // The location of the upper left corner of the destination rectangle
                        this.StraightHourGlassBitmap.Width, //Width in 96 dpi of the destination rectangle
                        this.StraightHourGlassBitmap.Height //Height in 96 dpi of the destination rectangle
                        ),
                        SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                    0, 0, // x- and y-coordinate of the upper-left corner of the source rectangle.
                    this.StraightHourGlassBitmap.Width, // width of the source rectangle.
                    this.StraightHourGlassBitmap.Height, // height of the source rectangle.
                    System.Drawing.GraphicsUnit.Pixel,
                    this.ColorToBeInvisible);
                this.bHourGlassStraight = false;
            }
            else
            {
                Graphics_ZalriViaForm.DrawImage(this.TiltedHourGlassBitmap,
                    SizeAndLocationClass.AdjustToScreenSize(
                    new System.Drawing.Rectangle( // note the units are in 96 dpi
                        280, 180, // The location of the upper left corner of the destination rectangle
                        this.TiltedHourGlassBitmap.Width, //Width in 96 dpi of the destination rectangle
                        this.TiltedHourGlassBitmap.Height //Height in 96 dpi of the destination rectangle
                        ),
                        SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                    0, 0, // x- and y-coordinate of the upper-left corner of the source rectangle.
                    this.TiltedHourGlassBitmap.Width, // width of the source rectangle.
                    this.TiltedHourGlassBitmap.Height, // height of the source rectangle.
                    System.Drawing.GraphicsUnit.Pixel,
                    this.ColorToBeInvisible);
                this.bHourGlassStraight = true;
            }

            // The headline is always Sensor_PleaseWait; only the body changes. For a reason
            // missing from this switch, the texts from the previous frame are kept.
            switch (reasonForReconfiguringOrVerifyingSensorChain)
            {
                case enumReasonForReconfiguringOrVerifyingSensorChain.StartupVerification:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    break;
                // With the wheel-loader flag set, the body joins the "successfully added" and
                // "reconfiguring chain" strings on two lines. Without it, the same start-up text
                // as StartupVerification is used.
                case enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor:
                    if (mainMenuForm.bBecauseOfChangeWheelLoader == false)
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    }
                    else
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded + "\n"
                            + mainMenuForm.allTextStrings.Sensor_Reconfiguring_SensorChain;
                    }

                    break;
                // Same choice as AddingSensor: the two-line added-and-reconfiguring text only
                // during a wheel-loader change.
                case enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded:
                    if (mainMenuForm.bBecauseOfChangeWheelLoader == false)
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    }
                    else
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded + "\n"
                            + mainMenuForm.allTextStrings.Sensor_Reconfiguring_SensorChain;
                    }
                    break;
                // The deleting text is shown only during a wheel-loader change; otherwise the
                // start-up verification text is used.
                case enumReasonForReconfiguringOrVerifyingSensorChain.DeletingSensor:
                    if (mainMenuForm.bBecauseOfChangeWheelLoader == false)
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    }
                    else
                    {
                        sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                        sLabelBody = mainMenuForm.allTextStrings.Sensor_DeletingSensor;
                    }
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_RestorAfterFailingToAddSensor;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.Restoring_Chain:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_Restoring_SensorChain;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3andEnablingSensor6:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3andEnablingSensor6;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3andSensor6:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3andSensor6;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3andDisablingSensor6:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3andDisablingSensor6;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3andSensor6:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3andSensor6;
                    break;
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor6:
                    sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait;
                    sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor6;
                    break;
            }
            // The headline goes at y = 40 in 20-point type and the body at y = 120 in 16-point
            // type, both in 96-dpi units scaled to the screen.
            Graphics_ZalriViaForm.DrawString(sLabelHeadline,
                 ZalriVia.GraphicClasses.SizeAndLocationClass.AdjustToScreenSize(ZalriVia.GraphicClasses.FontClass.Font_Regular_20f),
                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40,
                              mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                              mainMenuForm.graphicParameters.EntireScreenLabelHeight)
                        )
                 );
            Graphics_ZalriViaForm.DrawString(sLabelBody,
                 ZalriVia.GraphicClasses.SizeAndLocationClass.AdjustToScreenSize(ZalriVia.GraphicClasses.FontClass.Font_Regular_16f),
                 new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                 SizeAndLocationClass.AdjustToScreenSize(
                        new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 120,
                              mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                              mainMenuForm.graphicParameters.EntireScreenLabelHeight)
                        )
                 );
                 
            // Repaints the picture box so the newly drawn frame appears on screen, then clears
            // bDrawing so that waiting close paths can continue.
            this.PictureBox_ZalriViaForm.Refresh();
            bDrawing = false;
        }
    }
}
