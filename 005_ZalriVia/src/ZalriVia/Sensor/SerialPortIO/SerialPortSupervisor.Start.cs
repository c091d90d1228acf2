using System;
using System.Configuration;
using System.Globalization;
using System.Threading.Tasks;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace ZalriVia.Sensor.SerialPortIO
{
    /// <summary>
    /// The start of the sensors for the main window: the supervisor is made, told whether the chain
    /// is wired (a port is set for it) and hooked to the main window first of all listeners, so that
    /// each new reading sets the angles (MapReceivedAngles), writes them to the sensor log while the main
    /// window logs sensor data, and marks the main window's part done (bNewSensorData_ActionsFinished)
    /// before the open windows draw. Reading then starts on the port; a port that cannot be opened
    /// shows the serial-port error window (retry, or go on without sensors).
    /// </summary>
    public partial class SerialPortSupervisor
    {
        /// <summary>The App.config key of the wired sensor chain's serial port.</summary>
        public const string WiredSensorPortSetting = "WiredSensorPort";

        /// <summary>Readings are written to the sensor log at most this often.</summary>
        public const int SensorLogIntervalMilliseconds = 1000;

        private readonly object setAnglesLock = new object();
        private string wiredSensorPortName;
        private DateTime lastSensorLogTime = DateTime.MinValue;
        private bool newSensorDataErrorLogged;

        /// <summary>
        /// The serial port of the wired chain: the setting WiredSensorPort unless set here (the
        /// port of a device path, as "COM1" or "/dev/ttyUSB0").
        /// </summary>
        public string WiredSensorPortName
        {
            get { return wiredSensorPortName ?? ConfigurationManager.AppSettings[WiredSensorPortSetting]; }
            set { wiredSensorPortName = value; }
        }

        /// <summary>Set when the last start of reading failed (the port could not be opened).</summary>
        public bool SensorStartFailed { get; private set; }

        /// <summary>The exception of the last failed start of reading.</summary>
        public Exception SensorStartException { get; private set; }

        /// <summary>How many readings the main window has taken (MapReceivedAngles done).</summary>
        public long MainMenuReadingsTaken { get; private set; }

        /// <summary>
        /// Makes the main window's supervisor and hooks it to the main window; wiredSensorPortName
        /// overrides the setting. Reading is started by StartReadingSensorsAsync.
        /// </summary>
        public static SerialPortSupervisor CreateForMainMenu(MainMenuForm mainMenuForm, string wiredSensorPortName = null)
        {
            if (mainMenuForm == null)
            {
                throw new ArgumentNullException(nameof(mainMenuForm));
            }
            // a wired chain reads its sensors; without one the keyboard-test constructor gives the keyboard angles
            bool wired = !string.IsNullOrWhiteSpace(wiredSensorPortName ?? ConfigurationManager.AppSettings[WiredSensorPortSetting]);
            var supervisor = wired ? new SerialPortSupervisor(false, false, mainMenuForm) : new SerialPortSupervisor(mainMenuForm);
            if (wiredSensorPortName != null)
            {
                supervisor.WiredSensorPortName = wiredSensorPortName;
            }
            supervisor.IsWiredSensorConfiguration = wired;
            if (wired)
            {
                // the wired sensors' tilt is in g (as their calibration table), not in the radio sensors' counts
                fSensorSensitivity = 1;
            }
            // the sensor screens ask the main window whether the chain is wired (no radio coordinator)
            mainMenuForm.WiredSensorsConnected = supervisor.IsWiredSensorConfiguration;
            // the main window's handler comes before those of the windows opened later
            supervisor.NewSensorData += supervisor.MainMenuForm_NewSensorData;
            // no reading is being taken yet (windows that wait for the main window's part go on)
            mainMenuForm.bNewSensorData_ActionsFinished = true;
            mainMenuForm.serialPortSupervisor = supervisor;
            return supervisor;
        }

        /// <summary>
        /// Starts the main window's sensors: makes the supervisor when there is none and starts
        /// reading. Returns false when the port could not be opened (the error window is then shown
        /// when showErrorForm is set).
        /// </summary>
        public static async Task<bool> StartSensorsAsync(MainMenuForm mainMenuForm, bool showErrorForm = true)
        {
            SerialPortSupervisor supervisor = mainMenuForm.serialPortSupervisor ?? CreateForMainMenu(mainMenuForm);
            return await supervisor.StartReadingSensorsAsync(showErrorForm).ConfigureAwait(true);
        }

        /// <summary>
        /// OpenSerialPortAndStartReadingAsync, with a failure to open the port caught: it is logged
        /// (once per start), the wired chain is closed again and, when showErrorForm is set and the
        /// main window has not gone on without sensors, the serial-port error window is shown.
        /// </summary>
        public async Task<bool> StartReadingSensorsAsync(bool showErrorForm = true)
        {
            SensorStartFailed = false;
            SensorStartException = null;
            try
            {
                await OpenSerialPortAndStartReadingAsync().ConfigureAwait(true);
                return true;
            }
            catch (Exception exception)
            {
                SensorStartFailed = true;
                SensorStartException = exception;
                try
                {
                    ExceptionLogger.LogToFile(exception);
                }
                catch (Exception)
                {
                    // no log folder: the failure is still reported below
                }
                try
                {
                    WiredSensorLogic?.Dispose();
                }
                catch (Exception)
                {
                }
                WiredSensorLogic = null;
                if (showErrorForm && !mainMenuForm.bDisconnectSensors)
                {
                    ShowSerialPortExceptionForm();
                }
                return false;
            }
        }

        private void ShowSerialPortExceptionForm()
        {
            Action show = () => new TorlaLin.Forms.Sensor.SerialPortExceptionForm(mainMenuForm) { Visible = true }.Activate();
            if (mainMenuForm.IsHandleCreated && mainMenuForm.InvokeRequired)
            {
                mainMenuForm.BeginInvoke(show);
            }
            else
            {
                show();
            }
        }

        /// <summary>
        /// The main window's part of a new reading: the angles are set from the newest sensor data
        /// (not while the main window has gone on without sensors) and logged while it logs sensor
        /// data; bNewSensorData_ActionsFinished is false meanwhile and true after, also when the
        /// reading fails (the failure is logged once).
        /// </summary>
        internal void MainMenuForm_NewSensorData(object sender, EventArgs e)
        {
            if (mainMenuForm == null)
            {
                return;
            }
            mainMenuForm.bNewSensorData_ActionsFinished = false;
            try
            {
                if (!mainMenuForm.bDisconnectSensors)
                {
                    lock (setAnglesLock)
                    {
                        MapReceivedAngles();
                        MainMenuReadingsTaken++;
                    }
                }
                if (mainMenuForm.LogSensorData)
                {
                    WriteAnglesToSensorLog(false);
                }
            }
            catch (Exception exception)
            {
                if (!newSensorDataErrorLogged)
                {
                    newSensorDataErrorLogged = true;
                    try
                    {
                        ExceptionLogger.LogToFile(exception);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                mainMenuForm.bNewSensorData_ActionsFinished = true;
            }
        }

        /// <summary>
        /// One line of the angles in degrees (pitch, roll, boom, artic boom, arm, bucket, tilt) in the
        /// sensor log; at most once a SensorLogIntervalMilliseconds unless forced.
        /// </summary>
        public void WriteAnglesToSensorLog(bool force)
        {
            DateTime now = DateTime.UtcNow;
            if (!force && (now - lastSensorLogTime).TotalMilliseconds < SensorLogIntervalMilliseconds)
            {
                return;
            }
            lastSensorLogTime = now;
            mainMenuForm.ex.WriteSensorLogToDisk(SensorAnglesLine(), mainMenuForm.VersionNumber, false);
        }

        /// <summary>The angles of the last reading, in degrees, as the sensor log holds them.</summary>
        public string SensorAnglesLine()
        {
            Func<float, string> deg = radians => (radians * 180.0 / Math.PI).ToString("0.00", CultureInfo.InvariantCulture);
            return "Angles (deg): pitch " + deg(fPitchAngle_UpdatedFromGetPitchAngle)
                + " roll " + deg(fRollAngle_UpdatedFromGetRollAngle)
                + " boom " + deg(fBoomAngle_UpdatedFromGetBoomAngle)
                + " articboom " + deg(fArticBoomAngle_UpdatedFromGetArticBoomAngle)
                + " arm " + deg(fArmAngle_UpdatedFromGetArmAngle)
                + " bucket " + deg(fBucketAngle_UpdatedFromGetBucketAngle)
                + " tilt " + deg(fTiltBucketAngle_UpdatedFromGetTiltBucketAngle);
        }
    }
}
