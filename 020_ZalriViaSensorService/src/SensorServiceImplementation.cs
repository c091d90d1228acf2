/*
 * Holds the configuration, state flags, timers, locks and event plumbing of a sensor service that
 * drives either a common sensor tree or a separate diagnostics tree. Both constructors load
 * configured timeouts and factors, fall back to defaults when a value is out of range, and create
 * the common tree's timers. Public read-only properties expose state that changes only through
 * private setter methods, and the events wrap private delegate fields so code inside the class can
 * raise them. StopListeningToSensors tears down one tree by unhooking events, detaching sensors,
 * disposing the tree and clearing it to null. RunDpDiagnosticsAsync waits until no tree exists and
 * no validation or calibration runs, creates a fresh diagnostics tree, shuts down common polling,
 * connects, and then waits until the run completes or its tree is cleared.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using ZalriVia.SensorService.Models;
using System.Diagnostics;
using Microsoft.Extensions.Logging;
using ZalriVia.MachineSensors.AngleSensors;
using System.Linq;
using ZalriVia.Common.Logging;
using Timer = System.Timers.Timer;

namespace ZalriVia.SensorService
{
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        private int retryAttemptCount;
        private int sampleCount;

        /// <summary>
        /// Created empty at construction, so both message lists are non-null from the start.
        /// </summary>
        private List<TiltMeasurementsMessage> tiltMeasurementMessages = new List<TiltMeasurementsMessage>();
        private List<CalculatedAnglesMessage> calculatedAnglesMessages = new List<CalculatedAnglesMessage>();

        /// <summary>
        /// Of these timers, only sensorPollTimer, dataProcessingTimer, communicationTimer and
        /// stateCheckTimer are created in LoadConfiguration; the others stay null until assigned,
        /// which is why StopListeningToSensors null-checks each one before unhooking a handler.
        /// </summary>
        private Timer detectionTimer;
        private Timer dpDiagnosticsCalibrationTimer;
        private Timer sensorPollTimer;
        private Timer dataProcessingTimer;
        private Timer communicationTimer;
        private Timer stateCheckTimer;
        private Timer dpDiagnosticsTimeoutTimer;

        /// <summary>
        /// Three separate stopwatch instances; two of the names differ only in letter case, so
        /// starting or reading one has no effect on the other.
        /// </summary>
        private readonly Stopwatch PollingStopwatch = new Stopwatch();
        private readonly Stopwatch CommunicationStopwatch = new Stopwatch();
        private readonly Stopwatch pollingStopwatch = new Stopwatch();


        /// <summary>
        /// Each semaphore has an initial and maximum count of 1, so it works as an async-capable
        /// mutex: only one holder at a time, and a Release without a matching Wait throws
        /// SemaphoreFullException.
        /// </summary>
        private readonly SemaphoreSlim portLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim pollLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim calibrationLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim firmwareLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim dataFormatLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim testModeLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim configLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim measurementLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim angleLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim dpDiagnosticsLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim detectionLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim eventLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim sensorTreeLock = new SemaphoreSlim(1, 1);

        private long elapsedTicks;
        /// <summary>
        /// Not initialized here, so this list is null until assigned; allSensorEntities is created
        /// in LoadConfiguration and returned by DetectedSensorEntities.
        /// </summary>
        private List<SensorEntity> sensorEntities;
        private List<SensorEntity> allSensorEntities;

        /// <summary>
        /// The three container lists are created empty at construction and are never null at start.
        /// </summary>
        private List<SensorInfoContainer> sensorInfoContainers = new List<SensorInfoContainer>();
        private List<SensorInfoContainer> pendingSensorInfoContainers = new List<SensorInfoContainer>();
        private List<SensorInfoContainer> completedSensorInfoContainers = new List<SensorInfoContainer>();

        /// <summary>
        /// Null means no diagnostics run holds a tree; RunDpDiagnosticsAsync waits on this, and
        /// StopListeningToSensors sets it back to null.
        /// </summary>
        private ISensorTree sensorTreeDpDiagnostics;
        private List<SensorSystemPosition> sensorSystemPositions;
        private List<double> rawAngleSamples;
        private List<double> filteredAngleSamples;
        private List<double> meanAngleSamples;
        private bool sensorDetectionComplete;
        private readonly IConfiguration configuration;
        /// <summary>
        /// Stays null when the single-argument constructor is used; every use goes through Logger
        /// with a null-conditional call, so logging is skipped in that case.
        /// </summary>
        private readonly ILogger<SensorServiceImplementation> contextLogger;
        private bool validationInProgress;
        private bool calibrationInProgress;
        private bool firmwareUpdateInProgress;
        private bool calibrationAcknowledgementRetrieved;
        private CalibrationAxis currentCalibrationAxis;
        private int currentCalibrationPointIndex;
        private float currentCalibrationSettingAngle;
        private DataFormat currentDefaultDataFormat;
        private bool isFirstDataFormatChangeRequest;
        private bool isTestModeEnabled;
        private bool testModeInProgress;
        /// <summary>
        /// The only state flag here that starts as true.
        /// </summary>
        private bool enableAutoUndetectMode = true;
        /// <summary>
        /// Filled by LoadConfiguration with configured values or defaults, so all three are
        /// positive after construction.
        /// </summary>
        private int dataProcessingTimeoutMilliseconds;
        private int pollingTimeoutMilliseconds;
        private int communicationTimeoutMilliseconds;
        /// <summary>
        /// After LoadConfiguration this lies in (0, 1], and calibrationDeviationFactor lies in (0,
        /// 0.9].
        /// </summary>
        private double sampleResultsFactor;
        private double calibrationDeviationFactor;
        private bool forceRawDataFormat;
        private bool forceAngleDataFormat;
        private bool hasDpDiagnosticsRunCompleted;
        private bool isPollForChangesReadyDpDiagnostics;
        /// <summary>
        /// Raised changes reach SensorEntitiesChangeDetected listeners through OnRefreshRequested
        /// while that handler is attached.
        /// </summary>
        private EventHandler<EventArgs> internalStateChanged;
        private ISensorTree sensorTree;

        /// <summary>
        /// Private delegate fields behind the custom events; keeping them as fields lets code in
        /// this class invoke them, as OnRefreshRequested does with
        /// sensorEntitiesChangeDetectedHandler.
        /// </summary>
        private EventHandler<FirmwareUpdateProgressEventArgs> firmwareProgressReportedHandler;
        private EventHandler<EventArgs> sensorCollectionChangedHandler;
        private EventHandler<EventArgs> sensorEntitiesChangeDetectedHandler;
        private EventHandler<EventArgs> dpDiagnosticsSensorEntitiesChangeDetectedHandler;
        private EventHandler<ElapsedEventArgs> communicationTimeoutHandler;
        private EventHandler<EventArgs> detectionCompleted;
        private EventHandler<PollingCompleteEventArgs> dpDiagnosticsPollingCompleteHandler;

        /// <summary>
        /// These lists start empty, but their private setters can replace them with any reference,
        /// including null.
        /// </summary>
        private List<SensorEntity> meanValuesEntities = new List<SensorEntity>();
        private bool meanAngleValuesRetrieved;
        private List<SensorEntity> calibrationAcknowledgementEntities = new List<SensorEntity>();
        private bool isPollForCalibrationPointsInitiated;

        /// <summary>
        /// Sets up configuration and timers only; with this constructor no logger is assigned.
        /// </summary>
        public SensorServiceImplementation(IConfiguration config)
        {
            configuration = config;
            LoadConfiguration(config);
        }

        /// <summary>
        /// The chained this(config) call runs first, so LoadConfiguration and the timer setup
        /// finish before the logger field is assigned.
        /// </summary>
        public SensorServiceImplementation(ILogger<SensorServiceImplementation> log, IConfiguration config) : this(config)
        {
            contextLogger = log;
        }

        /// <summary>
        /// One static logger shared by all instances, separate from the injected Logger;
        /// StopListeningToSensors uses it for its error output.
        /// </summary>
        private static readonly ILog log = LogFactory.CreateLogger(typeof(SensorServiceImplementation).FullName);

        /// <summary>
        /// [DPDiagnostics] - Collection of sensors that are connected to, and can be used for communication.
        /// </summary>
        public ISensorTree SensorTreeDpDiagnostics
        {
            get { return sensorTreeDpDiagnostics; }
        }

        private void SetSensorTreeDpDiagnostics(ISensorTree sensorTreeDpDiagnostics)
        {
            this.sensorTreeDpDiagnostics = sensorTreeDpDiagnostics;
        }

        /// <summary>
        /// Specifies whether the preceding, process-heavy sensor detection routine has been completed
        /// </summary>
        public bool IsSensorDetectionComplete
        {
            get { return sensorDetectionComplete; }
        }

        private void SetSensorDetectionComplete(bool isSensorDetectionComplete)
        {
            sensorDetectionComplete = isSensorDetectionComplete;
        }

        /// <summary>
        /// Reads four settings, replaces each invalid one with a default, derives the communication
        /// timeout from the polling timeout, and creates the entity list and common timers.
        /// </summary>
        private void LoadConfiguration(IConfiguration config)
        {
            // The -1 sentinels fail the range checks below, so a setting not read because an
            // earlier read threw falls back to its default.
            double sampleResultsFactor = -1;
            double calibrationDeviationFactor = -1;
            int dataProcessingTimeout = -1;
            int pollingTimeout = -1;
            try
            {
                // For a missing key GetValue returns default(T), which is 0; 0 also fails the
                // range checks and so gets the default, while a value that can't be converted
                // throws into the catch.
                sampleResultsFactor = config.GetValue<double>("CoreConfigSettings:SampleResultsFactor");
                calibrationDeviationFactor = config.GetValue<double>("CoreConfigSettings:CalibrationDeviationFactor");
                dataProcessingTimeout = config.GetValue<int>("CoreConfigSettings:DataProcessingTimeout");
                pollingTimeout = config.GetValue<int>("CoreConfigSettings:PollingTimeout");
            }
            catch (Exception)
            {
                const string retrieveFailedMesssage = "Unable to retrieve config settings, using default values.";
                Logger?.LogDebug(retrieveFailedMesssage);
            }


            // Range check on (0, 1]: 1.2 or 0 becomes 0.9, while 0.75 is kept.
            SetSampleResultsFactor(sampleResultsFactor <= 0 || sampleResultsFactor > 1.0 ? .9 : sampleResultsFactor); //Must be between 0 and 1
            // Range check on (0, 0.9]: 0.95 or -1 becomes 0.04, while 0.1 is kept.
            SetCalibrationDeviationFactor(calibrationDeviationFactor <= 0 || calibrationDeviationFactor > .9 ? .04 : calibrationDeviationFactor); //Must be between 0 and .9   
            // Zero or negative timeouts become defaults: 40000 ms for data processing, 8000 ms for
            // polling.
            SetDataProcessingTimeoutMilliseconds(dataProcessingTimeout <= 0 ? 40000 : dataProcessingTimeout);
            SetPollingTimeoutMilliseconds(pollingTimeout <= 0 ? 8000 : pollingTimeout);
            // Reads the already validated polling timeout, so this call must stay after
            // SetPollingTimeoutMilliseconds; 8000 gives 12000, and 8001 gives 12001.5, which the
            // int cast truncates to 12001.
            SetCommunicationTimeoutMilliseconds((int)(PollingTimeoutMilliseconds * 1.5));
            // A fresh, empty list on each load; DetectedSensorEntities returns this reference.
            allSensorEntities = new List<SensorEntity>();
            // The parameterless System.Timers.Timer starts disabled with a 100 ms interval, so
            // none of these timers fires until it is enabled.
            sensorPollTimer = new Timer();
            dataProcessingTimer = new Timer();
            communicationTimer = new Timer();
            // Auto-resetting, so once enabled it fires every 100 ms until it is disabled again.
            stateCheckTimer = new Timer() { Enabled = false, AutoReset = true, Interval = 100 };
        }

        /// <summary>
        /// Current logging engine - If null then run without output
        /// </summary>
        public ILogger<SensorServiceImplementation> Logger
        {
            get { return contextLogger; }
        }

        public bool ValidationInProgress
        {
            get { return validationInProgress; }
        }

        private void SetValidationInProgress(bool validationInProgress)
        {
            this.validationInProgress = validationInProgress;
        }

        public bool CalibrationInProgress
        {
            get { return calibrationInProgress; }
        }

        private void SetCalibrationInProgress(bool calibrationInProgress)
        {
            this.calibrationInProgress = calibrationInProgress;
        }

        public bool FirmwareUpdateInProgress
        {
            get { return firmwareUpdateInProgress; }
        }

        private void SetFirmwareUpdateInProgress(bool firmwareUpdateInProgress)
        {
            this.firmwareUpdateInProgress = firmwareUpdateInProgress;
        }

        public bool CalibrationAcknowledgementRetrieved
        {
            get { return calibrationAcknowledgementRetrieved; }
        }

        private void SetCalibrationAcknowledgementRetrieved(bool calibrationAcknowledgementRetrieved)
        {
            this.calibrationAcknowledgementRetrieved = calibrationAcknowledgementRetrieved;
        }

        public CalibrationAxis CurrentCalibrationAxis
        {
            get { return currentCalibrationAxis; }
        }

        private void SetCurrentCalibrationAxis(CalibrationAxis currentCalibrationAxis)
        {
            this.currentCalibrationAxis = currentCalibrationAxis;
        }

        public int CurrentCalibrationPointIndex
        {
            get { return currentCalibrationPointIndex; }
        }

        public DataFormat CurrentDefaultDataFormat
        {
            get { return currentDefaultDataFormat; }
        }

        private void SetCurrentDefaultDataFormat(DataFormat currentDefaultDataFormat)
        {
            this.currentDefaultDataFormat = currentDefaultDataFormat;
        }

        private void SetCurrentCalibrationPointIndex(int currentCalibrationPointIndex)
        {
            this.currentCalibrationPointIndex = currentCalibrationPointIndex;
        }

        public float CurrentCalibrationSettingAngle
        {
            get { return currentCalibrationSettingAngle; }
        }

        public bool IsFirstDataFormatChangeRequest
        {
            get { return isFirstDataFormatChangeRequest; }
        }

        private void SetIsFirstDataFormatChangeRequest(bool isFirstDataFormatChangeRequest)
        {
            this.isFirstDataFormatChangeRequest = isFirstDataFormatChangeRequest;
        }

        private void SetCurrentCalibrationSettingAngle(float currentCalibrationSettingAngle)
        {
            this.currentCalibrationSettingAngle = currentCalibrationSettingAngle;
        }

        public bool IsTestModeEnabled
        {
            get { return isTestModeEnabled; }
        }

        private void SetIsTestModeEnabled(bool isTestModeEnabled)
        {
            this.isTestModeEnabled = isTestModeEnabled;
        }

        public bool TestModeInProgress
        {
            get { return testModeInProgress; }
        }

        private void SetTestModeInProgress(bool testModeInProgress)
        {
            this.testModeInProgress = testModeInProgress;
        }

        public bool EnableAutoUndetectMode
        {
            get { return enableAutoUndetectMode; }
        }

        private void SetEnableAutoUndetectMode(bool enableAutoUndetectMode)
        {
            this.enableAutoUndetectMode = enableAutoUndetectMode;
        }

        public int DataProcessingTimeoutMilliseconds
        {
            get { return dataProcessingTimeoutMilliseconds; }
        }

        private void SetDataProcessingTimeoutMilliseconds(int dataProcessingTimeoutMilliseconds)
        {
            this.dataProcessingTimeoutMilliseconds = dataProcessingTimeoutMilliseconds;
        }

        public int PollingTimeoutMilliseconds
        {
            get { return pollingTimeoutMilliseconds; }
        }

        private void SetPollingTimeoutMilliseconds(int pollingTimeoutMilliseconds)
        {
            this.pollingTimeoutMilliseconds = pollingTimeoutMilliseconds;
        }

        public int CommunicationTimeoutMilliseconds
        {
            get { return communicationTimeoutMilliseconds; }
        }

        private void SetCommunicationTimeoutMilliseconds(int communicationTimeout)
        {
            communicationTimeoutMilliseconds = communicationTimeout;
        }

        public double SampleResultsFactor
        {
            get { return sampleResultsFactor; }
        }

        private void SetSampleResultsFactor(double sampleResultsFactor)
        {
            this.sampleResultsFactor = sampleResultsFactor;
        }

        public double CalibrationDeviationFactor
        {
            get { return calibrationDeviationFactor; }
        }

        private void SetCalibrationDeviationFactor(double calibrationDeviationFactor)
        {
            this.calibrationDeviationFactor = calibrationDeviationFactor;
        }

        /// <summary>
        /// Forces the service to only use raw format during polls
        /// </summary>
        public bool ForceRawDataFormat
        {
            get { return forceRawDataFormat; }
        }

        private void SetForceRawDataFormat(bool forceRawDataFormat)
        {
            this.forceRawDataFormat = forceRawDataFormat;
        }

        /// <summary>
        /// Forces the service to only use angle format from each RFM.
        /// </summary>
        public bool ForceAngleDataFormat
        {
            get { return forceAngleDataFormat; }
        }

        private void SetForceAngleDataFormat(bool forceAngleDataFormat)
        {
            this.forceAngleDataFormat = forceAngleDataFormat;
        }

        /// <summary>
        /// Specifies whether the DP diagnostics internal process method has been completed.
        /// </summary>
        public bool HasDpDiagnosticsRunCompleted
        {
            get { return hasDpDiagnosticsRunCompleted; }
        }

        private void SetHasDpDiagnosticsRunCompleted(bool hasCompletedDpDiagnostics)
        {
            hasDpDiagnosticsRunCompleted = hasCompletedDpDiagnostics;
        }

        /// <summary>
        /// DPDiagnostics only - Specifies whether the service could poll and there might be a change in data and alerts.
        /// </summary>
        public bool IsPollForChangesReadyDpDiagnostics
        {
            get { return isPollForChangesReadyDpDiagnostics; }
        }

        private void SetIsPollForChangesReadyDpDiagnostics(bool isPollForChangesReady)
        {
            isPollForChangesReadyDpDiagnostics = isPollForChangesReady;
        }

        internal void AddInternalStateChangedHandler(EventHandler<EventArgs> handler)
        {
            internalStateChanged += handler;
        }

        internal void RemoveInternalStateChangedHandler(EventHandler<EventArgs> handler)
        {
            internalStateChanged -= handler;
        }

        /// <summary>
        /// Collection of sensors that are connected to, and can be used for communication.
        /// </summary>
        public ISensorTree SensorTree
        {
            get { return sensorTree; }
        }

        private void SetSensorTree(ISensorTree sensorTree)
        {
            this.sensorTree = sensorTree;
        }

        #region Event Hooks - ISensorService contracts

        /// <summary>
        /// Fired on firmware update progress changed event
        /// </summary>
        public event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported
        {
            add { firmwareProgressReportedHandler += value; }
            remove { firmwareProgressReportedHandler -= value; }
        }

        /// <summary>
        /// Fired anytime the Sensors Entity collection changes.
        /// </summary>
        public event EventHandler<EventArgs> SensorCollectionChanged
        {
            add { sensorCollectionChangedHandler += value; }
            remove { sensorCollectionChangedHandler -= value; }
        }

        /// <summary>
        /// Fired anytime a 2nd or 3rd level change causes a change in the Sensors Enitity
        /// </summary>
        public event EventHandler<EventArgs> SensorEntitiesChangeDetected
        {
            add { sensorEntitiesChangeDetectedHandler += value; }
            remove { sensorEntitiesChangeDetectedHandler -= value; }
        }

        /// <summary>
        /// [DPDiagnostics] Fired anytime a sensor is altered that is found underneath the DP diagnostics sensor tree.
        /// </summary>
        public event EventHandler<EventArgs> DpDiagnosticsSensorEntitiesChangeDetected
        {
            add { dpDiagnosticsSensorEntitiesChangeDetectedHandler += value; }
            remove { dpDiagnosticsSensorEntitiesChangeDetectedHandler -= value; }
        }

        /// <summary>
        /// Exposes the timeout encountered during communication processing
        /// </summary>
        public event EventHandler<ElapsedEventArgs> CommunicationTimeout
        {
            add { communicationTimeoutHandler += value; }
            remove { communicationTimeoutHandler -= value; }
        }

        /// <summary>
        /// Fired when sensor detection (non-DPDiagnostics only) has been completed and all relevant event handling has been initialized.
        /// </summary>
        public event EventHandler<EventArgs> SensorDetectionCompleted
        {
            add { detectionCompleted += value; }
            remove { detectionCompleted -= value; }
        }

        /// <summary>
        /// [DPDiagnostics] Fired when the DPDiagnostic polling cycle has been completed.
        /// </summary>
        public event EventHandler<PollingCompleteEventArgs> DpDiagnosticsPollingComplete
        {
            add { dpDiagnosticsPollingCompleteHandler += value; }
            remove { dpDiagnosticsPollingCompleteHandler -= value; }
        }

        #endregion

        /// <summary>
        /// Stop registered sensors communication
        /// </summary>
        /// <param name="sensorTreeDomainType">Sensor tree type</param>
        public void StopListeningToSensors(SensorTreeDomainType sensorTreeDomainType)
        {
            // Any domain other than DpDiagnostics tears down the common tree, while DpDiagnostics
            // tears down the diagnostics tree; any exception ends the teardown and is written to
            // the static log only when debug output is enabled.
            try
            {
                if (sensorTreeDomainType != SensorTreeDomainType.DpDiagnostics)
                {

                    // Calibration and validation state are reset before any handler is unhooked.
                    ResetCalibrationState();
                    ResetValidationState();
                    // Errors while unhooking are swallowed here so that the sensor detach and tree
                    // disposal below still run.
                    try
                    {
                        if (internalStateChanged != null)
                        {
                            RemoveInternalStateChangedHandler(OnRefreshRequested);
                        }

                        if (sensorPollTimer != null)
                        {
                            // Removing a delegate that was never added to Elapsed does nothing, so
                            // these removals are harmless when the handlers were not attached.
                            sensorPollTimer.Elapsed -= OnCalibrationTimerElapsed;
                        }

                        if (dataProcessingTimer != null)
                        {
                            dataProcessingTimer.Elapsed -= OnSecondTimerElapsed;
                        }

                        if (communicationTimer != null)
                        {
                            communicationTimer.Elapsed -= OnSensorTimerElapsed;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Tree-level events are unhooked first, then each sensor is detached, then
                    // periodic requests stop and the tree is disposed and cleared; clearing it to
                    // null lets RunDpDiagnosticsAsync's entry wait proceed.
                    if (SensorTree != null)
                    {
                        if (SensorTree.Sensors != null)
                        {
                            SensorTree.DataReceived -= OnPeriodicRefresh;
                            SensorTree.Sensors.CollectionChanged -= OnEntitiesCollectionChanged;

                            // Walks by index and skips null entries, so a gap in the collection
                            // does not stop the remaining sensors from being detached.
                            for (var cnt = 0; cnt < SensorTree.Sensors.Count; cnt++)
                            {
                                var sensor = SensorTree.Sensors[cnt];
                                if (sensor == null) continue;
                                TryDetachSensor(sensor);
                            }

                            SensorTree.DisablePeriodicInfoRequests();
                            SensorTree.Dispose();
                            SetSensorTree(null);
                        }
                    }
                }
                else if (SensorTreeDpDiagnostics?.Sensors != null)
                {
                    // Unhooking is wrapped in its own try so that a failure here still lets the
                    // later steps run.
                    try
                    {
                        SensorTreeDpDiagnostics.Sensors.CollectionChanged -= OnSensorsCollectionChangedAsync;
                    }

                    catch (Exception)
                    {
                    }

                    try
                    {
                        if (dpDiagnosticsSensorEntitiesChangeDetectedHandler != null)
                        {
                            // Unsubscribes through this class's own event remover, which takes the
                            // handler off the private delegate field.
                            DpDiagnosticsSensorEntitiesChangeDetected -= OnSensorStateChangedAsync;
                        }

                        if (detectionTimer != null)
                        {
                            detectionTimer.Elapsed -= OnDetectionTimerElapsed;
                        }

                        if (dataProcessingTimer != null)
                        {
                            dataProcessingTimer.Elapsed -= OnDetectionElapsedAsync;
                        }

                        // Unconditional, since removing a delegate that is not subscribed leaves
                        // the event unchanged.
                        DpDiagnosticsPollingComplete -= HandlePollingCompleteAsync;

                        if (dpDiagnosticsCalibrationTimer != null)
                        {
                            dpDiagnosticsCalibrationTimer.Elapsed -= OnPollingTimerElapsed;
                        }

                        if (dpDiagnosticsTimeoutTimer != null)
                        {
                            dpDiagnosticsTimeoutTimer.Elapsed -= OnPollingTimerElapsed2;
                        }
                    }

                    catch (Exception)
                    {
                    }

                    // Null entries are skipped; every other sensor is detached through the subset
                    // routine used for the diagnostics tree.
                    foreach (var sensor in SensorTreeDpDiagnostics.Sensors)
                    {
                        if (sensor == null) continue;
                        TryDetachSensorSubset(sensor);
                    }

                    SensorTreeDpDiagnostics?.DisablePeriodicInfoRequests();
                    ((IDisposable)SensorTreeDpDiagnostics)?.Dispose();

                    //Drop the tree to null so it can be reinitialized with another diagnostics run.
                    SetSensorTreeDpDiagnostics(null);
                }
            }

            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug("StopListeningToSensors HARD ERROR:  " + ex.Message);
                }
            }
        }

        /// <summary>
        /// List of all sensors detected in serial bus
        /// </summary>
        public List<SensorEntity> DetectedSensorEntities
        {
            get { return allSensorEntities; }
        }

        /// <summary>
        /// Mean values
        /// </summary>
        public List<SensorEntity> MeanValuesEntities
        {
            get { return meanValuesEntities; }
        }

        private void SetMeanValuesEntities(List<SensorEntity> meanValuesEntities)
        {
            this.meanValuesEntities = meanValuesEntities;
        }

        public bool MeanAngleValuesRetrieved
        {
            get { return meanAngleValuesRetrieved; }
        }

        private void SetMeanAngleValuesRetrieved(bool meanAngleValuesRetrieved)
        {
            this.meanAngleValuesRetrieved = meanAngleValuesRetrieved;
        }

        /// <summary>
        /// Calibration Acknowledgement 
        /// </summary>
        public List<SensorEntity> CalibrationAcknowledgementEntities
        {
            get { return calibrationAcknowledgementEntities; }
        }

        private void SetCalibrationAcknowledgementEntities(List<SensorEntity> calibrationAcknowledgementMessages)
        {
            calibrationAcknowledgementEntities = calibrationAcknowledgementMessages;
        }

        public bool IsPollForCalibrationPointsInitiated
        {
            get { return isPollForCalibrationPointsInitiated; }
        }

        private void SetIsPollForCalibrationPointsInitiated(bool points)
        {
            isPollForCalibrationPointsInitiated = points;
        }

        /// <summary>
        /// Detects all connected sensors (in raw data mode) and initializes receival of hierarchical relationships
        /// </summary>
        /// <param name="portNumber"></param>
        /// <param name="pollingTimeoutInMilliseconds"></param>
        /// <returns>Meaningless Integer</returns>
        public async Task<int> RunDpDiagnosticsAsync(int? portNumber = null, int pollingTimeoutInMilliseconds = 10000)
        {
            //Do not call if we are already doing this
            while (SensorTreeDpDiagnostics != null || SensorTree != null || ValidationInProgress || CalibrationInProgress)
            {
                // Checks every 100 ms with no upper limit, so the call does not go on until both
                // trees are cleared and neither validation nor calibration is running.
                await Task.Delay(100);
            }

            //Reset the run complete value
            SetHasDpDiagnosticsRunCompleted(false);

            //Create new tree
            SetSensorTreeDpDiagnostics(new SensorModule.SensorTree());

            // Wait interval shared by the firmware and polling wait and by the completion wait
            // below.
            const int sleepMsec = 250;

            Logger?.LogDebug(SensorTreeDpDiagnostics != null
                ? "DPDIAGNOSTICS TREE ==> NON-Null"
                : "DPDIAGNOSTICS TREE ==> NULL");
            if (SensorTreeDpDiagnostics != null)
            {
                // ShutDownPollingAndCommonEventHandlingAsync disables sensorPollTimer, which makes
                // PollingInitialized false, so the following loop then waits only for a running
                // firmware update to end.
                if (PollingInitialized || FirmwareUpdateInProgress)
                {
                    if (PollingInitialized)
                        await ShutDownPollingAndCommonEventHandlingAsync();
                    while (FirmwareUpdateInProgress || PollingInitialized)
                        await Task.Delay(sleepMsec);
                }
            }

            // Get the collection of sensors under the "Dp Diagnostics Sensor" and ensure they are ready for communication.
            await TryStartCommunicationWithSensorsAsync(portNumber, SensorTreeDomainType.DpDiagnostics);

            //Wait for Communication to complete before existing - Yes its a warning, but that is fine for our needs.
            while (CommunicationInProgress)
                await Task.Delay(sleepMsec);

            // The result is the constant 1; completion is marked by the method returning, not by
            // the value.
            return 1;
        }

        #region Split DP Diagnostics Method

        /// <summary>
        /// Wrapper for sensor communication.
        /// </summary>
        /// <param name="portNumber"></param>
        /// <param name="portType"></param>
        /// <returns></returns>
        public async Task<bool> StartCommunicationWithSensorsAsync(int? portNumber, ConnectionPortType portType = ConnectionPortType.COM)
        {
            // Always takes the common-domain path, which calls ConnectToPortAsync with the COM
            // port type.
            return await TryStartCommunicationWithSensorsAsync(portNumber, SensorTreeDomainType.Common);
        }

        /// <summary>
        /// Starts the communication with the sensors on the serial port of this name, such as
        /// "COM1" or a device path.
        /// </summary>
        public async Task<bool> StartCommunicationWithSensorsAsync(string portName)
        {
            // The name is kept in a field before connecting, so later connects of the common tree
            // use it as well.
            sensorPortName = portName;
            return await TryStartCommunicationWithSensorsAsync(null, SensorTreeDomainType.Common);
        }

        /// <summary>
        /// Connects the tree of the given domain: the diagnostics tree through the sensor
        /// detection, any other through the port of the common tree.
        /// </summary>
        private async Task<bool> TryStartCommunicationWithSensorsAsync(int? portNumber, SensorTreeDomainType sensorTreeDomainType)
        {
            // The diagnostics path passes the configured PollingTimeoutMilliseconds to
            // ConnectSensorsAsync and reports success as the diagnostics tree still existing
            // afterwards.
            if (sensorTreeDomainType == SensorTreeDomainType.DpDiagnostics)
            {
                await ConnectSensorsAsync(PollingTimeoutMilliseconds, portNumber).ConfigureAwait(false);
                return SensorTreeDpDiagnostics != null;
            }

            // ConfigureAwait(false) lets the continuation run on a thread-pool thread instead of
            // the caller's context.
            return await ConnectToPortAsync(portNumber, ConnectionPortType.COM).ConfigureAwait(false);
        }

        #endregion

        /// <summary>
        /// The port name the common tree opens; null leaves the tree to name it from the port
        /// number.
        /// </summary>
        private string sensorPortName;

        /// <summary>
        /// Whether the common tree's polling timers run.
        /// </summary>
        private bool PollingInitialized => sensorPollTimer?.Enabled == true;

        /// <summary>
        /// Whether a diagnostics run still holds its tree and has not completed.
        /// </summary>
        private bool CommunicationInProgress => SensorTreeDpDiagnostics != null && !HasDpDiagnosticsRunCompleted;

        /// <summary>
        /// Stops the common tree's timers and its sensors' event handling.
        /// </summary>
        private async Task ShutDownPollingAndCommonEventHandlingAsync()
        {
            // The three timers are disabled before the common tree is torn down, and disabling
            // sensorPollTimer is what turns PollingInitialized false.
            sensorPollTimer.Enabled = false;
            dataProcessingTimer.Enabled = false;
            communicationTimer.Enabled = false;
            StopListeningToSensors(SensorTreeDomainType.Common);
        }

        /// <summary>
        /// Passes an internal state change (new data, mean values, calibration acknowledgements)
        /// on to the listeners of SensorEntitiesChangeDetected.
        /// </summary>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            // Re-raises with this service as the sender in place of the original one, while
            // passing the original event arguments through.
            sensorEntitiesChangeDetectedHandler?.Invoke(this, e);
        }

        /// <summary>
        /// A change of the diagnostics sensors sets their data format.
        /// </summary>
        private async void OnSensorStateChangedAsync(object sender, EventArgs e)
        {
            // The catch keeps failures inside the handler, because an async void method has no
            // task to carry an exception back to the code that raised the event.
            try
            {
                await ApplyDataFormatAsync(SensorTreeDpDiagnostics?.Sensors).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger?.LogDebug("Setting the data format of the diagnostics sensors failed: " + ex.Message);
            }
        }

    }
}
