/*
 * Shows a live information page for one selected machine sensor. The constructor builds the
 * controls, subscribes to the serial port supervisor's events and starts a 500 ms Windows Forms
 * timer. The NewSensorData handler only copies temperature, battery voltage, link quality and
 * angles (converted from radians to degrees) into fields. Each timer tick then redraws the
 * two-column list from those fields, or draws a no-contact warning when packet losses reach 45 and
 * the sensor is not being contacted directly. Rows are laid out once in ListBoxSettings and later
 * rewritten by fixed index in RefreshListBox, so both must keep the same row order. The back
 * button stops direct viewing, opens the sensor settings form and tears this form down through
 * DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using TalraZo.VisualObjects;
using TalraZo.MathStuff;
using TalraZo.TimeAndPlace;
using TalraZo.SupportStuff;
using TalraZo.Hardware;
using TalraZo.Input;
using TalraZo.DataBase;
using TalraZo.DataBase.InfoMessage;
using TalraZo.DataBase.SensorInfo;
using TalraZo.DataBase.PlaceInfo;
using TalraZo.Communication;
using TalraZo.VersionAndLoginInfo;
using TalraZo.Compression;
using TalraZo.BucketConstantsStuff;
using TalraZo.BladeConstantsStuff;
using TalraZo.Graphic;
using TalraZo.Text;
using TalraZo.Compass;
using TalraZo.Exceptions;
using TalraZo.Exceptions.ExceptionOutput;
using TalraZo.Exceptions.GetLengthException;
using TalraZo.Exceptions.ObjectDisposedJustWritesToFile;
using TalraZo.DXF;
using TalraZo.Exceptions.LogFile;
using TalraZo.Serialization;

using ZalriVia.LanguageTextStrings;
using ZalriVia.Sensor.SerialPortIO; 
using SerialPortIO = ZalriVia.Sensor.SerialPortIO;
using ZalriVia.Exceptions;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo
{
    /// <summary>
    /// Form for one sensor, chosen by selectedTypeOfSensor at construction; mainMenuForm
    /// (inherited) supplies the supervisor, text strings, graphics helpers and stored settings used
    /// throughout.
    /// </summary>
    internal class SensorInfoForm : ZalriViaForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it has been set.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// When true, entry and exception messages go to the console, and RefreshListBox also
        /// sleeps 20 seconds after an exception.
        /// </summary>
        private bool bDEBUG = false;
        /// <summary>
        /// When true, RefreshListBox prints fLQI on every redraw.
        /// </summary>
        private bool bDEBUG_LQI = false;
        
		/// <summary>
		/// Link quality for the selected sensor, shown in row 1 with a " dBm" suffix; -1 until the
		/// first NewSensorData event.
		/// </summary>
		private float fLQI = -1.0f;
        /// <summary>
        /// -500 is the "no reading yet" marker: ListBoxSettings and RefreshListBox compare against
        /// exactly -500.0f and show "..." in the battery row instead of an icon.
        /// </summary>
        private float fBatteryVoltage = -500.0f;
        /// <summary>
        /// Starts at the same -500 marker as the voltage; passed with the voltage to
        /// ReturnBatteryPowerStatus.
        /// </summary>
        private float fTemperatureCelcius = -500.0f;
        /// <summary>
        /// Receives the out value from GetBoomSensorBatteryVoltage; the other five LQI fields below
        /// are filled the same way by their own sensor's battery call.
        /// </summary>
        private short BoomLQI = 0;
        private short ArmLQI = 0;
        private short BucketLQI = 0;
        private short PitchRollCompassLQI = 0;
        private short ArticBoomLQI = 0;
        private short TiltBucketLQI = 0;

        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Stored from the constructor argument; nothing else in this form reads it.
        /// </summary>
        private bool bDisconnectSensors = false;
        private bool bRadioSignalOK = true;
        /// <summary>
        /// Filled from stored settings in AddControlsAndCreateObjects, only for the artic boom and
        /// tilt bucket sensors; when true the list shows just the disabled line and serial, and
        /// RefreshListBox does nothing.
        /// </summary>
        private bool bSensorIsDisabled = false;
        private bool bFinishedDrawing = true; //Used/set in windowsFormsTimer_Tick, RefreshListBox

        /// <summary>
        /// Main angle in degrees (pitch for the pitch/roll sensors); -90 until the first data
        /// event.
        /// </summary>
        private float fAngle = -90.0f;
        /// <summary>
        /// Roll angle in degrees, only written for the two pitch/roll sensor types.
        /// </summary>
        private float fRollAngle = -90.0f;
        /// <summary>
        /// Compass heading in degrees, only written for the pitch/roll/compass sensor.
        /// </summary>
        private float fCompassAngle = -90.0f;
        /// <summary>
        /// Channel number 1 to 16 from the switch in ListBoxSettings; stays -1 when the stored
        /// channel matches none of the sixteen cases.
        /// </summary>
        private int iRadioChannel = -1;
        /// <summary>
        /// Serial text read once in ListBoxSettings; also appended to the no-contact warning.
        /// </summary>
        private string sSerial = "";

        private SerialPortIO.enumTypeOfSensor selectedTypeOfSensor;
        /// <summary>
        /// Localized sensor name, filled by GetAllTextStringsSensorName and used as the list box
        /// title.
        /// </summary>
        private string sAllTextStrings_SensorName;

        private PictureBoxButton BackButton;
        private TwoColumnListBox SensorDataListBox;

        /// <summary>
        /// When true the form asks the supervisor to stream this sensor (StartViewingSensorInfo),
        /// stops it again on Back, and always redraws the list regardless of packet losses.
        /// </summary>
        private bool bContactDirectly = false;

        /// <summary>
        /// Uncalibrated roll in degrees, shown only for the pitch/roll sensor types.
        /// </summary>
        private float fRawRollAngle;
        /// <summary>
        /// Uncalibrated main angle in degrees, shown in the last angle row of every sensor type.
        /// </summary>
        private float fRawAngle;

        /// <summary>
        /// Stored radio channel; NotReceivedYetOrDisabled makes row 2 show "..." instead of
        /// iRadioChannel.
        /// </summary>
        private SerialPortIO.enumRadioChannelNumber Current_RadioChannel;

        /// <summary>
        /// Standard designer Dispose: managed components are released only on an explicit dispose,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                                                                        
        /// <summary>
        /// Designer layout: DPI autoscaling at 96 dpi with scrolling enabled; the actual controls
        /// are created in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SensorInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorInfoForm";
            this.Text = "SensorInfoForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fields are set before AddControlsAndCreateObjects because that method reads
        /// mainMenuForm, selectedTypeOfSensor and bContactDirectly.
        /// </summary>
        internal SensorInfoForm(MainMenuForm mainMenuFormIncoming, SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, bool bDisconnectSensorsIncoming, bool bContactDirectlyIncoming)
        {
            InitializeComponent(); //Necessary for the form to be shown
            bContactDirectly = bContactDirectlyIncoming;
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;

            if (bDEBUG)
            {
                Console.WriteLine("\nSensorInfoForm: Constructor entered with " +
                    "selectedTypeOfSensor = " + selectedTypeOfSensor.ToString());
            }

            AddControlsAndCreateObjects(); //Function to add controls

        }//Constructor

        /// <summary>
        /// Builds the page in a fixed order: disabled flag, event subscriptions, sensor name,
        /// window settings, back button, optional direct viewing, header label, list box and
        /// finally the timer. The timer is started last so the first tick finds SensorDataListBox
        /// already created.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                
                // Only these two sensor types can be disabled; the indices 3 and 6 match
                // enumSensorNumber.Three and Six used for the same sensors in
                // serialPortSupervisor_NewSensorData. Other types keep bSensorIsDisabled false.
                if (selectedTypeOfSensor == SerialPortIO.enumTypeOfSensor.ArticBoomSensor)
                {
                    mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensorIsDisabled);
                }
                else if (selectedTypeOfSensor == SerialPortIO.enumTypeOfSensor.TiltBucketSensor)
                {
                    mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensorIsDisabled);
                }

                // Subscribing here means values arrive as fields from now on; DisposeAndClose and
                // BackButton_Pressed remove the same handlers.
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);

                // The true argument is passed straight through; the resulting name becomes the
                // list box title in ListBoxSettings.
                mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensor, true, ref sAllTextStrings_SensorName);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                // Streaming is requested only when direct contact is wanted and the sensor is not
                // disabled; BackButton_Pressed issues the matching StopViewingSensorInfo.
                if (bContactDirectly && !bSensorIsDisabled)
                {
                    mainMenuForm.serialPortSupervisor.StartViewingSensorInfo(selectedTypeOfSensor);
                }
                LabelSettings();  
                ListBoxSettings();

                windowsFormsTimer = new System.Windows.Forms.Timer();
                // 500 ms sets the redraw rate; incoming data faster than this only overwrites the
                // fields between ticks.
                windowsFormsTimer.Interval = 500;
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                return;

            }
            catch (OutOfMemoryException OutOfMemoryException)
            {
                // On out-of-memory the form shows two message boxes with the current managed
                // memory, disposes its picture box, forces a full collection and runs this whole
                // method again; each further OutOfMemoryException repeats the cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                // Waiting for finalizers lets objects with finalizers release their memory before
                // the retry.
                GC.WaitForPendingFinalizers();

                OutOfMemoryException.ToString();

                AddControlsAndCreateObjects(); //Function to add controls

                return;
            }

        }//AddControlsAndCreateObjects


        private void windowsFormsTimer_Tick(Object sender, System.EventArgs e)
        {
            ToDoWhenDataReceived(); 
        }

        /// <summary>
        /// Order matters here: the timer is stopped and unhooked first so no new tick starts, then
        /// the method waits for any redraw in progress, and only then are the timer, handlers and
        /// controls released before the form itself is closed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (bDEBUG)
            {
                Console.WriteLine("\nSensorInfoForm.DisposeAndClose() entered ");
            }

            windowsFormsTimer.Enabled = false;
            windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick);

            // Polls every 10 ms until the current redraw sets bFinishedDrawing back to true.
            while (bFinishedDrawing == false)
            {
                Thread.Sleep(10);
            }

            windowsFormsTimer.Dispose();

            if (mainMenuForm != null)
            {
                // Removing with a new delegate for the same target and method removes the earlier
                // subscription, because delegates with the same target and method compare equal;
                // removing a handler that is not subscribed has no effect.
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SensorDataListBox != null)
            {
                SensorDataListBox.Dispose();
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SensorDataListBox != null)
            {
                SensorDataListBox.Dispose();
            }

            // Final step; the helper closes and disposes this form after the child controls are
            // gone.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

		//Help method that is called if the boom sensor, arm sensor et.c. is using more than two decimals in sStringToRemoveDecimalsIncoming
		private string ReduceStringToMaxTwoDecimals(string sStringToRemoveDecimalsIncoming)
		{
			// Becomes true at the first comma or period and stays true for the rest of the string.
			bool bDecimalFound = false;
			// Counts the separator itself plus every character after it, so a count of 3 means the
			// separator and two decimals have been copied.
			int iNumberOfDecimalsFound = 0;

			string sFinalString = "";

			// Copies characters one at a time and stops right after the second decimal. Trace for
			// "12.3456": "1" and "2" copied, "." sets the flag and count 1, "3" count 2, "4" count
			// 3 and break, giving "12.34". A string without a separator, or an empty one, comes
			// back unchanged.
			for (int i = 0; i < sStringToRemoveDecimalsIncoming.Length; i++)
			{
				sFinalString += sStringToRemoveDecimalsIncoming.Substring(i, 1);

				if (sStringToRemoveDecimalsIncoming.Substring(i, 1) == "," || sStringToRemoveDecimalsIncoming.Substring(i, 1) == ".")
				{
					bDecimalFound = true;
				}

				if (bDecimalFound)
				{
					iNumberOfDecimalsFound++;
				}

				if (iNumberOfDecimalsFound >= 3)
				{
					break;
				}
			}
			
			return sFinalString;
		}

        /// <summary>
        /// Runs when the supervisor raises NewSensorData. It only copies values into fields for the
        /// selected sensor type; nothing is drawn here, and the next timer tick shows them. Each
        /// angle is multiplied by 57.29578 to turn radians into degrees, e.g. 0.5 rad becomes about
        /// 28.6 degrees.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(Object sender, System.EventArgs e) 
        {
            try
            {
                // Each case reads from its own sensor slot; the enumSensorNumber passed to GetLQI
                // is One for boom, Two for both pitch/roll types, Three artic boom, Four arm, Five
                // bucket and Six tilt bucket.
                switch (selectedTypeOfSensor)
                {
                    case SerialPortIO.enumTypeOfSensor.BoomSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);

                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.One);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawBoomAngle();
                        }
                        break;
                        
                    // Arm and arm laser share the same readings and slot Four.
                    case SerialPortIO.enumTypeOfSensor.ArmSensor:
                    case SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);

                            // The arm angle alone is shifted by -90 degrees after conversion, e.g.
                            // 1.0 rad gives 57.3 - 90 = -32.7 degrees; the raw arm angle below is
                            // not shifted.
                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle - 90.0f;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Four);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawArmAngle();
                        }
                        break;

                    case SerialPortIO.enumTypeOfSensor.BucketSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);

                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Five);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawBucketAngle();
                        }
                        break;
                    case SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);

                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Three);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawArticBoomAngle();
                        }
                        break;
                    case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                            fRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Two);

                            // After calibration the supervisor's updated compass field is used;
                            // before it, GetCompassAngle is called directly. Either way the result
                            // is converted to degrees.
                            if (mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated == true)
                            {
                                fCompassAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle;
                            }
                            else
                            {
                                fCompassAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetCompassAngle();
                            }

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawPitchAngle();
                            fRawRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawRollAngle();
                        }
                        break;
                    
                    // Same readings as the compass sensor minus the compass angle, from the same
                    // slot Two.
                    case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                            fRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Two);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawPitchAngle();
                            fRawRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawRollAngle();

                        }
                        break;
                    case SerialPortIO.enumTypeOfSensor.TiltBucketSensor:
                        {
                            fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();

                            fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);

                            fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;

                            fLQI = mainMenuForm.serialPortSupervisor.GetLQI(
                                SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.enumSensorNumber.Six);

                            fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawTiltAngle();
                        }
                        break;
                }
            }//Trying
            catch (Exception exception)
            {
                if (bDEBUG)
                {
                    Console.WriteLine("\nSensorInfoForm.NewSensorData(): " +
                        "Exception.");
                    Console.WriteLine(exception.ToString());
                }
            }//Catching exception
        }

        /// <summary>
        /// Called on each tick. bFinishedDrawing blocks a second redraw while one is in progress.
        /// With fewer than 45 packet losses, or with direct contact, the list is refreshed;
        /// otherwise a warning with the serial is drawn onto the form bitmap and shown in the
        /// picture box.
        /// </summary>
        private void ToDoWhenDataReceived()
        {
            // Set to true on every tick before drawing, so RefreshListBox takes its value
            // branches.
            bRadioSignalOK = true;
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;
                if (mainMenuForm.serialPortSupervisor.iNumberOfPacketLosses < 45 || bContactDirectly == true)
                {
                    RefreshListBox(); //Start drawing listbox with data
                }
                else//No data contact
                {
                    // The warning is drawn into Graphics_ZalriViaForm, so the bitmap must be
                    // reassigned and refreshed for it to appear.
                    mainMenuForm.gmc.drawStringMet.WarningStatusWindow(mainMenuForm.allTextStrings.Sensor_NoContactSensor + " " + sSerial, Graphics_ZalriViaForm);
                    PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
                    PictureBox_ZalriViaForm.Refresh();
                }
                bFinishedDrawing = true;
            }
        }

        private void serialPortSupervisor_SerialPortReadTimeOutException(System.EventArgs eventArgs, Exception e)
        {
        }//serialPortSupervisor_SerialPortReadTimeOutException

        /// <summary>
        /// Draws the current machine mode text at the form's location plus the configured side and
        /// top offsets, in a screen-scaled regular 10 pt font.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Rewrites the second column of rows by fixed index, matching the order ListBoxSettings
        /// created: 0 battery, 1 signal, 2 channel, 3 packet percentage, then the angle rows, then
        /// the uncalibrated angle rows. Nothing happens for a disabled sensor, whose list has only
        /// two rows.
        /// </summary>
        private void RefreshListBox()
        {
            try
            {
                if (bSensorIsDisabled == false)
                {
                    if (bDEBUG_LQI)
                    {
                        Console.WriteLine("\nSensorInfoForm.RefreshListBox(): fLQI = " + fLQI);
                    }

                    if (bRadioSignalOK)
                    {
                        SensorDataListBox.ChangeItemSecondColumn(1, fLQI.ToString() + " dBm");
                    }
                    else
                    {
                        SensorDataListBox.ChangeItemSecondColumn(1, "...");
                    }

                    // The channel is shown only when a signal is present and a channel was
                    // actually read; otherwise row 2 shows "...".
                    if (bRadioSignalOK && Current_RadioChannel != SerialPortIO.enumRadioChannelNumber.NotReceivedYetOrDisabled)
                    {
                        SensorDataListBox.ChangeItemSecondColumn(2, iRadioChannel.ToString());
                    }
                    else
                    {
                        SensorDataListBox.ChangeItemSecondColumn(2, "...");
                    }

                    // NaN means no percentage has been computed; otherwise it is rounded to a
                    // whole number, e.g. 87.6 shows "88". Math.Round with 0 digits rounds halves
                    // to even, so 42.5 shows "42".
                    if (float.IsNaN(mainMenuForm.fPercentagePackageThorugh) == true)
                    {
                        SensorDataListBox.ChangeItemSecondColumn(3, "...");
                    }
                    else
                    {
                        SensorDataListBox.ChangeItemSecondColumn(3,
                        Convert.ToString(System.Math.Round(mainMenuForm.fPercentagePackageThorugh, 0)));
                    }

                    // Calibrated angle rows start at index 4: three rows for pitch/roll/compass,
                    // two for pitch/roll, one for the others.
                    if (bRadioSignalOK)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " 
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            default:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(6, "...");
                                }
                                break;
                            case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                }
                                break;
                            default:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                }
                                break;
                        }
                    }

                    // Uncalibrated rows follow the calibrated ones, so their index depends on the
                    // type: 7 and 8 for pitch/roll/compass, 6 and 7 for pitch/roll, 5 for the
                    // rest. These rows were first filled with the calibrated values in
                    // ListBoxSettings and from here on show fRawAngle and fRawRollAngle.
                    if (bRadioSignalOK)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                            default:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " "
                                        + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(7, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(8, "...");
                                }
                                break;
                            case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(6, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(7, "...");
                                }
                                break;
                            default:
                                {
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                }
                                break;
                        }
                    }

                    // The battery row (index 0) is only updated while the list's FirstShown is
                    // below 1. While the voltage is still the -500 marker it shows "...";
                    // afterwards the text is cleared and a battery icon is drawn from the voltage
                    // and temperature.
                    if (SensorDataListBox.FirstShown < 1)
                    {
                        if (fBatteryVoltage == -500.0f)
                        {
                            if (bDEBUG)
                            {
                                Console.WriteLine("\nSensorInfoForm.RefreshListBox(): " +
                                   "'fBatteryVoltage == -500f'");
                            }

                            SensorDataListBox.ChangeItemSecondColumn(0, "...");
                        }
                        else
                        {
                            SensorDataListBox.ChangeItemSecondColumn(0, "");
                            SensorDataListBox.DrawBatteryIcon(
                                mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));
                        }

                    }

                    // All row changes above only take effect on screen after this redraw.
                    SensorDataListBox.DrawListBox();
                }//If the sensor is enabled
            }
            catch (Exception e)
            {
                e.ToString();

                if (bDEBUG == true)
                {
                    Console.WriteLine("\nSensorInfoForm.RefreshListBox(): " +
                        "Exception. Sleeping for 20 sec.");
                    Console.WriteLine(e.ToString());
                    // Debug-only pause of 20 seconds; it blocks the UI thread, and therefore the
                    // timer, for that time.
                    Thread.Sleep(20000);
                }
            }
        } //RefreshListBox()

        /// <summary>
        /// Creates the two-column list and adds its rows once. The row order set here is what
        /// RefreshListBox relies on for its indices. A disabled sensor gets only a disabled line
        /// and its serial number.
        /// </summary>
        private void ListBoxSettings()
        {
            if (bDEBUG)
            {
                Console.WriteLine("\nSensorInfoForm.ListBoxSettings() entered " );
            }

            // The numeric result is discarded; only the string overload's value is kept and shown.
            ReturnSerial(); //Read serial value, used for checking a valid reading
            sSerial = ReturnSerial(false); //Read serial value


            SensorDataListBox = new TwoColumnListBox(this, sAllTextStrings_SensorName, "", mainMenuForm);

            if (bSensorIsDisabled == false)
            {
                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_BatteryStatus);

                // Voltage is still the -500 marker at construction unless a data event has already
                // arrived, in which case a battery icon is drawn.
                if (fBatteryVoltage == -500.0f)
                {
                    SensorDataListBox.AddItemSecondColum("...");
                }
                else
                {
                    SensorDataListBox.DrawBatteryIcon(
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));
                }

                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SignalStrength);
                // Placeholder; RefreshListBox replaces it with the link quality or "...".
                SensorDataListBox.AddItemSecondColum("-");

                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
                SensorDataListBox.AddItemSecondColum("");

                // The stored channel is looked up using which sensor the supervisor has in each of
                // its six slots.
                Current_RadioChannel = mainMenuForm.ex.ReadCurrentRFchannel(mainMenuForm.serialPortSupervisor._SensorOneIs,
                    mainMenuForm.serialPortSupervisor._SensorTwoIs, mainMenuForm.serialPortSupervisor._SensorThreeIs, mainMenuForm.serialPortSupervisor._SensorFourIs,
                    mainMenuForm.serialPortSupervisor._SensorFiveIs, mainMenuForm.serialPortSupervisor._SensorSixIs);

                // Maps CH1 to CH16 onto 1 to 16 by name order; any other value, including
                // NotReceivedYetOrDisabled, leaves iRadioChannel at -1.
                switch (Current_RadioChannel)
                {
                    case SerialPortIO.enumRadioChannelNumber.CH1_0x1A: iRadioChannel = 1; break;
                    case SerialPortIO.enumRadioChannelNumber.CH2_0x19: iRadioChannel = 2; break;
                    case SerialPortIO.enumRadioChannelNumber.CH3_0x18: iRadioChannel = 3; break;
                    case SerialPortIO.enumRadioChannelNumber.CH4_0x17: iRadioChannel = 4; break;
                    case SerialPortIO.enumRadioChannelNumber.CH5_0x16: iRadioChannel = 5; break;
                    case SerialPortIO.enumRadioChannelNumber.CH6_0x15: iRadioChannel = 6; break;
                    case SerialPortIO.enumRadioChannelNumber.CH7_0x14: iRadioChannel = 7; break;
                    case SerialPortIO.enumRadioChannelNumber.CH8_0x13: iRadioChannel = 8; break;
                    case SerialPortIO.enumRadioChannelNumber.CH9_0x12: iRadioChannel = 9; break;
                    case SerialPortIO.enumRadioChannelNumber.CH10_0x11: iRadioChannel = 10; break;
                    case SerialPortIO.enumRadioChannelNumber.CH11_0x10: iRadioChannel = 11; break;
                    case SerialPortIO.enumRadioChannelNumber.CH12_0x0F: iRadioChannel = 12; break;
                    case SerialPortIO.enumRadioChannelNumber.CH13_0x0E: iRadioChannel = 13; break;
                    case SerialPortIO.enumRadioChannelNumber.CH14_0x0D: iRadioChannel = 14; break;
                    case SerialPortIO.enumRadioChannelNumber.CH15_0x0C: iRadioChannel = 15; break;
                    case SerialPortIO.enumRadioChannelNumber.CH16_0x0B: iRadioChannel = 16; break;
                    default:                          
                        break;
                }
                
                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PercentagePacketLoss10Sec);
                SensorDataListBox.AddItemSecondColum("");
				
                
                // Adds the calibrated angle rows starting at index 4; the number of rows per type
                // here must stay the same as in RefreshListBox.
                if (bRadioSignalOK)
                {
                    switch (selectedTypeOfSensor)
                    {
                        case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            break;
                        case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            break;
                        default:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            break;
                    }
                }
                else
                {
                    switch (selectedTypeOfSensor)
                    {
                        case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum("...");

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum("...");

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                            SensorDataListBox.AddItemSecondColum("...");
                            break;
                        case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum("...");

                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum("...");
                            break;
                        default:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);
                            SensorDataListBox.AddItemSecondColum("...");
                            break;
                    }
                }

                // Adds the uncalibrated rows; they start with the calibrated values and
                // RefreshListBox later writes the raw angles into them.
                if (bRadioSignalOK)
                {
                    switch (selectedTypeOfSensor)
                    {
                        case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                        case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " +
                                mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " +
                                mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " "
                                + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            break;
                        default:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " +
                                mainMenuForm.allTextStrings.Sensor_Angle);
                            SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " "
                                +AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                            break;
                    }
                }
                else
                {
                    switch (selectedTypeOfSensor)
                    {
                        case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                        case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_PitchAngle);
                            SensorDataListBox.AddItemSecondColum("...");
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_RollAngle);
                            SensorDataListBox.AddItemSecondColum("...");
                            break;
                        default:
                            SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_Angle);
                            SensorDataListBox.AddItemSecondColum("...");
                            break;
                    }
                }

                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
                SensorDataListBox.AddItemSecondColum(sSerial);

                // Last row shows mainMenuForm.NumberSearchingForSensor as read at build time;
                // RefreshListBox never updates it.
                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.ProgramSettings_Search);
                SensorDataListBox.AddItemSecondColum(mainMenuForm.NumberSearchingForSensor.ToString());
            }//if sensor is enabled
            else
            {
                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Disabled);
                SensorDataListBox.AddItemSecondColum("");

                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
                // As in the enabled branch, the numeric result is discarded and the string
                // overload supplies the displayed serial.
                ReturnSerial();  //Read serial value, used for checking a valid reading

                SensorDataListBox.AddItemSecondColum(ReturnSerial(false));
            }

            SensorDataListBox.DrawListBox();
        }

        //Returns the serial number
        private UInt64 ReturnSerial()  //Read serial value, used for checking a valid reading
        {
            // Reads the stored serial bytes for the selected sensor, reverses the first six of
            // them into the low six bytes of a 64-bit value and subtracts a fixed offset built
            // from bytesOffset. The copy needs at least six bytes in SensorSerialNumber; an empty
            // or shorter array, including a sensor type with no case below, throws
            // IndexOutOfRangeException.
            byte[] SensorSerialNumber = new byte[0];
            byte[] TempSensorSerialNumber = new byte[6];
            UInt64 Aldrin = 0;
            UInt64 Buzz = 0;
            int iCounter;

            byte[] bytesOffset = new byte[8];
            // Offset value built in the same byte layout as the serial; BitConverter reads it in
            // the machine's byte order.
            bytesOffset[5] = (byte)128;
            Aldrin = BitConverter.ToUInt64(bytesOffset, 0);
            Buzz = 0;

            switch (selectedTypeOfSensor)
            {
                case SerialPortIO.enumTypeOfSensor.BoomSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.BoomSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArticBoomSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.ArmSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArmSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArmLaserSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.BucketSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.BucketSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.PitchRollSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.PitchRollCompassSensorString, ref SensorSerialNumber);
                    break;
                case SerialPortIO.enumTypeOfSensor.TiltBucketSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.TiltBucketSensorString, ref SensorSerialNumber);
                    break;
            }

            for (iCounter = 0; iCounter < TempSensorSerialNumber.Length; iCounter++)
            {
                TempSensorSerialNumber[iCounter] = SensorSerialNumber[iCounter];
            }

            byte[] bytes = new byte[8];
            // Byte 0 of the stored serial goes to byte 5 and byte 5 to byte 0, so the stored first
            // byte becomes the most significant of the six on a little-endian machine; bytes 6 and
            // 7 stay zero.
            bytes[0] = TempSensorSerialNumber[5];
            bytes[1] = TempSensorSerialNumber[4];
            bytes[2] = TempSensorSerialNumber[3];
            bytes[3] = TempSensorSerialNumber[2];
            bytes[4] = TempSensorSerialNumber[1];
            bytes[5] = TempSensorSerialNumber[0];

            Buzz = BitConverter.ToUInt64(bytes, 0);

            // Unsigned subtraction; a serial value below the offset wraps around rather than going
            // negative.
            Buzz = Buzz - Aldrin;
            return Buzz;
        }//ReturnSerial()

        //Returns the serial number
        private string ReturnSerial(bool bDummy)  //Read serial value
        {
            switch (selectedTypeOfSensor)
            {
                case SerialPortIO.enumTypeOfSensor.BoomSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.BoomSensorString));
                case SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArticBoomSensorString));
                case SerialPortIO.enumTypeOfSensor.ArmSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArmSensorString));
                case SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArmLaserSensorString));
                case SerialPortIO.enumTypeOfSensor.BucketSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.BucketSensorString));
                case SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                    // For a pitch/roll sensor the serial is read from the arm laser entry when
                    // IsWheeloaderOrDoserOrDredgerOrDrainPlow is true for the current mode, and
                    // from the pitch/roll entry otherwise.
                    if(UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.ArmLaserSensorString));
                    }
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.PitchRollSensorString));
                case SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.PitchRollCompassSensorString));
                case SerialPortIO.enumTypeOfSensor.TiltBucketSensor:
                    return(mainMenuForm.ex.ReadSensorSerialNumber(
                        mainMenuForm.ex.TiltBucketSensorString));
                default:
                    return "";
            }
        }//ReturnSerial()

        /// <summary>
        /// Gets the standard back button for this form and hooks its Pressed event, which
        /// DisposeAndClose later removes.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Unhooks the data handlers first so no new values arrive while leaving, stops direct
        /// streaming if this form started it, shows a fresh SensorSettingsForm and then closes this
        /// one.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            if (bContactDirectly)
            {
                mainMenuForm.serialPortSupervisor.StopViewingSensorInfo();
            }

            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();

            this.DisposeAndClose();

        }

    }

}
