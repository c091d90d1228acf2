/*
 * The form shows live readings from a serial arm-length sensor and lets the user store a
 * calibrated arm length typed on a calculator. At setup it opens a free COM port at 9600 baud and
 * starts a thread-pool loop that collects raw text, parses the value after an R marker and keeps
 * it in LastArmLength. Separately, each NewSensorData event from the main menu's serial supervisor
 * redraws the status frame with the latest value and the unparsed buffer. Save stores the
 * calculator value for the current excavator. Save, Back and the settings handler all open
 * HarvesterSettingsForm and then call DisposeAndClose, which stops the reader before releasing the
 * port, the event and the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu.Digging
{
    internal class HarvesterCalibrateNewArmSensorForm : GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the last port created by the scan, which may be unopened, or null if no candidate
        /// port name exists.
        /// </summary>
        private SerialPort serialPortNewArmSensor;
        private GraphicClasses.PictureBoxButton BackButton;
        private GraphicClasses.PictureBoxButton SaveButton;
        private GraphicClasses.Calculator calculator;
        /// <summary>
        /// Name read from mainMenuForm.ex in the constructor and used to fetch the ADC port
        /// settings.
        /// </summary>
        private string currentHarvester;
        /// <summary>
        /// True while no redraw is running; the event handler skips an event that arrives mid-draw,
        /// and DisposeAndClose waits on it before disposing controls.
        /// </summary>
        bool finishedDrawing = true;
        /// <summary>
        /// Guards the write of LastArmLength in ReadValueOK and the reader thread's additions to
        /// armLength.
        /// </summary>
        private Object lockNumber = new Object();
        /// <summary>
        /// Set by DisposeAndClose on the UI thread and read by the reader loop on a pool thread;
        /// volatile makes the loop see the change.
        /// </summary>
        private volatile bool stopReader;

        /// <summary>
        /// Latest parsed value after division by 100; this start value is shown until the first
        /// sensor reading arrives.
        /// </summary>
        float LastArmLength = 0.123f;
        /// <summary>
        /// Raw text collected by the reader thread; it is also drawn beneath the value, so unparsed
        /// input is visible on screen.
        /// </summary>
        string fromArmSensor = String.Empty;

        private System.Drawing.Rectangle statusRectangle;

        /// <summary>
        /// Disposes designer components only; the port and buttons are released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // HarvesterCalibrateNewArmSensorForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterCalibrateNewArmSensorForm";
            this.Text = "HarvesterCalibrateNewArmSensorForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Held while the reader adds to armLength and while the screen draws fromArmSensor.
        /// </summary>
        private object lockADC = new object();

        string adcstring = String.Empty;

        /// <summary>
        /// Appended by the reader after each parsed value and by GetNewAngles on each redraw, so it
        /// grows for as long as the form is open.
        /// </summary>
        List<float> armLength = new List<float>();
        string s = String.Empty;
        string toDraw = String.Empty;

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, which reaches through it
        /// for window settings, buttons and port settings.
        /// </summary>
        internal HarvesterCalibrateNewArmSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            currentHarvester = mainMenuForm.ex.GetCurrentExcavatorName;
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
            calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
            ButtonSettings();
            int x = 40;
            int y = 40;
            int width = 560;
            int height = 355;

            // The 40,40 560x355 frame is scaled to the screen by width; it is the frame redrawn on
            // each sensor event.
            statusRectangle = SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.Rectangle(x, y, width, height), SizeAndLocationClass.AdjustMentType.Width);
        
            SetUpSerialPortNewArmSensor(mainMenuForm.ex.ReadHarvesterComPortSettingsADC(currentHarvester));
            // Subscribed last, after statusRectangle is set, since the handler draws it.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
        }

        private void settingsButton_Pressed(object sender, EventArgs e)
        {
            // Opens the harvester settings form before closing this one, as Back and Save do.
            new HarvesterSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void SetUpSerialPortNewArmSensor(SerialPortSettings serialPortSettings)
        {
            // COM1, COM2 and the coordinator's port are skipped, and each other name gets a new
            // SerialPort. With names COM1, COM3, COM4 where COM3 fails to open, COM4 is opened and
            // kept.
            string[] availablePorts = SerialPort.GetPortNames();
            for (int i = 0; i < availablePorts.Length; i++)
            {
                if (availablePorts[i] != "COM1" && availablePorts[i] != "COM2" && availablePorts[i] != mainMenuForm.serialPortSupervisor.CoordinatorComport)
                {
                    serialPortNewArmSensor = new SerialPort();
                    serialPortNewArmSensor.PortName = availablePorts[i];
                    if (serialPortNewArmSensor.IsOpen == false)
                    {
                        serialPortNewArmSensor.BaudRate = 9600;
                        serialPortNewArmSensor.Handshake = Handshake.None;
                        try
                        {
                            serialPortNewArmSensor.Open();
                        }
                        catch (Exception exception)
                        {
                            exception.Message.ToString();
                            // A port that throws on Open is passed over and the next name is
                            // tried.
                            continue;
                        }
                        // Scanning stops at the first port that opens.
                        break;
                    }
                }
            }

            // The reader starts even when no port opened; it then idles until stopReader is set.
            ThreadPool.QueueUserWorkItem(RunNewArmSensor);
        }

        private void RunNewArmSensor(object obj)
        {
            while (!stopReader)
            {
                if (serialPortNewArmSensor != null)
                {
                    if (serialPortNewArmSensor.IsOpen)
                    try
                    {
                        // Waits until at least three bytes are pending before reading.
                        if (serialPortNewArmSensor.BytesToRead > 2)
                        {
                            // Input is collected across polls until ReadValueOK parses a value or
                            // fails to parse it. Only then is the buffer cleared.
                            fromArmSensor += serialPortNewArmSensor.ReadExisting();
                            if (ReadValueOK(fromArmSensor))
                            {
                                fromArmSensor = String.Empty;
                                lock (lockADC)
                                {
                                    lock (lockNumber)
                                    {
                                        // The parsed value is recorded under both locks.
                                        armLength.Add(LastArmLength);
                                    }
                                }
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The port was closed during this pass; the loop condition ends the reader.
                    }
                    catch (System.IO.IOException)
                    {
                        // The port was closed during this pass; the loop condition ends the reader.
                    }
                }
                // Polls about 20 times a second until DisposeAndClose sets stopReader.
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Every "R0" and then every remaining "R" becomes ';', the text is split on ';', and the
        /// part before the first marker is dropped. The first non-empty part after a marker is
        /// converted and divided by 100: "xxR01234" gives 12.34 and "R567" gives 5.67. Input
        /// without a marker returns false and stays buffered.
        /// </summary>
        private bool ReadValueOK(string toCheck)
        {
            try
            {
                string[] stringArray = toCheck.Replace("R0", ";").Replace("R", ";").Split(';');
                for (int i = 1; i < stringArray.Length; i++)
                {
                    if (stringArray[i] != String.Empty)
                    {
                        lock (lockNumber)
                        {
                            // Convert.ToSingle uses the current culture's number format.
                            LastArmLength = Convert.ToSingle(stringArray[i]) / 100;
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Text that fails to convert is dropped and logged with the whole input as the
                // message, so the next reading starts from an empty buffer.
                fromArmSensor = String.Empty;
                Exception storePosException = new Exception(toCheck, e);
                UtilityMethods.UseFulIOMethods.WriteExceptionLogToDisk(storePosException, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
            }
            return false;
        }

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // A sensor event that arrives while a redraw is running is skipped rather than queued.
            if (finishedDrawing)
            {
                finishedDrawing = false;
                GetNewAngles();
                // Each redraw starts from black, background and frame; the text is then drawn on
                // top and shown by the Refresh.
                Graphics_ZalriViaForm.Clear(System.Drawing.Color.Black);
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, statusRectangle, true);

                lock (lockADC)
                {
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(LastArmLength.ToString() + "\r\n" + fromArmSensor, Graphics_ZalriViaForm);
                }
                PictureBox_ZalriViaForm.Refresh();
                finishedDrawing = true;
            }
        }

        private void GetNewAngles()
        {
            armLength.Add(LastArmLength);
        }

        /// <summary>
        /// Holds only private float fields behind plain get/set properties; ArmAngle is backed by
        /// amAngle and DirectionGNSSAntennaPlatform by gNSSAntennaPlatformDirection.
        /// </summary>
        private struct HarvesterAngleStruct
        {
            private float chainSawRollAngle;
            private float chainSawPitchAngle;
            private float rollAngleBoomRotated;
            private float boomAngle;
            private float amAngle;
            private float cutterHeadAngle;

            private float pitchAngleGNSSAntennaPlatForm;
            private float rollAngleGNSSAntennaPlatForm;
            private float pitchAngleHutPlatForm;
            private float gNSSAntennaPlatformDirection;
            private float rollAngleHutPlatForm;
            private float directionChangeBetweenFirstAndSecondPlatform;
            private float directionHutPlatform;
            private float boomWithRotatorAngle;
            private float directionBoom;
            private float directionChangeBoomAndHutPlatform;
            private float boomDirectionChange;
            private float articBoomAngle;

            internal float ChainSawRollAngle
            {
                get { return chainSawRollAngle; }
                set { chainSawRollAngle = value; }
            }

            internal float ChainSawPitchAngle
            {
                get { return chainSawPitchAngle; }
                set { chainSawPitchAngle = value; }
            }

            internal float RollAngleBoomRotated
            {
                get { return rollAngleBoomRotated; }
                set { rollAngleBoomRotated = value; }
            }

            internal float BoomAngle
            {
                get { return boomAngle; }
                set { boomAngle = value; }
            }

            internal float ArmAngle
            {
                get { return amAngle; }
                set { amAngle = value; }
            }

            internal float CutterHeadAngle
            {
                get { return cutterHeadAngle; }
                set { cutterHeadAngle = value; }
            }

            internal float PitchAngleGNSSAntennaPlatForm
            {
                get { return pitchAngleGNSSAntennaPlatForm; }
                set { pitchAngleGNSSAntennaPlatForm = value; }
            }

            internal float RollAngleGNSSAntennaPlatForm
            {
                get { return rollAngleGNSSAntennaPlatForm; }
                set { rollAngleGNSSAntennaPlatForm = value; }
            }

            internal float DirectionGNSSAntennaPlatform
            {
                get { return gNSSAntennaPlatformDirection; }
                set { gNSSAntennaPlatformDirection = value; }
            }

            internal float PitchAngleHutPlatForm
            {
                get { return pitchAngleHutPlatForm; }
                set { pitchAngleHutPlatForm = value; }
            }

            internal float RollAngleHutPlatForm
            {
                get { return rollAngleHutPlatForm; }
                set { rollAngleHutPlatForm = value; }
            }

            internal float DirectionChangeBoomAndHutPlatform
            {
                get { return directionChangeBoomAndHutPlatform; }
                set { directionChangeBoomAndHutPlatform = value; }
            }

            internal float DirectionBoom
            {
                get { return directionBoom; }
                set { directionBoom = value; }
            }

            internal float BoomWithRotatorAngle
            {
                get { return boomWithRotatorAngle; }
                set { boomWithRotatorAngle = value; }
            }

            internal float DirectionHutPlatform
            {
                get { return directionHutPlatform; }
                set { directionHutPlatform = value; }
            }

            internal float DirectionChangeBetweenFirstAndSecondPlatform
            {
                get { return directionChangeBetweenFirstAndSecondPlatform; }
                set { directionChangeBetweenFirstAndSecondPlatform = value; }
            }

            internal float BoomDirectionChange
            {
                get { return boomDirectionChange; }
                set { boomDirectionChange = value; }
            }

            internal float ArticBoomAngle
            {
                get { return articBoomAngle; }
                set { articBoomAngle = value; }
            }




        }

        /// <summary>
        /// Both buttons come from mainMenuForm's button methods; their Pressed handlers are removed
        /// again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Calculator text that isn't a number is not stored and the form stays open.
            float armLengthValue;
            if (!float.TryParse(calculator.Text, out armLengthValue))
            {
                return;
            }
            // Stored under the name read at this moment, not under currentHarvester from
            // construction.
            mainMenuForm.ex.StoreHarvesterArmLengthWhenCalibrating(mainMenuForm.ex.GetCurrentExcavatorName, armLengthValue);
            new HarvesterSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();

        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new HarvesterSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// stopReader and Close come first, so a reader pass that is mid-read ends with one of its
        /// caught exceptions. The event is unsubscribed before waiting on finishedDrawing, so no
        /// new redraw starts, and the calculator and buttons are disposed only after any running
        /// redraw ends.
        /// </summary>
        internal override void DisposeAndClose()
        {
            stopReader = true;
            if (serialPortNewArmSensor != null)
            {
                serialPortNewArmSensor.Close();
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            // Polls every 100 ms until the running redraw sets finishedDrawing.
            while (!finishedDrawing)
            {
                System.Threading.Thread.Sleep(100);
            }

            calculator.Dispose();

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (BackButton != null) { BackButton.Dispose(); }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
            }
            if (SaveButton != null) { SaveButton.Dispose(); }

            // Final close and dispose of the form itself through the shared utility.
            UtilityMethods.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
