/*
 * Shows the installed-sensor settings screen. It reads the stored sensor names, puts them in a
 * fixed order and lists each one with its serial number in a two-column list box. It then lays out
 * a row of action buttons whose visibility depends on which sensor types are present. Setup runs
 * GetSensors, LabelSettings, ListBoxSettings and ButtonSettings in that order, because each step
 * reads the flags, names, count or list box that the step before it left. While the screen is open
 * it listens to the serial port supervisor's data and read-timeout events, keeps per-sensor
 * battery, temperature and link state, and redraws the list on a sample schedule. Each button
 * handler opens another form and calls DisposeAndClose, which detaches the events and disposes the
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using System.Drawing;

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    /// <summary>
    /// Summary description for SensorSettingsForm.
    /// </summary>
    internal class SensorSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Static, so this count is shared by every instance of the form. GetSensors resets it from
        /// the stored names. ListBoxSettings adds one for a built-in accelerometer/gyro.
        /// ButtonSettings subtracts that one while it checks the limits of five and six entries,
        /// then adds it back. After construction it therefore includes the built-in sensor, which
        /// AddControlsAndCreateObjects relies on when it decides whether to select the first row.
        /// </summary>
        private static Int32 iNumberOfInstalledSensors;
        /// <summary>
        /// Number of handled data samples between periodic redraws. Because the handler resets its
        /// sample count to 2 rather than 0, redraws after the first cycle come every eighth sample,
        /// not every tenth.
        /// </summary>
        private const Int32 iListBoxUpdateSensorDataSampleInterval = 10;

        /// <summary>
        /// Presence flags per sensor type, set by GetSensors from the stored names. The row layout
        /// in ListBoxSettings, the icon redraw in RefreshListBox and the New-button rule in
        /// ButtonSettings all read them, so GetSensors must run before any of those.
        /// </summary>
        bool bBoomSensor, bArticBoomSensor, bArmSensor, bArmLaserSensor, bBucketSensor;
        bool bTiltBucketSensor, bPitchRollSensor, bPitchRollCompassSensor;
        Int32 iNewSensorDataReceived;
        bool bListBoxSettings_called;
        /// <summary>
        /// Per-sensor battery voltage and temperature, filled from the supervisor on each handled
        /// data event. -500 is the starting value. RefreshListBox skips a sensor's battery icon
        /// while its voltage still equals -500, so no icon status is drawn before that sensor's
        /// first reading arrives.
        /// </summary>
        private float fBatteryVoltage_Boom = -500f;
        private float fTemperatureCelcius_Boom = -500f;
        private float fBatteryVoltage_PRC = -500f;
        private float fTemperatureCelcius_PRC = -500f;
        private float fBatteryVoltage_ArticBoom = -500f;
        private float fTemperatureCelcius_ArticBoom = -500f;
        private float fBatteryVoltage_Arm = -500f;
        private float fTemperatureCelcius_Arm = -500f;
        private float fBatteryVoltage_Bucket = -500f;
        private float fTemperatureCelcius_Bucket = -500f;
        private float fBatteryVoltage_Tilt = -500f;
        private float fTemperatureCelcius_Tilt = -500f;
        /// <summary>
        /// Gates all battery icon work. ListBoxSettings only creates the icon objects and sets the
        /// third column heading while this is true, and RefreshListBox only redraws anything while
        /// it is true.
        /// </summary>
        bool bDRAW_BatteryIcon;

        /// <summary>
        /// Set true by every handled data event and false by every read timeout. While it is false,
        /// RefreshListBox draws no icons and ListBoxSettings draws "..." in place of each battery
        /// icon.
        /// </summary>
        bool bRadioSignalOK;

        /// <summary>
        /// One icon per list row position. The pitch-roll and pitch-roll-compass types share
        /// BPIcon_PRC, and the arm and arm-laser types share BPIcon_Arm, because each pair is
        /// placed on the same row.
        /// </summary>
        BatteryPowerIcon BPIcon_Boom;
        BatteryPowerIcon BPIcon_PRC;
        BatteryPowerIcon BPIcon_ArticBoom;
        BatteryPowerIcon BPIcon_Arm;
        BatteryPowerIcon BPIcon_Bucket;
        BatteryPowerIcon BPIcon_Tilt;

        const bool bEnableRadioFrequencyChange = false;

        /// <summary>
        /// Buttons are created in ButtonSettings. DisposeAndClose and the out-of-memory path check
        /// each one for null, because an exception during setup can stop before later buttons
        /// exist.
        /// </summary>
        private PictureBoxButton AdvancedSettingsButton;
        #region picturebuttons
        
        private PictureBoxButton ImportButton;
        private PictureBoxButton SelectButton;
        private PictureBoxButton NewSensorButton;
        private PictureBoxButton DeleteSensorButton;
        private PictureBoxButton SensorInfoButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Stored sensor names. GetSensors rewrites them into display order with null padding, and
        /// ListBoxSettings may append the built-in sensor's display text. ButtonSettings replaces a
        /// null array with an empty one, so the button handlers can read Length without a null
        /// check.
        /// </summary>
        private string[] sSensorNames; 

        /// <summary>
        /// Sensor type resolved from the selected list row, either by GetTypeOfSensor or inside
        /// SensorInfoButton_Pressed, and passed to the next form. A row that matches none of the
        /// known names leaves the previous value in place.
        /// </summary>
        ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnum;

        #endregion
        /// <summary>
        /// Created in ListBoxSettings. RefreshListBox, ButtonSettings and every button handler read
        /// it, so they depend on that method having run.
        /// </summary>
        TwoColumnListBox InstalledSensorsListBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The main menu form reference is stored before AddControlsAndCreateObjects runs. Every
        /// setup step reads the sensor store, the serial port supervisor, the text strings and the
        /// graphics helpers through it.
        /// </summary>
        internal SensorSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the screen, then starts listening for sensor data. The event subscriptions come
        /// last, after the list box exists. RefreshListBox also checks bListBoxSettings_called, so
        /// a redraw cannot reach the list box before ListBoxSettings has built it.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Must come before ListBoxSettings and ButtonSettings. It sets the presence flags,
                // the static sensor count and the ordered name array that both of them read.
                GetSensors();
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                LabelSettings();
                ListBoxSettings();
                ButtonSettings();
                // The first row is selected only when the count is above zero. Because
                // ListBoxSettings has already added a built-in accelerometer/gyro to the count, a
                // screen that lists only that sensor still gets a selected row.
                if (iNumberOfInstalledSensors > 0)
                {
                    InstalledSensorsListBox.SelectedIndex = 0;
                }
                // Forces sensor data logging on while this screen is open. Most exit handlers set
                // it back to the value stored in the software settings.
                mainMenuForm.LogSensorData = true;
                // Both handlers are removed again in DisposeAndClose. Most button handlers also
                // remove them before the next form opens.
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }
            catch (OutOfMemoryException ex)
            {
                /*
                 *
                 *http://msdn.microsoft.com/en-us/library/system.gc.waitforpendingfinalizers%28v=VS.80%29.aspx
                 * */
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // The figure shown is the managed heap size reported without forcing a collection,
                // because the argument is false. It is only a diagnostic message.
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Releases the form's picture box and any buttons already created before
                // collecting, so their resources can be reclaimed before the retry.
                PictureBox_ZalriViaForm.Dispose();

                if (SelectButton != null) { SelectButton.Dispose(); }
                if (NewSensorButton != null) { NewSensorButton.Dispose(); }
                if (DeleteSensorButton != null) { DeleteSensorButton.Dispose(); }
                if (SensorInfoButton != null) { SensorInfoButton.Dispose(); }
                if (BackButton != null) { BackButton.Dispose(); }

                // Collect first, then wait for pending finalizers, so objects whose finalizers
                // release native resources have actually run before setup is tried again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                // Reruns the whole setup from the start: GetSensors, the list box, the buttons and
                // the event subscriptions.
                AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                // Any other exception ends setup at the step that threw. The form stays open with
                // whatever was built before that point, and later steps such as ButtonSettings or
                // the event subscriptions may not have run.
                ex.ToString();
            }
        }

        /// <summary>
        /// Tears the screen down. The event handlers are removed first so that no new sensor-data
        /// handler starts. The method then waits for a handler that is already running to finish
        /// before it disposes the controls that handler draws on.
        /// </summary>
        internal override void DisposeAndClose()
        {
            mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);

            // The loop ends as soon as TimerClass reports more than 10 elapsed, or as soon as the
            // data handler has set bFinished back to true, whichever comes first.
            TimerClass tcWait = new TimerClass();

            do
            {
                // Wait for finished processing cycle
            } while (tcWait.TimeElapsed() <= 10 && !bFinished);

            // Each control is checked for null because setup may have stopped before creating it.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (AdvancedSettingsButton != null) { AdvancedSettingsButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (NewSensorButton != null) { NewSensorButton.Dispose(); }
            if (DeleteSensorButton != null) { DeleteSensorButton.Dispose(); }
            if (SensorInfoButton != null) { SensorInfoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (InstalledSensorsListBox != null) { InstalledSensorsListBox.Dispose(); }

            // Removes the Pressed handlers that ButtonSettings attached, for each button that
            // still exists.
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (NewSensorButton != null) { NewSensorButton.Pressed -= new EventHandler(NewButton_Pressed); }
            if (DeleteSensorButton != null) { DeleteSensorButton.Pressed -= new EventHandler(DeleteButton_Pressed); }
            if (SensorInfoButton != null) { SensorInfoButton.Pressed -= new EventHandler(SensorInfoButton_Pressed); }
            if (AdvancedSettingsButton != null) { AdvancedSettingsButton.Pressed -= new EventHandler(AdvancedSettingsButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (AdvancedSettingsButton != null) { AdvancedSettingsButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (NewSensorButton != null) { NewSensorButton.Dispose(); }
            if (DeleteSensorButton != null) { DeleteSensorButton.Dispose(); }
            if (SensorInfoButton != null) { SensorInfoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (InstalledSensorsListBox != null) { InstalledSensorsListBox.Dispose(); }
            // The form itself is closed and disposed through the shared helper, after all its
            // child controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Re-entrancy flag shared with DisposeAndClose. It is false while
        /// serialPortSupervisor_NewSensorData is inside its body, which lets DisposeAndClose wait
        /// for that body to end before disposing.
        /// </summary>
        bool bFinished = true;
        /// <summary>
        /// Counts handled data samples for the redraw schedule. It is reset to 2, not 0, so the
        /// special first-sample redraw happens only once per screen.
        /// </summary>
        Int32 iNumberOfSensorDataSamplesReceived;
        /// <summary>
        /// Values returned through the out parameters of the battery voltage getters in the data
        /// handler, one per sensor.
        /// </summary>
        short BoomLQI;
        short ArmLQI;
        short BucketLQI;
        short PitchRollCompassLQI;
        short ArticBoomLQI;
        short TiltBucketLQI;
        /// <summary>
        /// Per-slot counters of consecutive data events in which the raw X acceleration did not
        /// change, each paired with the last value seen. The handler pairs slot 1 with the boom
        /// fields, 2 with pitch-roll, 3 with articulated boom, 4 with arm, 5 with bucket and 6 with
        /// tilt.
        /// </summary>
        Int32 iBoomSensorNotRuningCounter;
        float fPreviousAccXBoom;
        Int32 iBucketSensorNotRuningCounter;
        float fPreviousAccXBucket;
        Int32 iArmSensorNotRuningCounter;
        float fPreviousAccXArm;
        Int32 iArticBoomSensorNotRuningCounter;
        float fPreviousAccXArticBoom;
        Int32 iPitchRollSensorNotRuningCounter;
        float fPreviousAccXPitchRoll;
        Int32 iTiltSensorNotRuningCounter;
        float fPreviousAccXTilt;

        /// <summary>
        /// Handles each data event from the supervisor. It updates the unchanged-value counters,
        /// marks the radio link as working, copies every sensor's temperature and battery voltage
        /// into fields, and redraws the list box on a sample schedule. The whole body is skipped
        /// when a previous call has not finished.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // If a call is already in progress, this one skips the body and only sets bFinished to
            // true at the end.
            if (bFinished)
            {
                bFinished = false;
                iNewSensorDataReceived++;

                // A reading equal to the previous one counts as unchanged, and a different one
                // resets the counter. For example, if slot 1 reports the same value three times in
                // a row after a different value, the counter goes 0, 1, 2. The next different
                // reading sets it back to 0.
                if (fPreviousAccXBoom != mainMenuForm.serialPortSupervisor.GetRawAccX(1))
                {
                    iBoomSensorNotRuningCounter = 0;
                }
                else
                {
                    iBoomSensorNotRuningCounter++;
                }
                // Stored after the comparison, so the next event compares against this sample.
                fPreviousAccXBoom = mainMenuForm.serialPortSupervisor.GetRawAccX(1);

                if (fPreviousAccXPitchRoll != mainMenuForm.serialPortSupervisor.GetRawAccX(2))
                {
                    iPitchRollSensorNotRuningCounter = 0;
                }
                else
                {
                    iPitchRollSensorNotRuningCounter++;
                }
                fPreviousAccXPitchRoll = mainMenuForm.serialPortSupervisor.GetRawAccX(2);

                if (fPreviousAccXArticBoom != mainMenuForm.serialPortSupervisor.GetRawAccX(3))
                {
                    iArticBoomSensorNotRuningCounter = 0;
                }
                else
                {
                    iArticBoomSensorNotRuningCounter++;
                }
                fPreviousAccXArticBoom = mainMenuForm.serialPortSupervisor.GetRawAccX(3);

                if (fPreviousAccXArm != mainMenuForm.serialPortSupervisor.GetRawAccX(4))
                {
                    iArmSensorNotRuningCounter = 0;
                }
                else
                {
                    iArmSensorNotRuningCounter++;
                }
                fPreviousAccXArm = mainMenuForm.serialPortSupervisor.GetRawAccX(4);

                if (fPreviousAccXBucket != mainMenuForm.serialPortSupervisor.GetRawAccX(5))
                {
                    iBucketSensorNotRuningCounter = 0;
                }
                else
                {
                    iBucketSensorNotRuningCounter++;
                }
                fPreviousAccXBucket = mainMenuForm.serialPortSupervisor.GetRawAccX(5);

                if (fPreviousAccXTilt != mainMenuForm.serialPortSupervisor.GetRawAccX(6))
                {
                    iTiltSensorNotRuningCounter = 0;
                }
                else
                {
                    iTiltSensorNotRuningCounter++;
                }
                fPreviousAccXTilt = mainMenuForm.serialPortSupervisor.GetRawAccX(6);

                // Any handled data event counts as a working link. A later read timeout clears
                // this again.
                bRadioSignalOK = true;

                iNumberOfSensorDataSamplesReceived++;
                // Each getter reads the supervisor's latest value for one sensor. The voltage
                // getters also write into the matching field through their out parameter.
                fTemperatureCelcius_Boom = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                fBatteryVoltage_Boom = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);
                fTemperatureCelcius_Arm = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                fBatteryVoltage_Arm = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);
                fTemperatureCelcius_Bucket = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                fBatteryVoltage_Bucket = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);
                fTemperatureCelcius_ArticBoom = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                fBatteryVoltage_ArticBoom = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);
                fTemperatureCelcius_PRC = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                fBatteryVoltage_PRC = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                fTemperatureCelcius_Tilt = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                fBatteryVoltage_Tilt = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);

                // The first sample after opening triggers an immediate redraw, so values appear
                // without waiting a full interval.
                if (iNumberOfSensorDataSamplesReceived == 1)
                {
                    RefreshListBox();
                }

                // Resetting to 2 rather than 0 keeps the count from passing through 1 again, so
                // the first-sample redraw is not repeated. With an interval of 10, redraws fall on
                // samples 1, 10, 18, 26 and so on.
                if (iNumberOfSensorDataSamplesReceived >= iListBoxUpdateSensorDataSampleInterval)
                {
                    iNumberOfSensorDataSamplesReceived = 2;
                    RefreshListBox();
                }
            }
            // Set whether or not the body ran.
            bFinished = true;
        }

        Int32 iNumberOfReadTimeOutExceptions = 0;

        /// <summary>
        /// Called on each serial read timeout. It marks the link as down and redraws the list box,
        /// without icons, on the first timeout and then periodically.
        /// </summary>
        private void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            iNumberOfReadTimeOutExceptions++;
            bRadioSignalOK = false;
            // Timeouts follow the same pattern as data samples. Redraws happen on timeouts 1, 100,
            // 198 and so on, because after a reset to 2 it takes 98 more timeouts to reach 100.
            // Data events do not reset this count.
            if (iNumberOfReadTimeOutExceptions == 1)
            {
                RefreshListBox();
            }
            if (iNumberOfReadTimeOutExceptions >= 100)
            {
                iNumberOfReadTimeOutExceptions = 2;
                RefreshListBox();
            }
        }

        /// <summary>
        /// Loads the stored sensor names, counts them, sets the presence flags and rewrites the
        /// array in display order. Names that match no known sensor string are dropped by the
        /// rewrite. A name listed twice keeps only one slot, because each flag is cleared once its
        /// name has been written.
        /// </summary>
        private void GetSensors()
        {
            sSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

            // A null result counts as zero sensors. The list box and button setup treat a null list
            // as empty.
            if (sSensorNames == null)
            {
                iNumberOfInstalledSensors = 0;
            }
            else
            {
                // Counts every non-null entry, including repeats and names that match no known
                // type. The count can therefore exceed the number of rows later shown, and
                // ButtonSettings compares this raw count against its limits.
                iNumberOfInstalledSensors = 0;
                for (Int32 i = 0; i < sSensorNames.Length; i++)
                {
                    if (sSensorNames[i] != null)
                    {
                        iNumberOfInstalledSensors++;
                    }
                }
            }

            if (sSensorNames != null)
            {
                // The articulated-arm flag is local to this method. It only places that name
                // during the rewrite and is not kept for the layout or button rules.
                bool bArticArmSensor = false;
                for (Int32 i = 0; i < sSensorNames.Length; i++)
                {
                    // String equality compares values, so a stored name must match the sensor
                    // store's string exactly, including case.
                    if (sSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        bPitchRollCompassSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                    {
                        bPitchRollSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        bBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                    {
                        bArmSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        bArmLaserSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        bBucketSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltBucketSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArticArmSensorString)
                    {
                        bArticArmSensor = true;
                    }
                }


               
                // Rewrites sSensorNames in a fixed display order: boom, pitch-roll-compass,
                // pitch-roll, articulated boom, arm, arm laser, bucket, tilt bucket, articulated
                // arm. Each flag is cleared once its name is written, so each type fills one slot.
                // Example: stored order {Bucket, Boom, Arm} becomes {Boom, Arm, Bucket}. Slots past
                // the number of flags set are set to null.
                Int32 count = 0;
                for (Int32 i = 0; i < sSensorNames.Length; i++)
                {
                    if (bBoomSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.BoomSensorString;
                        count++;
                        bBoomSensor = false;
                    }
                    else if (bPitchRollCompassSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.PitchRollCompassSensorString;
                        count++;
                        bPitchRollCompassSensor = false;
                    }
                    else if (bPitchRollSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.PitchRollSensorString;
                        count++;
                        bPitchRollSensor = false;
                    }
                    else if (bArticBoomSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArticBoomSensorString;
                        count++;
                        bArticBoomSensor = false;
                    }
                    else if (bArmSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArmSensorString;
                        count++;
                        bArmSensor = false;
                    }
                    else if (bArmLaserSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArmLaserSensorString;
                        count++;
                        bArmLaserSensor = false;
                    }
                    else if (bBucketSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.BucketSensorString;
                        count++;
                        bBucketSensor = false;
                    }
                    else if (bTiltBucketSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.TiltBucketSensorString;
                        count++;
                        bTiltBucketSensor = false;
                    }
                    else if (bArticArmSensor == true)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArticArmSensorString;
                        count++;
                        bArticArmSensor = false;
                    }
                    else
                    {
                        sSensorNames[i] = null;
                    }
                }

                // The rewrite cleared every flag it used, so this pass sets them again from the
                // reordered array. The layout, redraw and button code that runs later depends on
                // these flags. The articulated arm has no field and is not set again.
                for (Int32 i = 0; i < sSensorNames.Length; i++)
                {
                    if (sSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        bPitchRollCompassSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                    {
                        bPitchRollSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        bBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                    {
                        bArmSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        bArmLaserSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        bBucketSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltBucketSensor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the current machine mode text on the form's graphics, at the tracking-label offset
        /// from the form's location, in the regular font scaled to the screen.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Builds the installed-sensor list box and works out the row where each battery icon goes.
        /// It adds one row per sensor with its serial number, adds rotation sensors on a dredger,
        /// and marks inactive rows as faded.
        /// </summary>
        private void ListBoxSettings()
        {
            // Tells RefreshListBox that the list box and icon positions now exist.
            bListBoxSettings_called = true;
            // Design coordinates are scaled to the screen. All icon rows share this X position and
            // step down by iHeightBetweenLines for each row above them.
            Int32 iOriginalXCoordinate = SizeAndLocationClass.AdjustToScreenSize(510, true);
            Int32 iOriginalYCoordinate = SizeAndLocationClass.AdjustToScreenSize(136, false);
            Int32 iHeightBetweenLines = SizeAndLocationClass.AdjustToScreenSize(38, false);

            

            // The heading shows the radio channel read for the six sensor slot assignments the
            // supervisor currently holds, formatted by GetSensorRadioChannel.
            string s = UsefulStringMethods.GetSensorRadioChannel(
                    mainMenuForm.ex.ReadCurrentRFchannel(
                    mainMenuForm.serialPortSupervisor._SensorOneIs,
                    mainMenuForm.serialPortSupervisor._SensorTwoIs,
                    mainMenuForm.serialPortSupervisor._SensorThreeIs,
                    mainMenuForm.serialPortSupervisor._SensorFourIs,
                    mainMenuForm.serialPortSupervisor._SensorFiveIs,
                    mainMenuForm.serialPortSupervisor._SensorSixIs), mainMenuForm);
            InstalledSensorsListBox = new TwoColumnListBox(this, 
                mainMenuForm.allTextStrings.Sensor_InstalledSensors + "(" + s + "):",
                mainMenuForm.allTextStrings.Sensor_NoSensorsText, mainMenuForm);

            // A built-in accelerometer/gyro counts as a sensor here, so the list is built even
            // when no sensors are stored. ButtonSettings removes it again while it applies its
            // limits.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                iNumberOfInstalledSensors++;
            }

            // With nothing to list, only the empty list box is drawn. The rotation sensors,
            // headings and fading below are still applied.
            if (iNumberOfInstalledSensors == 0)
            {
                InstalledSensorsListBox.DrawListBox();
            }
            else
            {
                // Location1 to Location6 are the icon rows for boom, pitch-roll of either kind,
                // articulated boom, arm of either kind, bucket and tilt bucket. Each row sits one
                // line below the origin for every earlier type in that order that is present.
                Point InstalledSensorsListBoxLocation1;
                Point InstalledSensorsListBoxLocation2;
                Point InstalledSensorsListBoxLocation3;
                Point InstalledSensorsListBoxLocation4;
                Point InstalledSensorsListBoxLocation5;
                Point InstalledSensorsListBoxLocation6;

                {
                    // The boom row is always the first row.
                    InstalledSensorsListBoxLocation1 = new Point(iOriginalXCoordinate,
                        iOriginalYCoordinate);
                }
                // Pitch-roll row: one line down only when a boom row is above it, otherwise on the
                // first row.
                if (bBoomSensor == true)
                {
                    InstalledSensorsListBoxLocation2 = new Point(iOriginalXCoordinate,
                        iOriginalYCoordinate + iHeightBetweenLines);
                }
                else
                {
                    InstalledSensorsListBoxLocation2 = new Point(iOriginalXCoordinate,
                        iOriginalYCoordinate);
                }

                // Articulated boom row: offset by the number of boom and pitch-roll rows above it,
                // from 0 to 2 lines.
                if (bBoomSensor == true)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        InstalledSensorsListBoxLocation3 = new Point(iOriginalXCoordinate,
                            iOriginalYCoordinate + iHeightBetweenLines * 2);
                    }
                    else
                    {
                        InstalledSensorsListBoxLocation3 = new Point(iOriginalXCoordinate,
                            iOriginalYCoordinate + iHeightBetweenLines);
                    }
                }
                else
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        InstalledSensorsListBoxLocation3 = new Point(iOriginalXCoordinate,
                            iOriginalYCoordinate + iHeightBetweenLines);
                    }
                    else
                    {
                        InstalledSensorsListBoxLocation3 = new Point(iOriginalXCoordinate,
                            iOriginalYCoordinate);
                    }
                }

                // Arm row: offset by how many of boom, pitch-roll and articulated boom are
                // present, from 0 to 3 lines.
                if (bBoomSensor == true)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 3);
                        }
                        else
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                        }
                        else
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines);
                        }
                    }
                }
                else
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                        }
                        else
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines);
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines);
                        }
                        else
                        {
                            InstalledSensorsListBoxLocation4 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate);
                        }
                    }
                }

                // Bucket row: offset by how many of boom, pitch-roll, articulated boom and arm are
                // present, from 0 to 4 lines.
                if (bBoomSensor == true)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 4);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 3);
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 3);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 3);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                            }
                        }
                    }
                }
                else
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 3);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                            }
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines * 2);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                iOriginalYCoordinate + iHeightBetweenLines);
                            }
                            else
                            {
                                InstalledSensorsListBoxLocation5 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate);
                            }
                        }
                    }
                }

                // Tilt bucket row: offset by how many of the five earlier types are present. For
                // example, boom, pitch-roll, arm and bucket without an articulated boom give 4
                // lines. If the scaling left the values unchanged, that would be 136 + 4 × 38 =
                // 288.
                if (bBoomSensor == true)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 5);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 4);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 4);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 4);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 4);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 4);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bArticBoomSensor == true)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 3);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                                }
                            }
                        }
                        else
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines * 2);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                                }
                            }
                            else
                            {
                                if (bBucketSensor)
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate + iHeightBetweenLines);
                                }
                                else
                                {
                                    InstalledSensorsListBoxLocation6 = new Point(iOriginalXCoordinate,
                                    iOriginalYCoordinate);
                                }
                            }
                        }
                    }
                }

                // The built-in sensor's display text is appended after the ordered names, so it is
                // listed after all stored sensors and before any rotation sensors. It also raises
                // sSensorNames.Length, which ButtonSettings uses to decide whether Select and
                // Delete stay visible.
                if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
                {
                    // A null name array becomes an empty list before the append.
                    List<string> li = sSensorNames == null ? new List<string>() : new List<string>(sSensorNames);
                    li.Add(mainMenuForm.allTextStrings.GNSS_BuiltInSensor);
                    sSensorNames = li.ToArray();
                }

                // Null padding left by GetSensors matches no branch and adds no row. Each match
                // adds the translated name in the first column and the stored serial number in the
                // second.
                foreach (string s2 in sSensorNames)
                {
                    if (s2 == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The icon starts with status Low_1 at its row position. With a
                            // working link it is drawn with the status the supervisor derives from
                            // the latest voltage and temperature. Without one, "..." is drawn 8
                            // pixels above the row instead.
                            BPIcon_PRC = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation2);
                            if (bRadioSignalOK)
                                BPIcon_PRC.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC, fTemperatureCelcius_PRC));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation2.X, InstalledSensorsListBoxLocation2.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCompass);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_PitchRollCompass));
                    }
                    else if (s2 == mainMenuForm.ex.PitchRollSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            BPIcon_PRC = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation2);
                            if (bRadioSignalOK)
                                BPIcon_PRC.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC, fTemperatureCelcius_PRC));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation2.X, InstalledSensorsListBoxLocation2.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_PitchRoll));
                    }
                    else if (s2 == mainMenuForm.ex.BoomSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The boom uses the first row position.
                            BPIcon_Boom = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation1);
                            if (bRadioSignalOK)
                                BPIcon_Boom.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Boom, fTemperatureCelcius_Boom));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation1.X, InstalledSensorsListBoxLocation1.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Boom);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_Boom));
                    }
                    else if (s2 == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The articulated boom uses the third row position.
                            BPIcon_ArticBoom = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation3);
                            if (bRadioSignalOK)
                                BPIcon_ArticBoom.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_ArticBoom, fTemperatureCelcius_ArticBoom));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation3.X, InstalledSensorsListBoxLocation3.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArticBoom);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArticBoom));
                    }
                    else if (s2 == mainMenuForm.ex.ArmSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The arm uses the fourth row position, which it shares with the arm
                            // laser.
                            BPIcon_Arm = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation4);
                            if (bRadioSignalOK)
                                BPIcon_Arm.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm, fTemperatureCelcius_Arm));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation4.X, InstalledSensorsListBoxLocation4.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Arm);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_Arm));
                    }
                    else if (s2 == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                    {
                        // The built-in sensor's serial number comes from the compass component of
                        // the GNSS rover, not from the sensor store, and this row gets no battery
                        // icon.
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.GNSS_BuiltInSensor);
                        InstalledSensorsListBox.AddItemSecondColum(mainMenuForm.GnssController.rover.Components[ZalriVia.GnssPositioning.GnssRoverComponent.CompassSensor].SerialNumber);
                    }
                    else if (s2 == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            BPIcon_Arm = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation4);
                            if (bRadioSignalOK)
                                BPIcon_Arm.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm, fTemperatureCelcius_Arm));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation4.X, InstalledSensorsListBoxLocation4.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaser);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArmLaser));
                    }
                    else if (s2 == mainMenuForm.ex.ArticArmSensorString)
                    {
                        // The articulated arm row has no battery icon. ReturnSerial has no case
                        // for this type, so its serial column comes back empty.
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArticArm);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArticArm));
                    }
                    else if (s2 == mainMenuForm.ex.BucketSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The bucket uses the fifth row position.
                            BPIcon_Bucket = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation5);
                            if (bRadioSignalOK)
                                BPIcon_Bucket.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Bucket, fTemperatureCelcius_Bucket));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation5.X, InstalledSensorsListBoxLocation5.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Bucket);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_Bucket));
                    }
                    else if (s2 == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        if (bDRAW_BatteryIcon == true)
                        {
                            // The tilt bucket uses the sixth row position.
                            BPIcon_Tilt = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1, Graphics_ZalriViaForm, InstalledSensorsListBoxLocation6);
                            if (bRadioSignalOK)
                                BPIcon_Tilt.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Tilt, fTemperatureCelcius_Tilt));
                            else
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f, new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), (float)InstalledSensorsListBoxLocation6.X, InstalledSensorsListBoxLocation6.Y - 8f);
                        }
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_TiltBucket);
                        InstalledSensorsListBox.AddItemSecondColum(ReturnSerial(mainMenuForm.allTextStrings.Sensor_TiltBucket));
                    }
                }
            }

            // On a dredger, the rotation sensors stored for the current machine are added as rows.
            // SelectButton_Pressed and SensorInfoButton_Pressed test these rows' item tags for the
            // encoder type.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass[] rsArray;
                rsArray = mainMenuForm.ex.GetAllRotationSensors(mainMenuForm,
                        mainMenuForm.ex.GetCurrentExcavatorName);
                InstalledSensorsListBox.AddItems(rsArray);
            }


            // Column headings. The third heading is only set while battery icons are drawn.
            InstalledSensorsListBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            InstalledSensorsListBox.SecondSmallHeading = mainMenuForm.allTextStrings.Sensor_SerialNumber + ":";
            if (bDRAW_BatteryIcon == true)
            {
                InstalledSensorsListBox.ThirdSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            }

            // When a built-in accelerometer/gyro exists, only one pitch-roll source is shown as
            // active. If the stored setting uses the built-in pitch and roll, the external
            // pitch-roll rows are faded; otherwise the built-in row is faded.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                if (mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                {
                    for (int i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_PitchRoll ||
                            InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                        {
                            // fadedItems holds row indexes, so the indexes collected here must
                            // match the order in which rows were added above.
                            InstalledSensorsListBox.fadedItems.Add(i);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                        {
                            InstalledSensorsListBox.fadedItems.Add(i);
                        }
                    }
                }
            }

            // Tilt bucket rows are faded while the tilt sensor is not active, whatever the radio
            // state.
            if(!UsefulBoolMethods.TiltSensorActive(mainMenuForm))
            {
                for (int i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                {
                    if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_TiltBucket)
                    {
                        InstalledSensorsListBox.fadedItems.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a translated display name back to its sensor type, then reads that type's stored
        /// serial number under the sensor store's name string. Types without a case here, such as
        /// the articulated arm, get an empty string.
        /// </summary>
        string ReturnSerial(string sensorName)
        {
            enumTypeOfSensor enumtypeOfSensor = UsefulEnumConverter.GetTypeOfSensor(sensorName, mainMenuForm);

            switch (enumtypeOfSensor)
            {
                case enumTypeOfSensor.BoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BoomSensorString);
                case enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArticBoomSensorString);
                case enumTypeOfSensor.ArmSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmSensorString);
                case enumTypeOfSensor.ArmLaserSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString);
                case enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BucketSensorString);
                case enumTypeOfSensor.PitchRollSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString);
                case enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString);
                case enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Redraws the list box and then, for each installed type, its battery icon. Nothing
        /// happens until battery icons are enabled and ListBoxSettings has run. A sensor's icon is
        /// skipped while its voltage still holds the -500 starting value, and all icons are skipped
        /// while the link is down.
        /// </summary>
        private void RefreshListBox()
        {
            if (bDRAW_BatteryIcon == true && bListBoxSettings_called == true)
            {
                InstalledSensorsListBox.DrawListBox();
                if (bBoomSensor == true)
                {
                    if (fBatteryVoltage_Boom != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_Boom.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Boom, fTemperatureCelcius_Boom));
                        }
                    }
                }
                // Either pitch-roll kind redraws the shared PRC icon.
                if (bPitchRollCompassSensor == true || bPitchRollSensor == true)
                {
                    if (fBatteryVoltage_PRC != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_PRC.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC, fTemperatureCelcius_PRC));
                        }
                    }
                }
                if (bArticBoomSensor == true)
                {
                    if (fBatteryVoltage_ArticBoom != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_ArticBoom.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_ArticBoom, fTemperatureCelcius_ArticBoom));
                        }
                    }
                }
                // Either arm kind redraws the shared arm icon.
                if (bArmSensor == true || bArmLaserSensor == true)
                {
                    if (fBatteryVoltage_Arm != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_Arm.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm, fTemperatureCelcius_Arm));
                        }
                    }
                }
                if (bBucketSensor == true)
                {
                    if (fBatteryVoltage_Bucket != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_Bucket.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Bucket, fTemperatureCelcius_Bucket));
                        }
                    }
                }
                if (bTiltBucketSensor == true)
                {
                    if (fBatteryVoltage_Tilt != -500f)
                    {
                        if (bRadioSignalOK == true)
                        {
                            BPIcon_Tilt.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Tilt, fTemperatureCelcius_Tilt));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by ButtonSettings from the final name array. Arm counts for either arm kind. These
        /// flags decide the visibility of the status and advanced buttons, and which types
        /// AllSensorInfoButton_Pressed lists.
        /// </summary>
        bool bBoomSensorIncluded,
            bArmSensorIncluded,
            bBucketSensorIncluded;

        /// <summary>
        /// Creates the action buttons and sets their visibility from the installed sensors. It
        /// reads the list box rows, so ListBoxSettings must have run first.
        /// </summary>
        private void ButtonSettings()
        {
            // From here on sSensorNames is not null, which the button handlers rely on when they
            // read Length.
            if (sSensorNames == null)
            {
                sSensorNames = new string[0];
            }

            for (Int32 i = 0; i < sSensorNames.Length; i++)
            {
                if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                {
                    bBoomSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                {
                    bArmSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                {
                    bArmSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                {
                    bBucketSensorIncluded = true;
                }
            }

            // Select button
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            // Handlers are attached as each button is created and removed in DisposeAndClose.
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            SelectButton.BringToFront();

            // New button
            NewSensorButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);

            // The built-in accelerometer/gyro added in ListBoxSettings is taken out of the count
            // for the limits below and put back afterwards.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                iNumberOfInstalledSensors--;
            }

            // With five or fewer stored entries, New is hidden only when a full set is present:
            // pitch-roll of either kind, boom, arm of either kind, bucket and tilt bucket, with no
            // articulated boom. The machine type must also be neither an articulated-boom
            // excavator nor a central joint. On a dredger, New stays visible even then, unless a
            // cutter head rotation row is listed.
            if (iNumberOfInstalledSensors <= 5)
            {
                if (mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm) != CurrentExcavatorType.ExcavatorWithArticBoom &&
                mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm) != CurrentExcavatorType.CentralJoint &&
                (bPitchRollCompassSensor || bPitchRollSensor) &&
                bBoomSensor && !bArticBoomSensor &&
                (bArmSensor || bArmLaserSensor) &&
                bBucketSensor && bTiltBucketSensor) // all sensors installed
                {
                    if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        for (int i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                        {
                            if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_CutterHeadRotation)
                            {
                                NewSensorButton.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        NewSensorButton.Visible = false;
                    }
                }
            }
            else if (iNumberOfInstalledSensors >= 6)
            {
                if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    for (int i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_CutterHeadRotation)
                        {
                            NewSensorButton.Visible = false;
                        }
                    }
                }
                else
                {
                    NewSensorButton.Visible = false;
                }
            }

            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                iNumberOfInstalledSensors++;
            }

            // Attached whether or not the button is visible.
            NewSensorButton.Pressed += new EventHandler(NewButton_Pressed);

            // Delete button
            DeleteSensorButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteSensorButton.Pressed += new EventHandler(DeleteButton_Pressed);

            // Sensor info.
            SensorInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                CalriLio.PNGImageNamed.information1_128x128(),
                mainMenuForm.allTextStrings.Sensor_Status);

            // Hidden when there are no names at all.
            if (sSensorNames.Length < 1)
            {
                SensorInfoButton.Visible = false;
            }

            SensorInfoButton.Pressed += new EventHandler(SensorInfoButton_Pressed);
            SensorInfoButton.BringToFront();
            // Also hidden unless boom, an arm of either kind and bucket are all present.
            if (!bBoomSensorIncluded || !bBucketSensorIncluded || !bArmSensorIncluded)
            {
                SensorInfoButton.Visible = false;
            }

            // Sensor advanced.
            AdvancedSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                CalriLio.PNGImageNamed.gear_preferences_128x128(),
                mainMenuForm.allTextStrings.Sensor_Advanced);

            // Advanced settings are shown only when boom, arm and bucket are all present and the
            // machine settings check returns an empty array. Any returned entry hides the button.
            if (bBoomSensorIncluded && bBucketSensorIncluded && bArmSensorIncluded)
            {
                var StringArray = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);
                if (StringArray.Length == 0)
                {
                    AdvancedSettingsButton.Visible = true;
                }
                else
                {
                    AdvancedSettingsButton.Visible = false;
                }
            }
            else
            {
                AdvancedSettingsButton.Visible = false;
            }

            AdvancedSettingsButton.Pressed += new EventHandler(AdvancedSettingsButton_Pressed);

            // Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Import button.
            ImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                CalriLio.PNGImageNamed.import1(), "Import");
            // Import is the only button whose Pressed handler DisposeAndClose does not remove.
            ImportButton.Pressed += new EventHandler(ImportButton_Pressed);
            // Import stays visible only when there are no sensor names and the current machine
            // name equals "TEST".
            if (sSensorNames.Length != 0 || mainMenuForm.ex.GetCurrentExcavatorName != "TEST")
            {
                ImportButton.Visible = false;
            }
            // With no names, Select and Delete are hidden. A built-in sensor appended by
            // ListBoxSettings counts as a name, so both stay visible for it.
            if (sSensorNames.Length < 1)
            {
                DeleteSensorButton.Visible = false;
                SelectButton.Visible = false;
            }
        }

        /// <summary>
        /// Collects the present sensor types and opens the all-sensors information form with them.
        /// Either pitch-roll flag adds the pitch-roll-compass type, and the arm flag adds the
        /// arm-laser type, whichever arm kind is installed.
        /// </summary>
        private void AllSensorInfoButton_Pressed(object sender, EventArgs e)
        {
            List<enumTypeOfSensor> listofsensors = new List<enumTypeOfSensor>();
            if (bBoomSensorIncluded)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor);
            }
            if (bPitchRollCompassSensor||bPitchRollSensor)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor);
            }
            if (bArticBoomSensor)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor);
            }
            if (bArmSensorIncluded)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor);
            }
            if (bBucketSensorIncluded)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor);
            }
            if (bTiltBucketSensor)
            {
                listofsensors.Add(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor);
            }

            Form tempForm = new MainMenu.Settings.SensorSettings.SensorInfo.AllSensorsInfoForm(
                mainMenuForm,
                listofsensors.ToArray()
                );
            tempForm.Visible = true;
            tempForm.Activate();
            DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Starts the supervisor's sensor chain and sets logging back to the software setting
            // before any branch, so both happen even when this screen stays open below.
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            // With no names the press does nothing, even if rotation sensor rows are listed.
            if (sSensorNames.Length > 0)
            {
                // A rotation sensor row is recognised by the type of its item tag, and opens the
                // rotation sensor entry form with that tag.
                if (InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex] is ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass)
                {
                    Form tempForm = new SensorSettings.EnterSensor.EnterRotationSensorForm(
                        mainMenuForm, (ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass)InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex]);
                    tempForm.Visible = true;
                    tempForm.Activate();
                    DisposeAndClose();
                    return;
                }
                // The built-in sensor row opens its own entry form, which needs no sensor type.
                if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                {
                    Form tempForm = new SensorSettings.EnterSensor.EnterBuiltInSensorForm(
                        mainMenuForm);
                    tempForm.Visible = true;
                    tempForm.Activate();
                    DisposeAndClose();
                    return;
                }
                bool bOriginPitchRoll = false;
                // The form is disabled and its events detached before the sensor type is resolved
                // from the selected row.
                this.Enabled = false;
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                }

                // Sets currentSensorEnum from the selected row and reports whether that row is a
                // pitch-roll kind.
                bOriginPitchRoll = GetTypeOfSensor(bOriginPitchRoll);

                switch (currentSensorEnum)
                {
                    // A tilt bucket sensor can only be entered when the current bucket is of tilt
                    // or drill type. A regular bucket opens a message form that is given this
                    // form, and any other bucket type does nothing further.
                    case enumTypeOfSensor.TiltBucketSensor:
                        switch (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()))
                        {
                            case TypeOfBucketEnum.Regular:
                                Form tellForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_NoTiltBucketFirstPart, mainMenuForm.allTextStrings.Sensor_NoTiltBucketSecondPart);
                                tellForm.Visible = true;
                                tellForm.Activate();
                                break;
                            case TypeOfBucketEnum.tilt:
                            case TypeOfBucketEnum.drill:
                                Form tempForm = new SensorSettings.EnterSensor.EnterSensorForm(mainMenuForm, this.currentSensorEnum);
                                tempForm.Visible = true;
                                tempForm.Activate();
                                DisposeAndClose();
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        // When IsWheeloaderOrDoserOrDredgerOrDrainPlow holds for the current mode,
                        // a pitch-roll row does not open the entry form; the screen is simply
                        // enabled again.
                        if (bOriginPitchRoll && UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            this.Enabled = true;
                            break;
                        }
                        else
                        {
                            Form tempForm = new SensorSettings.EnterSensor.EnterSensorForm(mainMenuForm, this.currentSensorEnum);
                            tempForm.Visible = true;
                            tempForm.Activate();
                            DisposeAndClose();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Maps the selected row's translated name to a sensor type and returns true for either
        /// pitch-roll kind. For every other row the argument is returned unchanged. When
        /// IsWheeloaderOrDoserOrDredgerOrDrainPlow holds for the mode, both arm kinds map to the
        /// pitch-roll type but still return the argument. A row that matches no name leaves
        /// currentSensorEnum as it was.
        /// </summary>
        private bool GetTypeOfSensor(bool bOriginPitchRoll)
        {
            if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
            {
                bOriginPitchRoll = true;
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRoll)
            {
                bOriginPitchRoll = true;
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
            {
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                }
                else
                {
                    currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor;
                }
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArmLaser)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                }
                else
                {
                    currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor;
                }
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
            {
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_TiltBucket)
            {
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticBoom)
            {
                currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor;
            }
            return bOriginPitchRoll;
        }

        /// <summary>
        /// Opens the new-sensor wizard unless the main menu reports that startup sensor
        /// verification is running. In that case an error form is shown and this form stays
        /// disabled.
        /// </summary>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;
            this.Enabled = false;
            if (mainMenuForm.bjornsSensorStartupStatus != MainMenuForm.BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                }
            
                // Events are detached before the wizard opens, and DisposeAndClose detaches them
                // again.
                Form tempForm = new SensorSettings.NewSensorWizard.NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);

                tempForm.Visible = true;
                tempForm.Activate();

                DisposeAndClose();
            }
            else
            {
                Form tempForm = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                tempForm.Visible = true;
                tempForm.Activate();
            }
        }

        /// <summary>
        /// Translates the selected row back to the stored sensor name string and opens the delete
        /// confirmation for it. Rows that match none of the known names, such as the built-in
        /// sensor or a rotation sensor, pass their display text through unchanged. Nothing happens
        /// when there are no names.
        /// </summary>
        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;
            if (sSensorNames.Length > 0)
            {
                this.Enabled = false;
                if (mainMenuForm.bjornsSensorStartupStatus != MainMenuForm.BjornsSensorStartupStatusEnum.StartupVerificationRunning)
                {
                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                    }
                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                    }
                    // Starts as the row's display text, which is what the confirmation form
                    // receives if no branch below matches.
                    string s3 = InstalledSensorsListBox.ItemName(InstalledSensorsListBox.SelectedIndex);
                    if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                    {
                        s3 = mainMenuForm.ex.PitchRollCompassSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_PitchRoll)
                    {
                        s3 = mainMenuForm.ex.PitchRollSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_Boom)
                    {
                        s3 = mainMenuForm.ex.BoomSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_Arm)
                    {
                        s3 = mainMenuForm.ex.ArmSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_ArmLaser)
                    {
                        s3 = mainMenuForm.ex.ArmLaserSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_Bucket)
                    {
                        s3 = mainMenuForm.ex.BucketSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_TiltBucket)
                    {
                        s3 = mainMenuForm.ex.TiltBucketSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_ArticArm)
                    {
                        s3 = mainMenuForm.ex.ArticArmSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName ==
                        mainMenuForm.allTextStrings.Sensor_ArticBoom)
                    {
                        s3 = mainMenuForm.ex.ArticBoomSensorString;
                    }
                    Form tempForm = new SensorSettings.DeleteSensor.DeleteSensorYesNoForm(mainMenuForm, s3);
                    tempForm.Visible = true;
                    tempForm.Activate();

                    DisposeAndClose();
                }
                else
                {
                    Form tempForm = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                    tempForm.Visible = true;
                    tempForm.Activate();
                }
            }
        }

        /// <summary>
        /// Opens the information form for the selected row. The built-in sensor is handled first
        /// and is not blocked by the startup verification check. This handler does not change the
        /// logging setting.
        /// </summary>
        private void SensorInfoButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                {
                    Form tempForm = new MainMenu.Settings.SensorSettings.SensorInfo.InternalSensorInfoForm(
                    mainMenuForm);
                    tempForm.Visible = true;
                    tempForm.Activate();
                    DisposeAndClose();
                    return;
                }
            }
            if (mainMenuForm.bjornsSensorStartupStatus != MainMenuForm.BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                }
                // Requires at least one row and at least one name before anything opens.
                if (InstalledSensorsListBox.NumberOfItems > 0 && sSensorNames.Length > 0)
                {
                    this.Enabled = false;
                    if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRoll)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
                    {
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                        }
                        else
                        {
                            currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor;
                        }
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArmLaser)
                    {
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                        }
                        else
                        {
                            currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor;
                        }
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor;
                    }

                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_TiltBucket)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticBoom)
                    {
                        currentSensorEnum = ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor;
                    }
                    // When IsWheeloaderOrDoserOrDredgerOrDrainPlow holds, a pitch-roll-compass row
                    // opens nothing and the form is enabled again. A plain pitch-roll row, or an
                    // arm row that maps to pitch-roll in these modes, still opens the information
                    // form.
                    if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum) && currentSensorEnum == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        this.Enabled = true;
                        return;
                    }
                    // A rotation sensor row opens the rotation sensor information form with its
                    // tag and display name, instead of the general form.
                    if (InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex] is ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass)
                    {
                        Form tempForm = new SensorSettings.SensorInfo.RotationSensorInfoForm(
                        mainMenuForm, (ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.USDigitalAbsoluteEncoderClass)InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex], InstalledSensorsListBox.SelectedItemName);
                        tempForm.Visible = true;
                        tempForm.Activate();
                        DisposeAndClose();
                        return;
                    }
                    Form tempForm3 = new SensorSettings.SensorInfo.SensorInfoForm(
                        mainMenuForm, currentSensorEnum, false, false);

                    tempForm3.Visible = true;
                    tempForm3.Activate();
                    DisposeAndClose();
                    return;
                }
            }
            else
            {
                Form tempForm = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                tempForm.Visible = true;
                tempForm.Activate();
            }
        }

        /// <summary>
        /// Opens the advanced sensor settings form unless startup verification is running. The
        /// events are detached and the supervisor's sensor chain is started before that form opens.
        /// </summary>
        private void AdvancedSettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;
            this.Enabled = false;
            if (mainMenuForm.bjornsSensorStartupStatus != MainMenuForm.BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                }
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
                }
                mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
                Form tempForm = new ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings.AdvancedSensorSettingsForm(mainMenuForm, 0);
                tempForm.Visible = true;
                tempForm.Activate();

                DisposeAndClose();
            }
            else
            {
                Form tempForm = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                tempForm.Visible = true;
                tempForm.Activate();
            }
        }

        /// <summary>
        /// Returns to the hardware settings form. Unlike the other exits, it does not check the
        /// startup verification status.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;
            this.Enabled = false;
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= new SerialPortSupervisor.SerialPortReadTimeOutExceptionEventHandler(serialPortSupervisor_SerialPortReadTimeOutException);
            }

            Form tempForm = new HardwareSettingsForm(mainMenuForm);

            tempForm.Visible = true;
            tempForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Opens the sensor chain import form. DisposeAndClose removes the supervisor event
        /// handlers.
        /// </summary>
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;
            Form tempForm = new Hardware.SensorSettings.ImportSensorChain.ImportSensorChainForm(mainMenuForm);
            tempForm.Visible = true;
            tempForm.Activate();

            DisposeAndClose();
         }

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base form's
        /// own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            // SensorSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorSettingsForm";
            this.Text = "SensorSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
