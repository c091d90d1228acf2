/*
 * Shows a waiting screen while the sensor chain is verified or reconfigured over the radio link. A
 * one-second timer redraws an alternating straight and tilted hourglass over the main menu's
 * background, with a headline and body text chosen from the current reason. Events from the main
 * menu's serial port supervisor decide when the form closes, and all of them end in
 * DisposeAndClose. An outcome arriving through the VerifyingRadioConnection event can open a
 * success or failure form and record a result, which DisposeAndClose reports back to the
 * supervisor at most once. The bDrawing flag is shared between drawing and closing, so bitmaps are
 * not disposed while a frame is being drawn.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor
{
    /// <summary>
    /// Depends on the constructor receiving a main menu form whose serialPortSupervisor, background
    /// bitmap, text strings and graphic parameters are all in place, because every step below reads
    /// them.
    /// </summary>
    public class VerifyingRadioConnectionForm : ZalriViaForm
    {
        /// <summary>
        /// Static and set to true, so the console traces in DisposeAndClose and the low battery
        /// handler are always written.
        /// </summary>
        private static bool bDEBUG = true;
        /// <summary>
        /// The same color key is applied to both hourglass images when they are drawn.
        /// </summary>
        private ImageAttributes ColorToBeInvisible;
        private Bitmap StraightHourGlassBitmap;
        private Bitmap TiltedHourGlassBitmap;

        /// <summary>
        /// Flipped on every DrawScreen call, so with a 1000 ms timer the image alternates straight,
        /// tilted, straight and so on, once per second.
        /// </summary>
        private bool bHourGlassStraight = true;
        /// <summary>
        /// Starts true and is set true for the span of each DrawScreen call. DisposeAndClose and
        /// the low battery handler spin until it is false. The first DrawScreen call in
        /// AddControlsAndCreateObjects clears it before the timer starts.
        /// </summary>
        private bool bDrawing = true;

        private string sLabelHeadline;
        private string sLabelBody;
        private string sSerialNumber;

        private Timer windowsFormsTimer;

        /// <summary>
        /// Holds the last status delivered by the supervisor's SensorCommunicationStatus event,
        /// starting at EXIT_NOT_SET.
        /// </summary>
        private enumSensorCommunicationStatus sensorSTATUS = enumSensorCommunicationStatus.EXIT_NOT_SET;

        /// <summary>
        /// Ensures the success or failure form is created no more than once for this form.
        /// </summary>
        private bool bVerifyShown = false;
        /// <summary>
        /// Set by the outcome cases of the VerifyingRadioConnection handler. Together with
        /// bResultOfAddingSensor_Event_Fired it makes DisposeAndClose raise
        /// Fire_ResultOfAddingSensor_Event at most once, passing bSensorSuccessfullyAdded.
        /// </summary>
        private bool bFire_ResultOfAddingSensor_Event_OnDispose = false;
        private bool bSensorSuccessfullyAdded = false;
        private bool bResultOfAddingSensor_Event_Fired = false;

        /// <summary>
        /// Chosen at construction and overwritten at the end of each VerifyingRadioConnection
        /// event. DrawScreen picks its text from it, and its initial value decides whether
        /// NewSensorData is subscribed.
        /// </summary>
        private enumReasonForReconfiguringOrVerifyingSensorChain reasonForReconfiguringOrVerifyingSensorChain;

        private IContainer components = null;

        /// <summary>
        /// AddControlsAndCreateObjects reads mainMenuForm and the reason, so both must be assigned
        /// before it is called.
        /// </summary>
        public VerifyingRadioConnectionForm(MainMenuForm mainMenuFormIncoming, enumReasonForReconfiguringOrVerifyingSensorChain reasonIncoming, string sSerialNumberIncoming)
        {
            this.InitializeComponent();
            this.sSerialNumber = sSerialNumberIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.reasonForReconfiguringOrVerifyingSensorChain = reasonIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // These bitmaps are disposed again in DisposeAndClose, so they must stay owned by
                // this form.
                this.StraightHourGlassBitmap = ImageFileRetriever.hourglass_Green_128x128();
                this.TiltedHourGlassBitmap = ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128();

                this.ColorToBeInvisible = new ImageAttributes();
                // With a key whose low and high bounds are both the same color, only pixels of
                // exactly that RGB value are left undrawn, so the background shows through them.
                this.ColorToBeInvisible.SetColorKey(Color.FromArgb(62, 113, 8), Color.FromArgb(62, 113, 8));

                // When adding a sensor, incoming sensor data must not end the wait. For every
                // other reason, the first NewSensorData event closes the form.
                if (this.reasonForReconfiguringOrVerifyingSensorChain != enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor)
                {
                    this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                }
                this.mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(this.serialPortSupervisor_SerialPortReadTimeOutException);
                this.mainMenuForm.serialPortSupervisor.SensorsNotRespondingException += new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(this.serialPortSupervisor_SensorsNotRespondingException);
                this.mainMenuForm.serialPortSupervisor.VerifyingRadioConnection += new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(this.serialPortSupervisor_VerifyingRadioConnection);
                this.mainMenuForm.serialPortSupervisor.LowBatteryWarning += new SerialPortSupervisor.LowBatteryWarningEventHandler(this.serialPortSupervisor_LowBatteryWarning);
                this.mainMenuForm.serialPortSupervisor.CloseVerifyingRadioForm += new SerialPortSupervisor.CloseVerifyingRadioFormEventHandler(this.serialPortSupervisor_CloseVerifyingRadioForm);

                this.mainMenuForm.serialPortSupervisor.SensorCommunicationStatus += new SerialPortSupervisor.SensorCommunicationStatusHandler(this.serialPortSupervisor_SensorCommunicationStatus);
                // A Windows Forms timer raises Tick on the UI thread, so each redraw runs on the
                // same thread as the form's other UI work.
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Interval = 1000;
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);

                // The first frame is drawn before the timer starts, so the text and hourglass
                // appear at once rather than after one second.
                DrawScreen();
                windowsFormsTimer.Start();
            }
            catch (OutOfMemoryException e)
            {
                // After showing two message boxes, it disposes the picture box, forces a
                // collection and waits for finalizers. It then calls itself again, so a repeated
                // failure lands in this same handler again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        
        /// <summary>
        /// Supervisor events may arrive on another thread. In that case the call is re-run on the
        /// UI thread through Invoke. If the form is already disposed, the resulting
        /// ObjectDisposedException is logged and the call returns.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.InvokeRequired == true)
            {
                try { this.Invoke(new MethodInvoker(this.DisposeAndClose)); }
                catch (ObjectDisposedException ex) { ZalriVia.Common.Logging.ExceptionLogger.LogToFile(ex); }
                return;
            }

            // Resets the main menu's wheel loader flag, which the success branch and DrawScreen
            // read to choose their behavior and text.
            mainMenuForm.bBecauseOfChangeWheelLoader = false;

            // These four subscriptions are removed before the wait below, so the events that close
            // the form stop arriving while it is shutting down.
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.SensorsNotRespondingException -= new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.VerifyingRadioConnection -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection); }

            // Stops further ticks, then waits until any DrawScreen in progress has cleared
            // bDrawing, so the bitmaps disposed below are not in use.
            windowsFormsTimer.Enabled = false;
            do{} while (bDrawing);

            // For example, after FailedToAdd_SensorIsDead both flags lead here once with
            // bSensorSuccessfullyAdded false. A second DisposeAndClose call skips the block
            // because the fired flag is already true.
            if (this.bFire_ResultOfAddingSensor_Event_OnDispose && this.bResultOfAddingSensor_Event_Fired == false)
            {
                bResultOfAddingSensor_Event_Fired = true;
                if (bDEBUG) { Console.WriteLine("\nVerifyingRadioConnectionForm calls serialPortSupervisor.Fire_ResultOfAddingSensor_Event()"); }
                mainMenuForm.serialPortSupervisor.Fire_ResultOfAddingSensor_Event(this.bSensorSuccessfullyAdded);
            }

            // Frees the hourglass images and the picture box. The same calls are repeated after
            // the full unsubscribe below.
            if (TiltedHourGlassBitmap != null) { TiltedHourGlassBitmap.Dispose(); }
            if (StraightHourGlassBitmap != null) { StraightHourGlassBitmap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            // Tells the main menu that this form is no longer open.
            mainMenuForm.bVerifyingRadioConnectionFormOpen = false;

            // Removes all seven supervisor subscriptions, including LowBatteryWarning,
            // CloseVerifyingRadioForm and SensorCommunicationStatus, which were not removed above.
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.SensorsNotRespondingException -= new SerialPortSupervisor.SensorsNotRespondingExceptionEventHandler(serialPortSupervisor_SensorsNotRespondingException); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.VerifyingRadioConnection -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.LowBatteryWarning -= new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.CloseVerifyingRadioForm -= new SerialPortSupervisor.CloseVerifyingRadioFormEventHandler(serialPortSupervisor_CloseVerifyingRadioForm); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.SensorCommunicationStatus -= new SerialPortSupervisor.SensorCommunicationStatusHandler(serialPortSupervisor_SensorCommunicationStatus); }

            // Detaches the tick handler; the timer itself was already disabled above.
            if (windowsFormsTimer != null) { windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (StraightHourGlassBitmap != null) { StraightHourGlassBitmap.Dispose(); }
            if (TiltedHourGlassBitmap != null) { TiltedHourGlassBitmap.Dispose(); }

           // The final step, which closes and disposes the form itself.
           ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Handles an outcome or instruction from the supervisor. It runs on the UI thread, and the
        /// incoming reason is stored after the switch.
        /// </summary>
        private void serialPortSupervisor_VerifyingRadioConnection(object sender, enumReasonForReconfiguringOrVerifyingSensorChain reason)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    serialPortSupervisor_VerifyingRadioConnection(sender, reason);
                }));
                return;
            }
            switch (reason)
            {
                case enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded:
                    {
                        // Unsubscribes first so a repeated success event cannot show a second form
                        // or close again through this path.
                        if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.VerifyingRadioConnection -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection); }
                        if (bVerifyShown == false)
                        {
                            bVerifyShown = true;
                            // During a wheel loader change no success form is shown and
                            // bFire_ResultOfAddingSensor_Event_OnDispose stays as it was. In the
                            // normal case the success form is shown and the result, true, is
                            // reported when the form is disposed.
                            if (this.mainMenuForm.bBecauseOfChangeWheelLoader == false)
                            {
                                TellAddSensorSuccesfulForm tellAddSensorSuccesfulForm = new TellAddSensorSuccesfulForm(mainMenuForm, this.sSerialNumber, this);

                                tellAddSensorSuccesfulForm.Visible = true;

                                tellAddSensorSuccesfulForm.Activate();
                                bFire_ResultOfAddingSensor_Event_OnDispose = true;
                            }
                        }
                        this.Visible = false;
                        this.bSensorSuccessfullyAdded = true;
                        this.DisposeAndClose();
                        break;
                    }
                // Closes without touching the result flags, so no result event is raised unless an
                // earlier outcome requested one.
                case enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed:
                    {
                        this.DisposeAndClose();
                        break;
                    }
                // Shows the failure form once, and always requests a false result on dispose.
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead:
                    {
                        if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.VerifyingRadioConnection -= new SerialPortSupervisor.VerifyingRadioConnectionEventHandler(serialPortSupervisor_VerifyingRadioConnection); }
                        if (bVerifyShown == false)
                        {
                            bVerifyShown = true;
                            TellAddSensorNotSuccesfulForm tellAddSensorNotSuccesfulForm = new TellAddSensorNotSuccesfulForm(mainMenuForm, sSerialNumber, this);

                            tellAddSensorNotSuccesfulForm.Visible = true;

                            tellAddSensorNotSuccesfulForm.Activate();
                            this.Visible = false;
                        }
                        this.bFire_ResultOfAddingSensor_Event_OnDispose = true;
                        this.bSensorSuccessfullyAdded = false;
                        this.DisposeAndClose();
                        break;
                    }
                // Closes with a false result but without showing a failure form.
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator:
                    {
                        this.bFire_ResultOfAddingSensor_Event_OnDispose = true;
                        this.bSensorSuccessfullyAdded = false;
                        this.DisposeAndClose();
                        break;
                    }
            }
            // In the closing cases this runs after DisposeAndClose has returned. For any other
            // reason it only changes the text; for example, Restoring_Chain makes the next tick
            // show Sensor_Restoring_SensorChain.
            this.reasonForReconfiguringOrVerifyingSensorChain = reason;
        }

        /// <summary>
        /// Each of these supervisor events simply closes the form.
        /// </summary>
        private void serialPortSupervisor_CloseVerifyingRadioForm(object sender, System.EventArgs e)
        {
            DisposeAndClose();
        }
        private void serialPortSupervisor_NewSensorData(object sender, System.EventArgs e)
        {
            DisposeAndClose();
        }

        private void serialPortSupervisor_SerialPortReadTimeOutException(System.EventArgs eventArgs, Exception e)
        {
            DisposeAndClose();
        }

        private void serialPortSupervisor_SensorsNotRespondingException(object sender, System.EventArgs e)
        {
            DisposeAndClose();
        }
        /// <summary>
        /// Unsubscribes itself so a repeated warning does nothing, waits until no frame is being
        /// drawn, then closes.
        /// </summary>
        private void serialPortSupervisor_LowBatteryWarning(System.EventArgs eventArgs)
        {
            if (bDEBUG) { Console.WriteLine("\n + + VerifyRadioForm: _LowBatteryWarning"); }
            if (mainMenuForm != null) { mainMenuForm.serialPortSupervisor.LowBatteryWarning -= new SerialPortSupervisor.LowBatteryWarningEventHandler(serialPortSupervisor_LowBatteryWarning); }
            do { } while (bDrawing);
            DisposeAndClose();
        }
       
        private void serialPortSupervisor_SensorCommunicationStatus(object sender, enumSensorCommunicationStatus status)
        {
            this.sensorSTATUS = status;
        }

        /// <summary>
        /// Brings the form to the front on every tick, once a second, so it stays above other
        /// windows while waiting.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
        {
            this.BringToFront();
            bDrawing = true;
            DrawScreen(); 
            bDrawing = false;
        }
        /// <summary>
        /// Repaints the whole form bitmap as layers: the background first, then the hourglass, then
        /// the two text lines. Refresh then pushes the result to the screen.
        /// </summary>
        private void DrawScreen()
        {
            this.SuspendLayout();
            bDrawing = true;
            // The background is stretched from its full size to the form bitmap's size, which
            // overwrites the previous frame entirely.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                         new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                         new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                         GraphicsUnit.Pixel);

            if (bHourGlassStraight == true)
            {
                // Drawn at 280,180 at its own size, with the rectangle passed through
                // AdjustToScreenSize for location and width. The color key is applied while
                // drawing.
                Graphics_ZalriViaForm.DrawImage(StraightHourGlassBitmap,
                    (new Rectangle(280, 180, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height)).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                    0,0, StraightHourGlassBitmap.Width, StraightHourGlassBitmap.Height,
                    GraphicsUnit.Pixel, 
                    ColorToBeInvisible);
                bHourGlassStraight = false;
            }
            else
            {
                Graphics_ZalriViaForm.DrawImage(TiltedHourGlassBitmap,
                   (new Rectangle(280,180, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height)).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.LocationAndWidth),
                    0,0, TiltedHourGlassBitmap.Width, TiltedHourGlassBitmap.Height,
                    GraphicsUnit.Pixel,
                    ColorToBeInvisible);
                bHourGlassStraight = true;
            }

            // Reasons without a case, such as FailedToAdd_NoCoordinator or
            // MakeSure_VerifyingRadioForm_IsClosed, leave the previous headline and body
            // unchanged.
            switch (this.reasonForReconfiguringOrVerifyingSensorChain)
            {
                case enumReasonForReconfiguringOrVerifyingSensorChain.StartupVerification:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor:
                    {
                        // For adding, success and deleting, the wheel loader flag chooses between
                        // the general start-up verification text and a text specific to the
                        // operation.
                        if (!mainMenuForm.bBecauseOfChangeWheelLoader)
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification; }
                        else
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded + "\n" + mainMenuForm.allTextStrings.Sensor_Reconfiguring_SensorChain; }
                        break;
                    }
                case enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded:
                    {
                        if (!mainMenuForm.bBecauseOfChangeWheelLoader)
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification; }
                        else
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded + "\n" + mainMenuForm.allTextStrings.Sensor_Reconfiguring_SensorChain; }
                        break;
                    }
                case enumReasonForReconfiguringOrVerifyingSensorChain.DeletingSensor:
                    {
                        if (!mainMenuForm.bBecauseOfChangeWheelLoader)
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_StartUpVerification; }
                        else
                        { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_DeletingSensor; }
                        break;
                    }
                case enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_RestorAfterFailingToAddSensor; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.Restoring_Chain:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_Restoring_SensorChain; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3andEnablingSensor6:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3andEnablingSensor6; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.DisablingSensor3andSensor6:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_DisablingSensor3andSensor6; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3andDisablingSensor6:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3andDisablingSensor6; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor3andSensor6:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor3andSensor6; break; }
                case enumReasonForReconfiguringOrVerifyingSensorChain.EnablingSensor6:
                    { this.sLabelHeadline = mainMenuForm.allTextStrings.Sensor_PleaseWait; this.sLabelBody = mainMenuForm.allTextStrings.Sensor_EnablingSensor6; break; }
            }

            // The headline sits at y 40 in the 20 point font and the body at y 120 in the 16 point
            // font. Both share the side offset and size from graphicParameters, scaled to the
            // screen.
            Graphics_ZalriViaForm.DrawString(sLabelHeadline,
                FontClass.Font_Regular_20f.AdjustToScreenSize(),
                                              new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                              new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40.0f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight).AdjustToScreenSize());

            Graphics_ZalriViaForm.DrawString(sLabelBody,
                    FontClass.Font_Regular_16f.AdjustToScreenSize(),
                                              new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                              new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 120.0f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight).AdjustToScreenSize());

            // Pushes the finished bitmap to the screen.
            PictureBox_ZalriViaForm.Refresh();

            this.ResumeLayout();
            // Cleared only after the frame is complete, which releases any wait on bDrawing in the
            // closing paths.
            bDrawing = false;
        }

        /// <summary>
        /// Disposes only the designer container. Bitmaps and subscriptions are released in
        /// DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets DPI scaling and a 638 by 455 client size. AddControlsAndCreateObjects then applies
        /// the standard window settings on top of these.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VerifyingRadioConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyingRadioConnectionForm";
            this.Text = "VerifyingRadioConnectionForm";
            this.ResumeLayout(false);
        }
    }
}
