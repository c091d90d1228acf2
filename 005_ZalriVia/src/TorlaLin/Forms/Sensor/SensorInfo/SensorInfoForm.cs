using System;
using System.Drawing;
using System.Threading;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using TorlaLin.Text;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Sensor.SensorInfo
{
    /// <summary>
    /// A ZalriViaForm whose lifetime runs from the constructor, which subscribes to supervisor
    /// events and starts the timer, to DisposeAndClose, which undoes both. It closes through
    /// BackButton_Pressed or through any direct call to DisposeAndClose.
    /// </summary>
    public class SensorInfoForm : ZalriViaForm
    {
        /// <summary>
        /// Both flags only switch on Console tracing. bDEBUG also makes RefreshListBox sleep 20
        /// seconds after an exception, which blocks the thread running the timer tick for that
        /// time.
        /// </summary>
        private bool bDEBUG                 = false;
        private bool bDEBUG_LQI             = false;

        /// <summary>
        /// Each is filled through the out parameter of the matching Get...BatteryVoltage call in
        /// serialPortSupervisor_NewSensorData, and PitchRollCompassLQI serves both pitch-roll
        /// types. The signal strength row shows fLQI instead, which comes from GetLQI.
        /// </summary>
        private short BoomLQI               = 0;
        private short ArmLQI                = 0;
        private short BucketLQI             = 0;
        private short PitchRollCompassLQI   = 0;
        private short ArticBoomLQI          = 0;
        private short TiltBucketLQI         = 0;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread. It is created and started at
        /// the end of AddControlsAndCreateObjects, then stopped, unhooked and disposed in
        /// DisposeAndClose.
        /// </summary>
        System.Windows.Forms.Timer windowsFormsTimer;

        private bool bDisconnectSensors     = false; 
        private bool bRadioSignalOK         = false;
        /// <summary>
        /// Read through mainMenuForm.ex.ReadSensorDisabledOrEnabled only for ArticBoomSensor and
        /// TiltBucketSensor, so every other type stays enabled. When true, direct viewing is not
        /// started, the list holds only the disabled and serial rows, and RefreshListBox leaves the
        /// list untouched.
        /// </summary>
        private bool bSensorIsDisabled      = false;

        /// <summary>
        /// Shown in row 1 of the radio layout with a " dBm" suffix. It stays -1 until the first
        /// NewSensorData event assigns it, so an early refresh shows "-1 dBm".
        /// </summary>
        private float fLQI                  = -1;
        /// <summary>
        /// Calibrated angles in degrees. fAngle holds pitch for the two pitch-roll types and the
        /// single angle for all other types; fRollAngle and fCompassAngle are only assigned by the
        /// pitch-roll cases.
        /// </summary>
        private float fAngle;
        private float fRollAngle;
        private float fCompassAngle;

        /// <summary>
        /// -500 marks "no reading yet". ListBoxSettings and RefreshListBox compare fBatteryVoltage
        /// against it to show "..." instead of the battery icon. fTemperatureCelcius is passed with
        /// the voltage to ReturnBatteryPowerStatus.
        /// </summary>
        private float fBatteryVoltage       = -500;
        private float fTemperatureCelcius   = -500;

        private bool bFinishedDrawing       = true;

        /// <summary>
        /// Decides which supervisor getters NewSensorData reads, which serial number is looked up
        /// and which row layout ListBoxSettings builds.
        /// </summary>
        private enumTypeOfSensor selectedTypeOfSensor;

        /// <summary>
        /// Filled by GetAllTextStringsSensorName in AddControlsAndCreateObjects and used as the
        /// list box title, so it must be set before ListBoxSettings runs.
        /// </summary>
        private string                  sAllTextStrings_SensorName;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Two-column list whose rows RefreshListBox addresses by index. The first column holds
        /// labels and the second holds the values rewritten on each refresh.
        /// </summary>
        private TwoColumnListBox        SensorDataListBox;
        private bool bContactDirectly = false;
        /// <summary>
        /// Unprocessed angles from the supervisor's GetRaw... methods, converted to degrees.
        /// RefreshListBox writes them into the rows labelled as not calibrated.
        /// </summary>
        private float fRawRollAngle;
        private float fRawAngle;
        /// <summary>
        /// Read once in ListBoxSettings for radio setups. iRadioChannel stays -1 when the channel
        /// matches none of the sixteen CH cases. RefreshListBox shows "..." instead of the number
        /// when Current_RadioChannel is NONE_EXIT.
        /// </summary>
        private enumRadioChannelNumber Current_RadioChannel;
        private int iRadioChannel = -1;
        /// <summary>
        /// Text serial from ReturnSerial(false). It is shown in the serial row, appended to the
        /// no-contact warning, and matched against wired sensors to find the firmware version.
        /// </summary>
        private string sSerial = "";

        /// <summary>
        /// Designer container; Dispose(bool) disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fields are assigned before AddControlsAndCreateObjects runs, because that method
        /// reads mainMenuForm, selectedTypeOfSensor and bContactDirectly to decide what to
        /// subscribe, start and build. bDisconnectSensorsIncoming is only stored.
        /// </summary>
        public SensorInfoForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor selectedTypeOfSensorIncoming, bool bDisconnectSensorsIncoming, bool bContactDirectlyIncoming)
        {
            InitializeComponent();

            bContactDirectly = bContactDirectlyIncoming;

            mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            bDisconnectSensors = bDisconnectSensorsIncoming;

            if(bDEBUG)
            { Console.WriteLine("\nSensorInfoForm: Constructor entered with selectedTypeOfSensor = " + selectedTypeOfSensor.ToString()); }

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the form in a fixed order. The disabled flag is read first because the
        /// direct-viewing check and ListBoxSettings both depend on it. The sensor name is fetched
        /// before ListBoxSettings uses it as the title. The timer is created last, so its first
        /// tick finds SensorDataListBox already built.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                switch (selectedTypeOfSensor)
                {
                    // Sensor position 3 is the one NewSensorData passes to GetLQI as
                    // enumSensorNumber.Three for this type.
                    case enumTypeOfSensor.ArticBoomSensor:
                        mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensorIsDisabled);
                        break;

                    // Sensor position 6 matches enumSensorNumber.Six used for this type in
                    // NewSensorData; the default branch leaves bSensorIsDisabled false.
                    case enumTypeOfSensor.TiltBucketSensor:
                        mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensorIsDisabled);
                        break;

                    default:
                        break;
                }
                
                // These subscriptions are removed again in DisposeAndClose and BackButton_Pressed.
                // Without that, the supervisor keeps a reference to this form and keeps calling
                // its handlers after it has closed.
                mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException += serialPortSupervisor_SerialPortReadTimeOutException;

                // Must come before ListBoxSettings, which uses the filled-in name as the list
                // title.
                mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensor, true, ref sAllTextStrings_SensorName);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Creates BackButton and hooks BackButton_Pressed; DisposeAndClose unhooks it
                // later.
                ButtonSettings();

                // Direct viewing starts only for an enabled sensor. BackButton_Pressed stops it
                // whenever bContactDirectly is true, without testing the disabled flag.
                if (bContactDirectly && !bSensorIsDisabled)
                { mainMenuForm.serialPortSupervisor.StartViewingSensorInfo(selectedTypeOfSensor); }

                LabelSettings();

                ListBoxSettings();

                // With a 500 ms interval the display redraws about twice a second, however often
                // NewSensorData fires. Setting Enabled before hooking Tick works because a Forms
                // timer cannot tick until this method returns to the message loop.
                this.windowsFormsTimer = new System.Windows.Forms.Timer();

                this.windowsFormsTimer.Interval = 500;

                this.windowsFormsTimer.Enabled = true;

                this.windowsFormsTimer.Tick += windowsFormsTimer_Tick;
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // Recovery path when memory runs out while building the form. Two message boxes
                // report the failure and the managed heap size, the form's picture box is
                // released, a full collection runs and waits for finalizers, and then the whole
                // method starts again from the top.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! " + "Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();

                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// The tick, not the data event, drives drawing. Rendering therefore always happens on the
        /// UI thread, using whatever values the last NewSensorData event left in the fields.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        { ToDoWhenDataReceived(); }

        /// <summary>
        /// Teardown order matters. The timer is stopped and unhooked first so no new refresh can
        /// begin. Next the loop waits in 10 ms steps until any refresh in progress has set
        /// bFinishedDrawing back to true. Only then are the timer, supervisor events and controls
        /// released.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (bDEBUG)
            { Console.WriteLine("\nSensorInfoForm.DisposeAndClose() entered "); }

            this.windowsFormsTimer.Enabled = false;

            this.windowsFormsTimer.Tick -= windowsFormsTimer_Tick;

            while (!bFinishedDrawing)
            { Thread.Sleep(10); }

            // Disposed only after the wait above, so no refresh is still using it.
            this.windowsFormsTimer.Dispose();

            // Each release is guarded by a null check, so teardown continues when a reference is
            // missing.
            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData; }

            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException; }

            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null)
            { BackButton.Dispose(); }

            if (SensorDataListBox != null)
            { SensorDataListBox.Dispose(); }

            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData; }

            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException; }

            if (BackButton != null)
            { BackButton.Pressed -= BackButton_Pressed; }

            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null)
            { BackButton.Dispose(); }

            if (SensorDataListBox != null)
            { SensorDataListBox.Dispose(); }

            // Runs last, after every child control and subscription has been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Copies characters up to and including the second digit after the first ',' or '.', so
        /// decimal text in either format works. Trace of "12.3456": '.' sets the counter to 1, '3'
        /// makes 2, '4' makes 3 and the loop stops, giving "12.34". "7,5" is returned whole, as is
        /// "100" with no separator; an empty input returns "".
        /// </summary>
        private string ReduceStringToMaxTwoDecimals(string sStringToRemoveDecimalsIncoming)
        {
            bool bCommaFound = false;
            int iNumberOfCharactersSinceComma = 0;

            string sStringReturn = "";

            for (int i = 0; i < sStringToRemoveDecimalsIncoming.Length; i++)
            {
                sStringReturn += sStringToRemoveDecimalsIncoming.Substring(i, 1);

                // Once bCommaFound is true, later separators are counted like digits. So "1.2.3"
                // yields "1.2.", because the second '.' is the third character after the first.
                if (sStringToRemoveDecimalsIncoming.Substring(i, 1) == "," || sStringToRemoveDecimalsIncoming.Substring(i, 1) == ".")
                { bCommaFound = true; }

                if (bCommaFound == true)
                { iNumberOfCharactersSinceComma++; }

                // A count of 3 is the separator itself plus two digits.
                if (iNumberOfCharactersSinceComma >= 3)
                { break; }
            }

            return sStringReturn;
        }

        /// <summary>
        /// Runs whenever the supervisor raises NewSensorData and only copies readings into fields;
        /// it touches no controls, and the timer updates the UI later. Each case reads temperature,
        /// battery voltage with its link quality, the calibrated angle, the link quality for the
        /// sensor's number and the raw angle. Any exception is swallowed, and the fields keep their
        /// previous values.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            try
            {
                // Sensor numbers passed to GetLQI: One for boom, Two for both pitch-roll types,
                // Three for ArticBoom, Four for arm and arm laser, Five for bucket, Six for
                // TiltBucket.
                switch (selectedTypeOfSensor)
                {
                    case enumTypeOfSensor.BoomSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);
                        // 57.29578 is 180/π, so it turns the supervisor's radians into degrees;
                        // for example, 0.5 rad becomes about 28.65°.
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.One));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawBoomAngle();
                        break;

                    case enumTypeOfSensor.ArmSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);
                        // The arm angle is shifted by 90°. A supervisor value of π/2 rad (90°)
                        // shows as 0°, and 0 rad shows as -90°.
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle - 90f;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Four));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawArmAngle();
                        break;

                    // The arm laser sensor reads exactly the same supervisor values and sensor
                    // number as the plain arm sensor.
                    case enumTypeOfSensor.ArmLaserSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle - 90f;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Four));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawArmAngle();
                        break;

                    case enumTypeOfSensor.BucketSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Five));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawBucketAngle();
                        break;

                    case enumTypeOfSensor.ArticBoomSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Three));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawArticBoomAngle();
                        break;

                    case enumTypeOfSensor.PitchRollCompassSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                        fRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Two));

                        // When the compass is calibrated, the stored calibrated angle is shown;
                        // otherwise GetCompassAngle() is called for the current value.
                        if (mainMenuForm.serialPortSupervisor.GetSet_bCompassCalibrated)
                        { fCompassAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle; }
                        else
                        { fCompassAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetCompassAngle(); }

                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawPitchAngle();
                        fRawRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawRollAngle();
                        break;

                    // Same as the compass case without a compass reading, so fCompassAngle keeps
                    // whatever value it had.
                    case enumTypeOfSensor.PitchRollSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                        fRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Two));

                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawPitchAngle();
                        fRawRollAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawRollAngle();
                        break;

                    case enumTypeOfSensor.TiltBucketSensor:
                        fTemperatureCelcius = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                        fBatteryVoltage = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);
                        fAngle = 57.29578f * mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;
                        fLQI = (float)(mainMenuForm.serialPortSupervisor.GetLQI(SerialPortMethods.enumSensorNumber.Six));
                        fRawAngle = 57.29578f * mainMenuForm.serialPortSupervisor.GetRawTiltAngle();
                        break;

                    // Types without a case leave every field unchanged.
                    default:
                        break;
                }

            }
            catch (Exception exception)
            {
                if (bDEBUG)
                {
                    Console.WriteLine("\nSensorInfoForm.NewSensorData(): Exception.");
                    Console.WriteLine(exception.ToString());
                }
            }
        }

        /// <summary>
        /// Called on every timer tick. bRadioSignalOK is set true before any drawing, so
        /// RefreshListBox always takes its value-writing branches from here.
        /// </summary>
        private void ToDoWhenDataReceived()
        {
            bRadioSignalOK = true;

            // A tick that arrives while a refresh is still running skips drawing instead of
            // overlapping it.
            if (bFinishedDrawing == true)
            {
                bFinishedDrawing = false;

                // The list is refreshed when fewer than 45 packets were lost, or when contacting
                // the sensor directly; at 45 or more it is replaced by a warning naming sSerial.
                // For example, 44 losses refreshes the list, while 45 shows the warning unless
                // bContactDirectly is true.
                if (mainMenuForm.serialPortSupervisor.iNumberOfPacketLosses < 45 || bContactDirectly == true)
                { RefreshListBox(); }
                else
                {
                    // The warning is drawn into the form's bitmap through its Graphics. The bitmap
                    // is then assigned to the picture box and refreshed so the warning appears at
                    // once.
                    mainMenuForm.gmc.drawStringMet.WarningStatusWindow(mainMenuForm.allTextStrings.Sensor_NoContactSensor + " " + sSerial, Graphics_ZalriViaForm);
                    PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
                    PictureBox_ZalriViaForm.Refresh();
                }

                // Reset after either branch, so the next tick can draw again and DisposeAndClose
                // can move past its wait loop.
                bFinishedDrawing = true;
            }
        }

        private void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's Graphics. Its position is
        /// the form's Location plus offsets from graphicParameters, in a 10-point font scaled to
        /// the screen.
        /// </summary>
        private void LabelSettings()
        {
            string sModeString;

            sModeString = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);

            Graphics_ZalriViaForm.DrawString(sModeString,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Rewrites value cells by fixed index, matching the rows ListBoxSettings added. Radio
        /// layout: 0 battery, 1 signal, 2 channel, 3 packet percentage, then calibrated angles from
        /// row 4, then the raw-angle rows. Wired layout starts the calibrated angles at row 0 and
        /// follows them with the raw-angle rows. Serial, search and firmware rows are never
        /// rewritten. A disabled sensor skips everything, including DrawListBox.
        /// </summary>
        private void RefreshListBox()
        {
            try
            {
                if (bSensorIsDisabled == false)
                {
                    if (mainMenuForm.WiredSensorsConnected == false)
                    {
                        if (bDEBUG_LQI)
                        { Console.WriteLine("\nSensorInfoForm.RefreshListBox(): fLQI = " + fLQI.ToString()); }

                        // fLQI is written as plain number text plus " dBm"; for example, -72 gives
                        // "-72 dBm".
                        if (bRadioSignalOK == true)
                        { SensorDataListBox.ChangeItemSecondColumn(1, fLQI.ToString() + " dBm"); }
                        else
                        { SensorDataListBox.ChangeItemSecondColumn(1, "..."); }

                        // Shows the number worked out in ListBoxSettings, for example 11 for CH11,
                        // or "..." when Current_RadioChannel is NONE_EXIT.
                        if (bRadioSignalOK == true && Current_RadioChannel != enumRadioChannelNumber.NONE_EXIT)
                        { SensorDataListBox.ChangeItemSecondColumn(2, iRadioChannel.ToString()); }
                        else
                        { SensorDataListBox.ChangeItemSecondColumn(2, "..."); }

                        // NaN means no throughput figure yet. Otherwise the value is rounded to a
                        // whole number, so 97.6 shows "98".
                        if (double.IsNaN(mainMenuForm.fPercentagePackageThorugh))
                        { SensorDataListBox.ChangeItemSecondColumn(3, "..."); }
                        else
                        { SensorDataListBox.ChangeItemSecondColumn(3, System.Convert.ToString(System.Math.Round(mainMenuForm.fPercentagePackageThorugh, 0))); }

                        // Calibrated angles are written with one decimal and the degree
                        // abbreviation: rows 4 to 6 for the compass sensor, 4 and 5 for the
                        // pitch-roll sensor, and only row 4 for other types.
                        if (bRadioSignalOK == true)
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;
                            }
                        }
                        else
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(6, "...");
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    break;
                            }
                        }

                        // Raw angles fill the rows ListBoxSettings labelled as not calibrated,
                        // which follow the calibrated ones: 7 and 8 for the compass sensor, 6 and
                        // 7 for pitch-roll, 5 otherwise.
                        if (bRadioSignalOK == true)
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;
                            }
                        }
                        else
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(7, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(8, "...");
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(6, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(7, "...");
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(5, "...");
                                    break;
                            }
                        }

                        // Row 0 and the battery icon are updated only while
                        // SensorDataListBox.FirstShown is below 1.
                        if (SensorDataListBox.FirstShown < 1)
                        {
                            // A voltage still at -500 shows "...". Otherwise the text is blanked
                            // and the icon is drawn from ReturnBatteryPowerStatus, using voltage
                            // and temperature together.
                            if (fBatteryVoltage == -500)
                            {
                                if (bDEBUG)
                                { Console.WriteLine("\nSensorInfoForm.RefreshListBox(): 'fBatteryVoltage == -500f'"); }

                                SensorDataListBox.ChangeItemSecondColumn(0, "...");
                            }
                            else
                            {
                                SensorDataListBox.ChangeItemSecondColumn(0, "");

                                SensorDataListBox.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));
                            }
                        }
                    }
                    else
                    {
                        // Wired setups have no battery or radio rows, so the calibrated angles
                        // start at row 0: rows 0 to 2 for the compass sensor, 0 and 1 for
                        // pitch-roll, and row 0 for other types.
                        if (bRadioSignalOK == true)
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(0, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(0, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(0, UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;
                            }
                        }
                        else
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(0, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(1, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(2, "...");
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(0, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(1, "...");
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(0, "...");
                                    break;
                            }
                        }

                        // Raw angles follow directly: rows 3 and 4 for the compass sensor, 2 and 3
                        // for pitch-roll, 1 otherwise.
                        if (bRadioSignalOK == true)
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    SensorDataListBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithOneDecimal(fRawRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithOneDecimal(fRawAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                    break;
                            }
                        }
                        else
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.PitchRollCompassSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(3, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(4, "...");
                                    break;

                                case enumTypeOfSensor.PitchRollSensor:
                                    SensorDataListBox.ChangeItemSecondColumn(2, "...");
                                    SensorDataListBox.ChangeItemSecondColumn(3, "...");
                                    break;

                                default:
                                    SensorDataListBox.ChangeItemSecondColumn(1, "...");
                                    break;
                            }
                        }
                    }

                    // Redraws once after all cells are set, so the changes appear together.
                    SensorDataListBox.DrawListBox();
                }
            }
            catch (Exception exception)
            {
                exception.ToString();

                // Exceptions are swallowed, so a failed refresh leaves the previous display.
                // bDEBUG adds tracing and a 20-second sleep on the tick's thread.
                if (bDEBUG)
                {
                    Console.WriteLine("\nSensorInfoForm.RefreshListBox(): Exception. Sleeping for 20 sec.");
                    Console.WriteLine(exception.ToString());

                    Thread.Sleep(20000);
                }
            }
        }

        /// <summary>
        /// Builds the rows once, in the order RefreshListBox relies on; adding, removing or
        /// reordering a row here means changing the indices there. The timer is created after this
        /// runs, so bRadioSignalOK is still false and the angle cells start as "...".
        /// </summary>
        private void ListBoxSettings()
        {
            if (bDEBUG)
            { Console.WriteLine("\nSensorInfoForm.ListBoxSettings() entered "); }

            ReturnSerial();

            // Kept in sSerial because the warning text and the firmware lookup use it again.
            sSerial = ReturnSerial(false);

            SensorDataListBox = new TwoColumnListBox(this, sAllTextStrings_SensorName, "", mainMenuForm);

            // Three layouts. A disabled sensor gets two rows. A radio setup gets battery, signal,
            // channel, packets, angles, raw angles, serial and search. A wired setup gets angles,
            // raw angles, serial and firmware.
            if (bSensorIsDisabled == false)
            {
                if (mainMenuForm.WiredSensorsConnected == false)
                {
                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_BatteryStatus);
                    // Same rule as RefreshListBox: -500 shows "...", any other voltage draws the
                    // icon and leaves the cell blank.
                    if (fBatteryVoltage == -500)
                    { SensorDataListBox.AddItemSecondColum("..."); }
                    else
                    {
                        SensorDataListBox.DrawBatteryIcon(mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage, fTemperatureCelcius));
                        SensorDataListBox.AddItemSecondColum("");
                    }

                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SignalStrength);
                    // Placeholder until the first refresh writes fLQI into row 1.
                    SensorDataListBox.AddItemSecondColum("-");

                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RadioChannel);
                    SensorDataListBox.AddItemSecondColum("");
                    // Reads the current channel through mainMenuForm.ex from the six sensor
                    // identities held by the supervisor. The switch below turns each CHn member
                    // into the number n shown in row 2; for example, CH7 gives 7.
                    Current_RadioChannel = mainMenuForm.ex.ReadCurrentRFchannel(mainMenuForm.serialPortSupervisor._SensorOneIs, mainMenuForm.serialPortSupervisor._SensorTwoIs, mainMenuForm.serialPortSupervisor._SensorThreeIs, mainMenuForm.serialPortSupervisor._SensorFourIs, mainMenuForm.serialPortSupervisor._SensorFiveIs, mainMenuForm.serialPortSupervisor._SensorSixIs);

                    // A value with no case here, such as NONE_EXIT, leaves iRadioChannel at -1.
                    switch(Current_RadioChannel)
                    {
                        case enumRadioChannelNumber.CH1_0x1A:
                            iRadioChannel = 1;
                            break;

                        case enumRadioChannelNumber.CH2_0x19:
                            iRadioChannel = 2;
                            break;

                        case enumRadioChannelNumber.CH3_0x18:
                            iRadioChannel = 3;
                            break;

                        case enumRadioChannelNumber.CH4_0x17:
                            iRadioChannel = 4;
                            break;

                        case enumRadioChannelNumber.CH5_0x16:
                            iRadioChannel = 5;
                            break;

                        case enumRadioChannelNumber.CH6_0x15:
                            iRadioChannel = 6;
                            break;

                        case enumRadioChannelNumber.CH7_0x14:
                            iRadioChannel = 7;
                            break;

                        case enumRadioChannelNumber.CH8_0x13:
                            iRadioChannel = 8;
                            break;

                        case enumRadioChannelNumber.CH9_0x12:
                            iRadioChannel = 9;
                            break;

                        case enumRadioChannelNumber.CH10_0x11:
                            iRadioChannel = 10;
                            break;

                        case enumRadioChannelNumber.CH11_0x10:
                            iRadioChannel = 11;
                            break;

                        case enumRadioChannelNumber.CH12_0x0F:
                            iRadioChannel = 12;
                            break;

                        case enumRadioChannelNumber.CH13_0x0E:
                            iRadioChannel = 13;
                            break;

                        case enumRadioChannelNumber.CH14_0x0D:
                            iRadioChannel = 14;
                            break;

                        case enumRadioChannelNumber.CH15_0x0C:
                            iRadioChannel = 15;
                            break;

                        case enumRadioChannelNumber.CH16_0x0B:
                            iRadioChannel = 16;
                            break;

                    }

                    // The packet percentage cell starts empty and is filled by RefreshListBox from
                    // fPercentagePackageThorugh.
                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PercentagePacketLoss10Sec);
                    SensorDataListBox.AddItemSecondColum("");

                    if (bRadioSignalOK == true)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            case enumTypeOfSensor.PitchRollSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            default:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                break;

                            case enumTypeOfSensor.PitchRollSensor:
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

                    // The not-calibrated rows are first filled with fAngle and fRollAngle, or with
                    // "..."; RefreshListBox later writes the raw angles into these same rows.
                    if(bRadioSignalOK==true)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                            case enumTypeOfSensor.PitchRollSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            default:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_Angle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                            case enumTypeOfSensor.PitchRollSensor:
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

                    // The serial and search-count rows are written only here; RefreshListBox never
                    // updates them.
                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
                    SensorDataListBox.AddItemSecondColum(sSerial);

                    SensorDataListBox.AddItem(mainMenuForm.allTextStrings.ProgramSettings_Search);
                    SensorDataListBox.AddItemSecondColum(mainMenuForm.NumberSearchingForSensor.ToString());
                }
                else
                {
                    // Wired setups skip the battery and radio rows and repeat the same angle rows,
                    // so their indices start at 0.
                    if (bRadioSignalOK == true)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fCompassAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            case enumTypeOfSensor.PitchRollSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            default:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Angle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassAngle);
                                SensorDataListBox.AddItemSecondColum("...");
                                break;

                            case enumTypeOfSensor.PitchRollSensor:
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

                    if (bRadioSignalOK == true)
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                            case enumTypeOfSensor.PitchRollSensor:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_PitchAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_RollAngle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fRollAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;

                            default:
                                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_NotCalibrated + " " + mainMenuForm.allTextStrings.Sensor_Angle);
                                SensorDataListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithOneDecimal(fAngle.ToString()) + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                                break;
                        }
                    }
                    else
                    {
                        switch (selectedTypeOfSensor)
                        {
                            case enumTypeOfSensor.PitchRollCompassSensor:
                            case enumTypeOfSensor.PitchRollSensor:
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

                    // The first wired sensor in SensorTree.Sensors whose SerialNumber equals
                    // sSerial supplies the firmware version. If none match, the cell stays empty.
                    // The "Firmware version" label is a literal rather than a translated string.
                    string sFirmwareVersion = "";

                    foreach (ZalriVia.MachineSensors.AngleSensors.ISensor sensor in mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors)
                    {
                        if (sensor.SerialNumber == sSerial)
                        {
                            sFirmwareVersion = sensor.FirmwareVersion.ToString();
                            break;
                        }
                    }

                    SensorDataListBox.AddItem("Firmware version");
                    SensorDataListBox.AddItemSecondColum(sFirmwareVersion);
                }
            }
            else
            {
                // A disabled sensor shows only a disabled row and a serial row, and RefreshListBox
                // never touches them.
                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Disabled);
                SensorDataListBox.AddItemSecondColum("");

                SensorDataListBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
                ReturnSerial();
                SensorDataListBox.AddItemSecondColum(ReturnSerial(false));
            }

            // Draws the list once, after all rows exist.
            SensorDataListBox.DrawListBox();
        }

        /// <summary>
        /// Builds a numeric serial. mainMenuForm.ex.ReadSensorSerialNumber fills byteArrayLocal for
        /// the selected type, and the first six bytes are copied. They are packed into a 64-bit
        /// value with byte 0 as the most significant of the six, and u64Local is subtracted. For
        /// example, bytes 01 02 03 04 05 06 form 0x010203040506 before the subtraction. The copy
        /// needs at least six bytes in byteArrayLocal.
        /// </summary>
        private UInt64 ReturnSerial()
        {
            byte[] byteArrayLocal, byteArray = new byte[6];

            byteArrayLocal = new byte[0];

            // Built from a fixed eight-byte array with the same BitConverter call used for the
            // result, and subtracted from every result.
            UInt64 u64Local = System.BitConverter.ToUInt64(new byte[8] { 0x00, 00, 00, 00, 00, 0x80, 00, 00 }, 0);

            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.BoomSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BoomSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.ArticBoomSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArticBoomSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.ArmSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.ArmLaserSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.BucketSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BucketSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.PitchRollSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.PitchRollCompassSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString, ref byteArrayLocal);
                    break;

                case enumTypeOfSensor.TiltBucketSensor:
                    mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString, ref byteArrayLocal);
                    break;

                default:
                    break;
            }

            // Copies exactly six bytes, so any bytes beyond the sixth are ignored.
            for (int i = 0; i < byteArray.Length; i++)
            { byteArray[i] = byteArrayLocal[i]; }

            // Reversing the six bytes turns the stored order into the low-byte-first layout
            // BitConverter.ToUInt64 reads on a little-endian machine; the top two bytes are zero.
            return System.BitConverter.ToUInt64(new byte[8] { byteArray[5], byteArray[4], byteArray[3], byteArray[2], byteArray[1], byteArray[0], 00, 00 }, 0) - u64Local;
        }

        /// <summary>
        /// Returns the serial as text through mainMenuForm.ex for the selected sensor type, or an
        /// empty string for types without a case.
        /// </summary>
        private string ReturnSerial(bool bDummy)
        {
            switch (selectedTypeOfSensor)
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
                    // For PitchRollSensor the key depends on the machine mode. When
                    // UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow is true for
                    // SelectedMode, the ArmLaserSensorString entry is read instead of
                    // PitchRollSensorString.
                    if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) == true)
                     { return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString); }
                    else
                    { return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString); }

                case enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString);

                case enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString);

                default:
                    return "";
            }
        }

        /// <summary>
        /// Creates the standard back button through gmc.buttonMet and hooks BackButton_Pressed to
        /// it.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// Unhooks the supervisor events first so no data handler runs while the form is being
        /// replaced. It then stops direct viewing when bContactDirectly is true, and shows and
        /// activates SensorSettingsForm before this form closes. DisposeAndClose then finishes the
        /// teardown, running the same unhooking again.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData; }

            if (mainMenuForm != null)
            { mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -= serialPortSupervisor_SerialPortReadTimeOutException; }

            if (bContactDirectly == true)
            { mainMenuForm.serialPortSupervisor.StopViewingSensorInfo(); }

            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);

            sensorSettingsForm.Visible = true;

            sensorSettingsForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Standard dispose pattern: releases the designer container when disposing, then lets the
        /// base class release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while DPI-based autoscaling, scrolling and a 638 by 455 client area
        /// are set, then resumed without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "SensorInfoForm";
            this.Text = "SensorInfoForm";

            this.ResumeLayout(false);
        }
    }
}
