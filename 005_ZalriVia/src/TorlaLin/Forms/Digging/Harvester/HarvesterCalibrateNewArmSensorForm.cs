/*
 * Displays a live arm-length reading from a serial sensor next to a calculator whose entry is
 * saved as the current harvester's arm length. During setup the form opens the first free serial
 * port at 9600 baud. It then starts a thread-pool reader that buffers incoming text, parses it in
 * ReadValueOK and records each accepted length. The reader and the UI share LastArmLength, the raw
 * buffer and the armLength list, guarded by lockNumber and lockADC. Each NewSensorData event from
 * the main menu's serial supervisor redraws the value, and DisposeAndClose must stop the reader
 * and wait out any redraw in progress before disposing controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ZalriVia;
using ZalriVia.Common.Logging;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using System.IO.Ports;
using System.Media;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Digging.Harvester
{
	/// <summary>
	/// The form is built from the main menu form, and every service it uses (window settings,
	/// drawing, buttons, calculator, stored settings, serial supervisor) is reached through that
	/// form.
	/// </summary>
	public class HarvesterCalibrateNewArmSensorForm : ZalriViaForm
	{
        /// <summary>
        /// Stays null if no candidate port name exists. After setup it can hold a port whose Open
        /// failed, so every reader checks IsOpen as well as null.
        /// </summary>
        private SerialPort serialPortNewArmSensor;
        private PictureBoxButton BackButton;
		private PictureBoxButton SaveButton;
		private Calculator calculator;
		/// <summary>
		/// Guards LastArmLength and the reader's additions to armLength. The reader takes lockADC
		/// before this lock, so new code that needs both should keep that order.
		/// </summary>
		private object lockNumber = new object();
        /// <summary>
        /// Excavator name read once in the constructor and used to look up this harvester's port
        /// settings.
        /// </summary>
        private string currentHarvester;
        /// <summary>
        /// False while serialPortSupervisor_NewSensorData is redrawing. Events that arrive
        /// meanwhile are skipped, and DisposeAndClose waits until this is true again.
        /// </summary>
        private bool finishedDrawing = true;
        /// <summary>
        /// Latest accepted reading, which is the raw number divided by 100. The initial value is
        /// what the screen shows until the first frame parses.
        /// </summary>
        private float LastArmLength = 0.123f;
        /// <summary>
        /// Serial text received but not yet parsed. It grows across reads until ReadValueOK accepts
        /// it or fails to parse it, and is then cleared.
        /// </summary>
        private string fromArmSensor = string.Empty;
        /// <summary>
        /// Volatile so the pool thread running RunNewArmSensor sees the flag once DisposeAndClose
        /// sets it from another thread.
        /// </summary>
        private volatile bool stopReader;
        /// <summary>
        /// Held by the reader while it adds to the list, and by the redraw while it draws the
        /// buffer text.
        /// </summary>
        private object lockADC = new object();
        private string adcstring = string.Empty;
 
        /// <summary>
        /// Gains one entry per accepted frame and one per redraw. Nothing in this form removes
        /// entries.
        /// </summary>
        List<float> armLength = new List<float>();
        Rectangle statusRectangle;
        string s = string.Empty;
        string toDraw = string.Empty;

        public HarvesterCalibrateNewArmSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            // mainMenuForm must be set before AddControlsAndCreateObjects runs, because every
            // setup step goes through it.
            mainMenuForm = mainMenuFormIncoming;
            currentHarvester = mainMenuForm.ex.GetCurrentExcavatorName;
            InitializeComponent();
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
            ButtonSettings();
            // Laid out at 560x355 from (40,40) and scaled to the screen by width. The green frame
            // of each redraw uses this rectangle.
            statusRectangle = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Rectangle(40, 40, 560, 355), ZalriVia.SizeAndLocationClass.AdjustMentType.Width);
            // Opening the port also starts the reader thread, so the buffer can start filling
            // before the event subscription below.
            SetUpSerialPortNewArmSensor(mainMenuForm.ex.ReadHarvesterComPortSettingsADC(currentHarvester));

            // Redraws are paced by the supervisor's events, not by this form's own port.
            // DisposeAndClose removes this handler again.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// Opens the harvester settings form first and then closes this one, the same navigation as
        /// the back button.
        /// </summary>
        private void settingsButton_Pressed(object sender, EventArgs e)
        {
            HarvesterSettingsForm adcForwardsSettingsForm = new HarvesterSettingsForm(mainMenuForm);
            adcForwardsSettingsForm.Visible = true;
            adcForwardsSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Chooses the port by trying each name from GetPortNames in order and keeping the first
        /// one that opens.
        /// </summary>
        private void SetUpSerialPortNewArmSensor(TorlaLin.Forms.Settings.Hardware.GPS.SerialPortSettings serialPortSettings)
        {
            string[] portnames = SerialPort.GetPortNames();
            for (int i = 0; i < portnames.Length; i++)
            {
                // COM1, COM2 and the port the serial supervisor uses for the coordinator are never
                // tried.
                if (portnames[i] != "COM1" &&
                    portnames[i] != "COM2" &&
                    portnames[i] != mainMenuForm.serialPortSupervisor.CoordinatorComport)
                {
                    serialPortNewArmSensor = new SerialPort();
                    serialPortNewArmSensor.PortName = portnames[i];
                    if (!serialPortNewArmSensor.IsOpen)
                    {
                        serialPortNewArmSensor.BaudRate = 9600;
                        serialPortNewArmSensor.Handshake = System.IO.Ports.Handshake.None;
                        try
                        {
                            serialPortNewArmSensor.Open();
                        }
                        catch (Exception er)
                        {
                            string stri = er.Message.ToString();
                            // A port that throws on Open is skipped and the next name is tried.
                            // The message is neither shown nor logged.
                            continue;
                        }
                        // Stops at the first port that opens. Example: with ports COM1, COM3 and
                        // COM4, and COM3 busy, COM1 is skipped by name, COM3 throws and COM4 is
                        // kept.
                        break;
                    }
                }
            }

            // The reader starts even when no port opened. It then only sleeps every 50 ms until
            // stopReader is set.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RunNewArmSensor));
        }

        /// <summary>
        /// Polls every 50 ms until DisposeAndClose sets stopReader. Each accepted frame adds the
        /// parsed length to armLength.
        /// </summary>
        private void RunNewArmSensor(object obj)
        {
            while (!stopReader)
            {
                // The null and IsOpen checks are repeated each pass because DisposeAndClose can
                // close the port between passes.
                if (serialPortNewArmSensor != null && serialPortNewArmSensor.IsOpen)
                try
                {
                    // Nothing is read until at least three bytes are waiting, so one or two bytes
                    // stay in the driver for a later pass.
                    if (serialPortNewArmSensor.BytesToRead > 2)
                    {
                        // New text is appended rather than replacing the old, so a frame split
                        // across two reads is joined before parsing.
                        fromArmSensor = fromArmSensor + serialPortNewArmSensor.ReadExisting();
                        if (ReadValueOK(fromArmSensor))
                        {
                            // Cleared here only on success. ReadValueOK clears the buffer itself
                            // on a parse error, and text without a marker stays for the next read.
                            fromArmSensor = string.Empty;                            
                            // lockADC is taken first and lockNumber second.
                            lock (lockADC)
                            {
                                lock (lockNumber)
                                {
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
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Turns every "R0" and then every "R" into a separator, and parses the first non-empty
        /// segment after the first separator divided by 100. Example: "R01234" becomes ";1234",
        /// giving 12.34; "R123" and "R0123" both give 1.23. Text with no R yields one segment, so
        /// the result is false and the buffer keeps growing.
        /// </summary>
        private bool ReadValueOK(string toCheck)
        {
            try
            {
                string[] tmpArray = toCheck.Replace("R0", ";").Replace("R", ";").Split(';');

                // Starts at 1 because segment 0 holds whatever came before the first marker.
                for (int i = 1; i < tmpArray.Length; i++)
                {
                    if (tmpArray[i] != string.Empty)
                    {
                        lock (lockNumber)
                        {
                            // Convert.ToSingle uses the current culture's number format. Any later
                            // segments in the same buffer are dropped when the caller clears it.
                            LastArmLength = Convert.ToSingle(tmpArray[i]) / 100;
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A segment that fails to parse discards the whole buffer, so parsing restarts
                // with the next frame.
                fromArmSensor = string.Empty;
                ExceptionLogger.LogToFile(e);
            }
            return false;
        }

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // Skips this event entirely while the previous redraw is still running.
            if (finishedDrawing)
            {
                finishedDrawing = false;
                GetNewAngles();
                // Repaints everything each time: black, then the background picture, the green
                // frame, and the length with the raw buffer text on the next line.
                Graphics_ZalriViaForm.Clear(Color.Black);
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, statusRectangle, true);
                // The buffer text is read under the same lock the reader holds while adding.
                lock (lockADC)
                {
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(LastArmLength.ToString() + "\r\n" + fromArmSensor, Graphics_ZalriViaForm);
                }
                // The drawn image is pushed to the picture box before the flag is released.
                PictureBox_ZalriViaForm.Refresh();

                finishedDrawing = true;
            }
        }

        /// <summary>
        /// Appends the current length once per redraw, in addition to the reader's one append per
        /// accepted frame.
        /// </summary>
        private void GetNewAngles()
        {
            armLength.Add(LastArmLength);
        }

        private void ButtonSettings()
        {
            // Both buttons come from the shared button factory, and DisposeAndClose detaches both
            // handlers.
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);
        }

        private void SaveButton_Pressed(object sender, System.EventArgs e)
        {
            // The saved value is the calculator entry, not the sensor reading. Empty or
            // non-numeric text is not stored, and this form then stays open.
            float armLengthValue;
            if (!float.TryParse(this.calculator.Text, out armLengthValue))
            {
                return;
            }
            // The name is read again at this point, not taken from currentHarvester.
            this.mainMenuForm.ex.StoreHarvesterArmLengthWhenCalibrating(this.mainMenuForm.ex.GetCurrentExcavatorName, armLengthValue);
            // Navigation happens only after the value has been stored.
            HarvesterSettingsForm adcForwardsSettingsForm = new HarvesterSettingsForm(this.mainMenuForm);
            adcForwardsSettingsForm.Visible = true;
            adcForwardsSettingsForm.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Leaves without storing anything and returns to the harvester settings form.
            HarvesterSettingsForm adcForwardsSettingsForm = new HarvesterSettingsForm(this.mainMenuForm);
            adcForwardsSettingsForm.Visible = true;
            adcForwardsSettingsForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Order matters here. Stopping and closing first ends the reader's port use, unsubscribing
        /// stops new redraws, and the wait keeps a redraw in progress from using the calculator or
        /// graphics after they are disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            stopReader = true;
            if (serialPortNewArmSensor != null)
            {
                // A reader pass that touches the closed port throws InvalidOperationException or
                // IOException, and the reader catches both.
                serialPortNewArmSensor.Close();
            }
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            // Polls every 100 ms until any redraw in progress sets finishedDrawing.
            while (!finishedDrawing)
            {
                Thread.Sleep(100);
            }
            this.calculator.Dispose();         

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.SaveButton != null)
            {
                this.SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
            }
            if (this.SaveButton != null)
            {
                this.SaveButton.Dispose();
            }

            // Closing and final disposal of the form go through the shared helper, after all
            // handlers are detached.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
  

        /// <summary>
        /// A plain value holder. Each property reads and writes its own backing field with no
        /// checks, and every copy of the struct is independent.
        /// </summary>
        struct HarvesterAngleStruct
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

            public float ChainSawRollAngle
            {
                get { return chainSawRollAngle; }
                set { chainSawRollAngle = value; }
            }
            public float ChainSawPitchAngle
            {
                get { return chainSawPitchAngle; }
                set { chainSawPitchAngle = value; }
            }
            public float RollAngleBoomRotated
            {
                get { return rollAngleBoomRotated; }
                set { rollAngleBoomRotated = value; }
            }
            public float BoomAngle
            {
                get { return boomAngle; }
                set { boomAngle = value; }
            }
            public float ArmAngle
            {
                get { return amAngle; }
                set { amAngle = value; }
            }
            public float CutterHeadAngle
            {
                get { return cutterHeadAngle; }
                set { cutterHeadAngle = value; }
            }

            public float PitchAngleGNSSAntennaPlatForm
            {
                get { return pitchAngleGNSSAntennaPlatForm; }
                set { pitchAngleGNSSAntennaPlatForm = value; }
            }

            public float RollAngleGNSSAntennaPlatForm
            {
                get { return rollAngleGNSSAntennaPlatForm; }
                set { rollAngleGNSSAntennaPlatForm = value; }
            }

            public float DirectionGNSSAntennaPlatform
            {
                get { return gNSSAntennaPlatformDirection; }
                set { gNSSAntennaPlatformDirection = value; }
            }
            public float PitchAngleHutPlatForm
            {
                get { return pitchAngleHutPlatForm; }
                set { pitchAngleHutPlatForm = value; }
            }
            public float RollAngleHutPlatForm
            {
                get { return rollAngleHutPlatForm; }
                set { rollAngleHutPlatForm = value; }
            }

            private float directionChangeBoomAndHutPlatform;
            public float DirectionChangeBoomAndHutPlatform
            {
                get { return directionChangeBoomAndHutPlatform; }
                set { directionChangeBoomAndHutPlatform = value; }
            }
            private float directionBoom;
            public float DirectionBoom
            {
                get { return directionBoom; }
                set { directionBoom = value; }
            }

            private float boomWithRotatorAngle;
            public float BoomWithRotatorAngle
            {
                get { return boomWithRotatorAngle; }
                set { boomWithRotatorAngle = value; }
            }
            public float DirectionHutPlatform
            {
                get { return directionHutPlatform; }
                set { directionHutPlatform = value; }
            }
            public float DirectionChangeBetweenFirstAndSecondPlatform
            {
                get { return directionChangeBetweenFirstAndSecondPlatform; }
                set { directionChangeBetweenFirstAndSecondPlatform = value; }
            }
            private float boomDirectionChange;
            public float BoomDirectionChange
            {
                get { return boomDirectionChange; }
                set { boomDirectionChange = value; }
            }
            private float articBoomAngle;

            public float ArticBoomAngle
            {
                get { return articBoomAngle; }
                set { articBoomAngle = value; }
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Designer components are disposed only when disposing is true, and base disposal
            // always runs.
            if (disposing && (this.components != null))
			{
                this.components.Dispose();
			}
			base.Dispose( disposing );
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
            // HarvesterCalibrateNewArmSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterCalibrateNewArmSensorForm";
            this.Text = "HarvesterCalibrateNewArmSensorForm";
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
