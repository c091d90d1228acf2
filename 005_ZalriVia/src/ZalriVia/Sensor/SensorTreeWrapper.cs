using System;
using ZalriVia.Enums;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using ZalriVia.MachineSensors;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.Models;
using ZalriVia.SensorService;
using ZalriVia.SensorService.Models;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.ReadWriteClasses;
using TorlaLin.Sensor;
using Microsoft.Extensions.Configuration;
using WinXPForm = System.Windows.Forms.Form;
using SensorEntity = ZalriVia.SensorService.Models.SensorEntity;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.Sensor.SerialPortIO;
using ConfigurationBuilder = Microsoft.Extensions.Configuration.ConfigurationBuilder;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace ZalriVia.Sensor
{
    public class SensorTreeWrapper : SensorDataHelper
    {
        private const int MinimumSensorCount = 4;
        private const int NodeNumberUsedToDetectArticulatedBoom = 4;
        private readonly MainMenuForm _mainMenuForm;
        private readonly SemaphoreSlim semaphoreOnEntitiesChangeDetected = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim semaphoreOnEnsureConfigTimerElapsed = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim semaphoreCollectionChanged = new SemaphoreSlim(1, 1);
        private readonly Dictionary<string, string> SensorTypesWithArticBoom =
            new Dictionary<string, string>
            {
                {"0:0", nameof(enumTypeOfSensor.PitchRollSensor)},
                {"1:0", nameof(enumTypeOfSensor.BoomSensor)},
                {"2:0", nameof(enumTypeOfSensor.ArticBoomSensor)},
                {"3:0", nameof(enumTypeOfSensor.ArmSensor)},
                {"4:0", nameof(enumTypeOfSensor.BucketSensor)},
                {"4:1", nameof(enumTypeOfSensor.TiltBucketSensor)},
            };
        private string _armPositionType;
        private string _articBoomPositionType;
        private string _boomPositionType;
        private string _bucketPositionType;
        private System.Timers.Timer sensorDataTimer;
        private System.Timers.Timer sensorEnsureConfigTimer;
        private string _pitchRollPositionType;
        private Dictionary<string, IList<CalibrationPoint>> _sensorCalibrationMapping = new Dictionary<string, IList<CalibrationPoint>>();
        private string _tiltBucketPositionType;

        public bool IsArticBoomConnected { get; private set; }

        public SerialPortSupervisor SerialPortSupervisor { get; private set; }
        public WiredSensorDataProducer PitchRollDataProducer { get; private set; }
        public WiredSensorDataProducer BoomDataProducer { get; private set; }
        public WiredSensorDataProducer ArticBoomDataProducer { get; private set; }
        public WiredSensorDataProducer ArmDataProducer { get; private set; }
        public WiredSensorDataProducer BucketDataProducer { get; private set; }
        public WiredSensorDataProducer TiltDataProducer { get; private set; }
        public bool IsSendingAngles { get; private set; }

        internal ISensorService SensorService { get; private set; }
        internal ISensorTree SensorTree { get; private set; }
        internal IConfiguration Configuration { get; private set; }

        internal bool ForceChangeDataFormat { get; private set; } = false;

        internal Dictionary<SensorSystemPosition, SensorEntity> DetectedSensorEntities { get; private set; } =
            new Dictionary<SensorSystemPosition, SensorEntity>();

        public bool? IsEnvironmentPreparationComplete { get; private set; } = false;

        public SensorTreeWrapper(SerialPortSupervisor serialPortSupervisor, MainMenuForm mainMenuForm,
            DemandAllSensorData_Input demandAllSensorDataInput) : base(demandAllSensorDataInput, serialPortSupervisor)
        {
            SerialPortSupervisor = serialPortSupervisor;
            _mainMenuForm = mainMenuForm;

            _mainMenuForm.bjornsSensorStartupStatus = BjornsSensorStartupStatusEnum.StartupVerificationRunning;

            PitchRollOrientation =
                _mainMenuForm.ex.ReadWiredSensorArrowDirection(
                    _mainMenuForm.ex.GetCurrentExcavatorName);
        }

        public async Task<bool> InitializeAsync()
        {
            await InitializeSensorServiceAsync();

            sensorDataTimer = new System.Timers.Timer();
            // Pushes the latest readings to the supervisor at 40 Hz, but only after startup
            // verification has finished.
            sensorDataTimer.Interval = 25; // 40 Hz
            sensorDataTimer.Elapsed += OnSensorDataTimerElapsed;
            sensorDataTimer.AutoReset = true;
            sensorDataTimer.Enabled = true;

            sensorEnsureConfigTimer = new System.Timers.Timer();
            // Every 20 s the configuration of all detected sensors is reasserted, in case a sensor
            // reset and lost its format or filter.
            sensorEnsureConfigTimer.Interval = 20000; // every 20 seconds
            sensorEnsureConfigTimer.Elapsed += OnSensorEnsureConfigTimerElapsed;
            sensorEnsureConfigTimer.AutoReset = true;
            sensorEnsureConfigTimer.Enabled = true;

            return true;
        }

        public DirectionsFacing PitchRollOrientation { get; set; }
        public bool IsSensorCollectionChangedDetected { get; private set; }
        public bool HasTiltAndBucketSwapped { get; private set; }

        public SensorSystemPosition BucketSwappedPosition { get; private set; }

        public SensorSystemPosition TiltBucketSwappedPosition { get; private set; }

        private void OnSensorDataTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Data is not forwarded while sensors are still being verified or registered.
            if (_mainMenuForm.bjornsSensorStartupStatus != BjornsSensorStartupStatusEnum.StartupverificationFinished)
            {
                return;
            }

            serialportsupervisor?.OnNewSensorData(EventArgs.Empty);
        }

        private async void OnSensorEnsureConfigTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The semaphore keeps overlapping timer ticks from reconfiguring sensors
                // concurrently. async void, so exceptions are caught below, not left to the timer.
                await semaphoreOnEnsureConfigTimerElapsed.WaitAsync();

                // Skipped until at least four sensors are known and preparation has finished
                // (true, not null or false).
                if (DetectedSensorEntities.Count < MinimumSensorCount ||
                    IsEnvironmentPreparationComplete != true)
                {
                    return;
                }

                // Works on a snapshot so entity-change events replacing DetectedSensorEntities
                // cannot alter the collection mid-loop.
                var entities = DetectedSensorEntities.ToDictionary(k => k.Key, v => v.Value);
                ForceChangeDataFormat = true;

                foreach (var kvp in entities)
                {
                    var entity = kvp.Value;
                    var sensor = entity?.Sensor;
                    var sensorFromTree = FindSensorInSensorTree(sensor).Item1;

                    if (sensorFromTree == null)
                    {
                        continue;
                    }

                    await EnsureCorrectConfigurationAsync(sensorFromTree);
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Always reset so later calls from other paths only change formats that actually
                // differ.
                ForceChangeDataFormat = false;
                semaphoreOnEnsureConfigTimerElapsed.Release();
            }
        }

        private async Task InitializeSensorServiceAsync()
        {
            Configuration = BuildConfiguration();
            SensorService = new SensorServiceImplementation(Configuration);

            // The port of the wired sensor chain is a setting (App.config WiredSensorPort), which
            // the supervisor may override.
            var portName = SerialPortSupervisor?.WiredSensorPortName ?? ConfigurationManager.AppSettings[SerialPortSupervisor.WiredSensorPortSetting] ?? "COM1";

            await Task.Run(() => SensorService.StartCommunicationWithSensorsAsync(portName));

            SensorTree = SensorService.SensorTree;

            SubscribeToSensorEvents();
        }

        internal bool SubscribeToSensorEvents()
        {
            try
            {
                SensorTree.DataReceived += DataReceived;
                SensorTree.Sensors.CollectionChanged += ZalriViaSensorList_CollectionChanged;
                SensorService.SensorEntitiesChangeDetected += OnSensorServiceSensorEntitiesChangeDetected;
                SensorService.CommunicationTimeout += OnSensorServiceCommunicationTimeout;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private IConfiguration BuildConfiguration()
        {
            return new ConfigurationBuilder()
                .SetBasePath(Directory.GetCurrentDirectory())
                .AddJsonFile("appsettings_dp_core.json", optional: false, reloadOnChange: true)
                .AddJsonFile($"appsettings_dp_core.{Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") ?? "Production"}.json", optional: true, reloadOnChange: true)
                .AddEnvironmentVariables()
                .Build();
        }

        /// <summary>
        /// Runs on every entity change from the sensor service. The semaphore serialises
        /// overlapping events because the handler awaits registration.
        /// </summary>
        private async void OnSensorServiceSensorEntitiesChangeDetected(object sender, EventArgs args)
        {
            try
            {
                await semaphoreOnEntitiesChangeDetected.WaitAsync();
                var network = sender as SensorServiceImplementation;
                var notifyHandler = (object) args as NotifyCollectionChangedEventArgs;
                // Non-null only when args is really collection-change data; that case forces
                // re-registration below.
                IsSensorCollectionChangedDetected = notifyHandler != null;
                SetDetectedSensorEntities(SensorService?.DetectedSensorEntities);

                // With fewer than four entities the rig is treated as incomplete, and nothing is
                // registered yet.
                if (DetectedSensorEntities.Count < MinimumSensorCount)
                {
                    return;
                }

                if (IsSensorCollectionChangedDetected)
                {
                    IsArticBoomConnected = false;
                }

                try
                {
                    // An articulated boom is assumed whenever any entity sits on node 4. First
                    // throws when none does, and the catch leaves IsArticBoomConnected unchanged.
                    // After a collection change it has been reset to false above.
                    var entityWithMatchingNode = DetectedSensorEntities.First(se => se.Key.Node == NodeNumberUsedToDetectArticulatedBoom);

                    var position = entityWithMatchingNode.Value.Sensor.Position;
                    if (position.Node == NodeNumberUsedToDetectArticulatedBoom)
                    {
                        IsArticBoomConnected = true;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

                // Registers on the first completed detection, or again after any collection
                // change.
                if ((network?.IsSensorDetectionComplete == true && IsEnvironmentPreparationComplete == false) ||
                    IsSensorCollectionChangedDetected)
                {
                    await RegisterSensorEntitiesAsync();
                }

                if (network?.IsSensorDetectionComplete == true && !IsSensorCollectionChangedDetected)
                {
                    if (IsEnvironmentPreparationComplete == true)
                    {
                        CheckAndSetStartupVerificationFinished();
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                semaphoreOnEntitiesChangeDetected.Release();
            }
        }

        private void OnSensorServiceCommunicationTimeout(object sender, ElapsedEventArgs e)
        {
        }

        private void SetDetectedSensorEntities(IList<SensorEntity> sensorEntities)
        {
            try
            {
                if (sensorEntities == null)
                {
                    // A null list falls back to the service's own list. Entries are ordered by
                    // node then branch, and keyed by position. A duplicate position throws, the
                    // catch swallows it, and the previous dictionary is kept.
                    this.DetectedSensorEntities = this.SensorService.DetectedSensorEntities?
                        .OrderBy(e => e.Sensor.Position.Node)
                        .ThenBy(e => e.Sensor.Position.Branch)
                        .ToDictionary(se => se.Sensor.Position, se => se);
                }
                else
                {
                    this.DetectedSensorEntities = sensorEntities?
                        .OrderBy(e => e.Sensor.Position.Node)
                        .ThenBy(e => e.Sensor.Position.Branch)
                        .ToDictionary(se => se.Sensor.Position, se => se);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Clears stored data of previous non-base, non-boom sensors, then registers every
        /// WS17/CS21 sensor found in the tree.
        /// </summary>
        internal async Task RegisterSensorEntitiesAsync()
        {
            if (DetectedSensorEntities?.Any() == true)
            {
                await UnregisterExistingSensorsAsync();
                var hasRegistrationFailed = false;
                // Snapshot, because registration can trigger events that replace
                // DetectedSensorEntities.
                var entities = DetectedSensorEntities.ToDictionary(k => k.Key, v => v.Value);

                foreach (var kvp in entities)
                {
                    var position = kvp.Key;
                    var entity = kvp.Value;
                    var sensor = entity?.Sensor;
                    var sensorFromTree = FindSensorInSensorTree(sensor).Item1;
                    if (sensorFromTree is WS17Sensor || sensorFromTree is CS21Sensor)
                    {
                        // Angle streaming is enabled unless the legacy algorithm is selected in
                        // settings.
                        if (!_mainMenuForm.ex.ReadUseLegacyAlgorithm())
                        {
                            IsSendingAngles = true;
                        }

                        if (!await RegisterSensorAsync(sensorFromTree))
                        {
                            hasRegistrationFailed = true;
                        }
                    }
                }

                // RegisterSensorAsync leaves this true when the last sensor configured
                // successfully. Only then is the chain redefined and the calibrations applied.
                if (IsEnvironmentPreparationComplete == true)
                {
                    SerialPortSupervisor.DefineSensorChain(false, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);
                    SetActiveSensors();
                    CheckAndSetStartupVerificationFinished();
                }

                // Any single failure marks the whole preparation incomplete, even if later sensors
                // succeeded.
                if (hasRegistrationFailed)
                {
                    IsEnvironmentPreparationComplete = false;
                }
            }
        }

        /// <summary>
        /// Legacy mode computes angles on this side, so the sensor must send raw tilt.
        /// </summary>
        private async Task<bool> EnableLegacyModeAsync(ISensor sensor)
        {
            IsSendingAngles = false;

            return await sensor.SetDataFormatAsync(DataFormat.Tilt);
        }

        private async void ZalriViaSensorList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                await semaphoreCollectionChanged.WaitAsync();

                // Any change in the sensor list invalidates preparation until the sensors are
                // configured again.
                IsEnvironmentPreparationComplete = false;
                var oldItems = e.OldItems;
                // Removals during a firmware update are expected and are not reported.
                if (e.Action == NotifyCollectionChangedAction.Remove && !_mainMenuForm.IsUpdatingFirmware)
                {
                    for (int i = 0; i < oldItems.Count; i++)
                    {
                        var oldItem = oldItems[i];
                        if (oldItem is ZalriViaSensor)
                        {
                            var sensor = oldItem as ZalriViaSensor;
                            // A tilt-bucket sensor that disappears while the current bucket is a
                            // tiltrotator is not reported. Every other removal prompts the
                            // operator.
                            if ((_mainMenuForm.ex.ReadTypeOfBucket(_mainMenuForm.ex.ReadCurrentBucket()) !=
                                 ZalriVia.TypeOfBucketEnum.rotortilt) ||
                                !string.Equals(sensor.SensorTypeName,
                                    enumTypeOfSensor.TiltBucketSensor.ToString(),
                                    StringComparison.OrdinalIgnoreCase))
                            {
                                await NotifyUserAboutRemovedSensorAsync(GetSensorTypeAsText(sensor.SensorTypeName),
                                    sensor.SerialNumber);
                            }
                        }
                        else if (oldItem is JalredorSensor)
                        {
                            // Jalredor sensors carry no serial here, so "0" is shown.
                            await NotifyUserAboutRemovedSensorAsync(GetSensorTypeAsText("Jalredor"), "0");
                        }
                    }
                }

                SetPositionTypes();

                SerialPortSupervisor.DefineSensorChain(false, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);

                CheckAndSetStartupVerificationFinished();
            }
            finally
            {
                semaphoreCollectionChanged.Release();
            }
        }

        private string GetSensorTypeAsText(string sensorType)
        {
            string sensorInformation;
            switch (sensorType)
            {
                case nameof(enumTypeOfSensor.PitchRollSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_PitchRoll + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                case nameof(enumTypeOfSensor.BoomSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_Boom + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                case nameof(enumTypeOfSensor.ArmSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_Arm + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                case nameof(enumTypeOfSensor.BucketSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_Bucket + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                case nameof(enumTypeOfSensor.TiltBucketSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_TiltBucket + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                case nameof(enumTypeOfSensor.ArticBoomSensor):
                    sensorInformation = _mainMenuForm.allTextStrings.Sensor_ArticBoom + " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
                default:
                    // Unknown types yield just the word for "sensor" with a leading space.
                    sensorInformation = " " +
                                        _mainMenuForm.allTextStrings.Sensor_Sensor;
                    break;
            }

            return sensorInformation;
        }

        private async Task NotifyUserAboutRemovedSensorAsync(string sensorName, string serialNumber)
        {
            var mboxText = string.Format(_mainMenuForm.allTextStrings.Sensor_StoppedResponding, sensorName,
                serialNumber);
            var mboxText2 = _mainMenuForm.allTextStrings.Sensor_VerifyConnection;

            using (MessageBoxDP box = new MessageBoxDP(_mainMenuForm, mboxText, MessageBoxDP.Buttons.YesAndNo))
            {
                var returnCode = box.ShowDialog();
                // No: closes silently. Cancel: shows a second box asking to verify the connection.
                switch (returnCode)
                {
                    case DialogResult.Cancel:
                        using (MessageBoxDP box2 =
                            new MessageBoxDP(_mainMenuForm, mboxText2, MessageBoxDP.Buttons.OK))
                        {
                            box2.ShowDialog();
                            return;
                        }

                    case DialogResult.Yes:
                        return;
                }
            }
        }

        public void SetActiveSensors()
        {
            try
            {
                SetPositionTypes();

                foreach (var calibration in _sensorCalibrationMapping)
                {
                    var sensorForCalibration =
                        SensorTree?.Sensors?.FirstOrDefault(s => s?.SerialNumber == calibration.Key);
                    if (sensorForCalibration != null)
                    {
                        MapCalibrationToNode(sensorForCalibration, calibration.Value);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private bool SensorTypeExists(enumTypeOfSensor type)
        {
            return GetZalriViaSensorObject(type) != null;
        }

        private ZalriViaSensor GetZalriViaSensorObject(enumTypeOfSensor type)
        {
            var position = _mainMenuForm.ex.ReadWiredSensorPositionType(type);
            return GetZalriViaSensorObject(position);
        }

        private ZalriViaSensor GetZalriViaSensorObject(string position)
        {
            foreach (var sensor in SensorTree.Sensors)
            {
                // Throws InvalidCastException if the tree holds a sensor of another type, such as
                // JalredorSensor.
                var zalriViaSensor = (ZalriViaSensor) sensor;
                if (zalriViaSensor.Position.ToString() == position)
                {
                    return zalriViaSensor;
                }
            }

            return null;
        }

        private void Sensor_CalculatedAnglesMessageReceived(object sender,
            ICalculatedAnglesMessageReceivedEventArgs eventArgs)
        {
            if (!(sender is ISensor dPSensor))
            {
                return;
            }

            // Live readings are dropped while a collection change is pending or preparation is not
            // complete.
            if (eventArgs?.Message != null && IsSensorCollectionChangedDetected == false)
            {
                if (IsEnvironmentPreparationComplete == true)
                {
                    var angles = eventArgs.Message;
                    // Each sensor maps to a fixed supervisor slot: boom One, articulated boom
                    // Three, arm Four, bucket Five, base Two, tilt bucket Six. Computed angles
                    // carry no Z, so Z is set to 0.
                    if (dPSensor.Position == GetNaturalPositionOfBoomSensor())
                    {
                        SerialPortMethods.fAcc_X_SensorOne = fAcc_X_SensorOne = (float) angles.Roll;
                        SerialPortMethods.fAcc_Y_SensorOne = fAcc_Y_SensorOne = (float) angles.Pitch;
                        SerialPortMethods.fAcc_Z_SensorOne = fAcc_Z_SensorOne = 0f;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_X = fAcc_X_SensorOne;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Y = fAcc_Y_SensorOne;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Z = fAcc_Z_SensorOne;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfArmSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorFour = fAcc_X_SensorFour = (float) angles.Roll;
                        SerialPortMethods.fAcc_Y_SensorFour = fAcc_Y_SensorFour = (float) angles.Pitch;
                        SerialPortMethods.fAcc_Z_SensorFour = fAcc_Z_SensorFour = 0f;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_X = fAcc_X_SensorFour;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Y = fAcc_Y_SensorFour;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Z = fAcc_Z_SensorFour;
                    }
                    else if (dPSensor.Position == GetRealPositionOfBucketSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorFive = fAcc_X_SensorFive = (float) angles.Roll;
                        SerialPortMethods.fAcc_Y_SensorFive = fAcc_Y_SensorFive = (float) angles.Pitch;
                        SerialPortMethods.fAcc_Z_SensorFive = fAcc_Z_SensorFive = 0f;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_X = fAcc_X_SensorFive;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Y = fAcc_Y_SensorFive;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Z = fAcc_Z_SensorFive;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfPitchRollSensor())
                    {
                        SetPitchRollVariables(angles);
                    }
                    else if (dPSensor.Position == GetRealPositionOfTiltBucketSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorSix = fAcc_X_SensorSix = (float) angles.Roll;
                        SerialPortMethods.fAcc_Y_SensorSix = fAcc_Y_SensorSix = (float) angles.Pitch;
                        SerialPortMethods.fAcc_Z_SensorSix = fAcc_Z_SensorSix = 0f;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_X = fAcc_X_SensorSix;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Y = fAcc_Y_SensorSix;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Z = fAcc_Z_SensorSix;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfArticulatedBoomSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorThree = fAcc_X_SensorThree = (float) angles.Roll;
                        SerialPortMethods.fAcc_Y_SensorThree = fAcc_Y_SensorThree = (float) angles.Pitch;
                        SerialPortMethods.fAcc_Z_SensorThree = fAcc_Z_SensorThree = 0f;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_X = fAcc_X_SensorThree;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Y = fAcc_Y_SensorThree;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Z = fAcc_Z_SensorThree;
                    }
                }
            }
        }

        private void Sensor_TiltMessageReceived(object sender, ITiltMessageReceivedEventArgs eventArgs)
        {
            if (!(sender is ISensor dPSensor))
            {
                return;
            }

            if (eventArgs?.Message != null && IsSensorCollectionChangedDetected == false)
            {
                if (IsEnvironmentPreparationComplete == true)
                {
                    var tilt = eventArgs.Message;
                    if (dPSensor.Position == GetNaturalPositionOfBoomSensor())
                    {
                        SerialPortMethods.fAcc_X_SensorOne = fAcc_X_SensorOne = (float) tilt.X;
                        SerialPortMethods.fAcc_Y_SensorOne = fAcc_Y_SensorOne = (float) tilt.Y;
                        SerialPortMethods.fAcc_Z_SensorOne = fAcc_Z_SensorOne = (float) tilt.Z;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_X = fAcc_X_SensorOne;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Y = fAcc_Y_SensorOne;
                        serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Z = fAcc_Z_SensorOne;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfArmSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorFour = fAcc_X_SensorFour = (float) tilt.X;
                        SerialPortMethods.fAcc_Y_SensorFour = fAcc_Y_SensorFour = (float) tilt.Y;
                        SerialPortMethods.fAcc_Z_SensorFour = fAcc_Z_SensorFour = (float) tilt.Z;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_X = fAcc_X_SensorFour;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Y = fAcc_Y_SensorFour;
                        serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Z = fAcc_Z_SensorFour;
                    }
                    else if (dPSensor.Position == GetRealPositionOfBucketSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorFive = fAcc_X_SensorFive = (float) tilt.X;
                        SerialPortMethods.fAcc_Y_SensorFive = fAcc_Y_SensorFive = (float) tilt.Y;
                        SerialPortMethods.fAcc_Z_SensorFive = fAcc_Z_SensorFive = (float) tilt.Z;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_X = fAcc_X_SensorFive;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Y = fAcc_Y_SensorFive;
                        serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Z = fAcc_Z_SensorFive;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfPitchRollSensor())
                    {
                        SetPitchRollVariables(tilt);
                    }
                    else if (dPSensor.Position == GetRealPositionOfTiltBucketSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorSix = fAcc_X_SensorSix = (float) tilt.X;
                        SerialPortMethods.fAcc_Y_SensorSix = fAcc_Y_SensorSix = (float) tilt.Y;
                        SerialPortMethods.fAcc_Z_SensorSix = fAcc_Z_SensorSix = (float) tilt.Z;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_X = fAcc_X_SensorSix;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Y = fAcc_Y_SensorSix;
                        serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Z = fAcc_Z_SensorSix;
                    }
                    else if (dPSensor.Position == GetNaturalPositionOfArticulatedBoomSensor(IsArticBoomConnected))
                    {
                        SerialPortMethods.fAcc_X_SensorThree = fAcc_X_SensorThree = (float) tilt.X;
                        SerialPortMethods.fAcc_Y_SensorThree = fAcc_Y_SensorThree = (float) tilt.Y;
                        SerialPortMethods.fAcc_Z_SensorThree = fAcc_Z_SensorThree = (float) tilt.Z;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_X = fAcc_X_SensorThree;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Y = fAcc_Y_SensorThree;
                        serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Z = fAcc_Z_SensorThree;
                    }
                }
            }
        }

        private async Task<bool> RegisterSensorAsync(ISensor sensor)
        {
            // Registration puts startup back into the running state. Data forwarding pauses until
            // CheckAndSetStartupVerificationFinished is called again.
            _mainMenuForm.bjornsSensorStartupStatus = BjornsSensorStartupStatusEnum.StartupVerificationRunning;

            if (_mainMenuForm.ex.ReadUseLegacyAlgorithm())
            {
                await EnableLegacyModeAsync(sensor);
            }

            try
            {
                sensor.TiltMessageReceived += Sensor_TiltMessageReceived;
            }
            catch (Exception)
            {
                // ignored
            }

            try
            {
                sensor.CalculatedAnglesMessageReceived += Sensor_CalculatedAnglesMessageReceived;
            }
            catch (Exception)
            {
                // ignored
            }

            await InitializeGyroDataProducerAsync(sensor, IsArticBoomConnected);

            // A base sensor with a different serial replaces the stored pitch/roll entries.
            if (sensor.Position == GetNaturalPositionOfPitchRollSensor())
            {
                DeleteExistingPitchRollSensor(sensor);
            }

            AddZalriViaSensorToHashtable(sensor);

            await EnsureCorrectConfigurationAsync(sensor);

            // The result is whether configuration left preparation complete.
            return IsEnvironmentPreparationComplete == true;
        }

        public async Task EnsureCorrectConfigurationAsync(ISensor sensor)
        {
            // null means "preparation in progress". It becomes true at the end unless a step set
            // it to false. Periodic info requests stay off meanwhile, so they do not interleave
            // with the format and filter commands.
            IsEnvironmentPreparationComplete = null;
            this.SensorService.DisablePeriodicSensorInfoRequests();

            // The swap check needs at least MinimumSensorCount entities, so both bucket sensors
            // can be present.
            if (DetectedSensorEntities.Count >= MinimumSensorCount)
            {
                await CheckIfSensorsWereSwappedAsync();
            }

            if (IsSendingAngles)
            {
                var modeFromSettingsFile = _mainMenuForm.ex.ReadMadgwickBeta();

                // -1 from settings means "leave the sensor's Madgwick beta unchanged".
                if (sensor.MadgwickBeta != modeFromSettingsFile && modeFromSettingsFile != -1)
                {
                    await sensor.SetMadgwickBetaAsync(modeFromSettingsFile);
                }

                // In angle mode the tilt-bucket and base sensors still report raw tilt; every
                // other sensor is switched to computed angles. The real (possibly swapped)
                // tilt-bucket position is used here.
                if (sensor.Position == GetRealPositionOfTiltBucketSensor(IsArticBoomConnected))
                {
                    // ForceChangeDataFormat makes the periodic 20 s check resend the format even
                    // when the sensor already reports the right one.
                    if (sensor.DataFormat != DataFormat.Tilt || ForceChangeDataFormat)
                    {
                        await sensor.SetDataFormatAsync(DataFormat.Tilt);
                    }
                }
                else if (sensor.Position == GetNaturalPositionOfPitchRollSensor())
                {
                    // The base sensor is forced to LeftFacingUp. Mounting direction is handled in
                    // software through PitchRollOrientation.
                    if (sensor.Orientation != SensorOrientation.LeftFacingUp || ForceChangeDataFormat)
                    {
                        await sensor.SetOrientationAsync(SensorOrientation.LeftFacingUp);
                    }

                    if (sensor.DataFormat != DataFormat.Tilt || ForceChangeDataFormat)
                    {
                        await sensor.SetDataFormatAsync(DataFormat.Tilt);
                    }
                }
                else
                {
                    if (sensor.DataFormat != DataFormat.Angles || ForceChangeDataFormat)
                    {
                        await sensor.SetDataFormatAsync(DataFormat.Angles);
                    }
                }

                CheckAndSetStartupVerificationFinished();
                IsEnvironmentPreparationComplete = true;
            }
            else
            {
                if (sensor.DataFormat != DataFormat.Tilt ||
                    ForceChangeDataFormat) // Tilt is needed to get the calibration info below
                {
                    await sensor.SetDataFormatAsync(DataFormat.Tilt);
                }

                // A failed calibration read marks preparation incomplete. The later null check
                // then leaves it false, and periodic info requests stay disabled.
                if (!await CollectCalibrationsAsync(sensor))
                {
                    IsEnvironmentPreparationComplete = false;
                }
            }

            // Reaching here still null means no step failed.
            if (IsEnvironmentPreparationComplete == null)
            {
                IsEnvironmentPreparationComplete = true;
            }

            if (IsEnvironmentPreparationComplete == true)
            {
                this.SensorService.EnablePeriodicSensorInfoRequests();
            }
        }

        private async Task<bool> CollectCalibrationsAsync(ISensor sensor)
        {
            // A sensor already in the calibration map counts as collected and is not read again.
            if (_sensorCalibrationMapping.ContainsKey(sensor.SerialNumber))
            {
                CheckAndSetStartupVerificationFinished();

                return true;
            }

            var readCalibration = await sensor.Calibration.ReadAsync();

            OnCalibrationReceived(this, new CalibrationReceivedEventArgs(sensor, readCalibration));
            // Success is judged by whether OnCalibrationReceived stored the points, not by the
            // read itself.
            return _sensorCalibrationMapping.ContainsKey(sensor.SerialNumber);
        }

        private void DeleteExistingPitchRollSensor(ISensor ZalriViaSensor)
        {
            string pitchSerialNumber =
                _mainMenuForm.ex.ReadSensorSerialNumber(enumTypeOfSensor.PitchRollSensor.ToString());
            // An empty stored serial means no pitch/roll sensor is stored yet, so nothing is
            // deleted.
            if (pitchSerialNumber != ZalriViaSensor.SerialNumber && pitchSerialNumber != "")
            {
                _mainMenuForm.serialPortSupervisor.DeleteSensor(enumTypeOfSensor.PitchRollSensor);
                _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.PitchRollSensorString);
                _mainMenuForm.serialPortSupervisor.DeleteSensor(enumTypeOfSensor.PitchRollCompassSensor);
                _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.PitchRollCompassSensorString);
            }
        }

        private void SetPositionTypes()
        {
            _boomPositionType = _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.BoomSensor);
            _armPositionType = _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.ArmSensor);
            _bucketPositionType = _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.BucketSensor);
            _pitchRollPositionType = _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.PitchRollSensor);
            _tiltBucketPositionType = _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.TiltBucketSensor);
            if (IsArticBoomConnected)
            {
                _articBoomPositionType =
                    _mainMenuForm.ex.ReadWiredSensorPositionType(enumTypeOfSensor.ArticBoomSensor);
            }
        }

        private void OnCalibrationReceived(object sender, CalibrationReceivedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (_sensorCalibrationMapping?.ContainsKey(e?.Sensor?.SerialNumber) == true)
            {
                CheckAndSetStartupVerificationFinished();

                return;
            }

            // A calibration is accepted only when exactly 16 non-null points arrive. Otherwise
            // nothing is stored, and CollectCalibrationsAsync reports failure.
            if (e.CalibrationPoints.Count(p => p != null) == 16)
            {
                // The map is keyed by serial number, so each sensor is calibrated once. Later
                // reads for the same serial return early at the ContainsKey check above.
                _sensorCalibrationMapping?.Add(e.Sensor.SerialNumber, e.CalibrationPoints.ToArray());
                MapCalibrationToNode(e.Sensor, e.CalibrationPoints);

                CheckAndSetStartupVerificationFinished();
            }
        }

        public void CheckAndSetStartupVerificationFinished()
        {
            // Only needs four sensors in the tree; it does not check their configuration.
            if (this.SensorTree?.Sensors?.Count >= MinimumSensorCount)
            {
                _mainMenuForm.bjornsSensorStartupStatus =
                    BjornsSensorStartupStatusEnum.StartupverificationFinished;
            }
        }

        /// <summary>
        /// Compares the stored bucket and tilt-bucket serials with the sensors at their natural
        /// positions. Any sensor whose type name does not match its role is retyped, and its real
        /// position is recorded.
        /// </summary>
        private async Task<bool> CheckIfSensorsWereSwappedAsync()
        {
            try
            {
                if (SensorTree?.Sensors?.Count < MinimumSensorCount)
                {
                    return false;
                }

                var tiltSensor = SensorTree?.Sensors?.FirstOrDefault(s =>
                    s?.Position == GetNaturalPositionOfTiltBucketSensor(IsArticBoomConnected));
                if (tiltSensor == null)
                {
                    return false;
                }

                var bucketSensor = SensorTree?.Sensors?
                    .FirstOrDefault(s => s?.Position == GetNaturalPositionOfBucketSensor(IsArticBoomConnected));
                if (bucketSensor == null)
                {
                    return false;
                }

                string bucketSerialNumber =
                    _mainMenuForm.ex.ReadSensorInfo(enumTypeOfSensor.BucketSensor.ToString());
                string tiltSerialNumber =
                    _mainMenuForm.ex.ReadSensorInfo(enumTypeOfSensor.TiltBucketSensor.ToString());

                // With no stored serial, the sensor currently at the natural position is taken as
                // correct.
                if (string.IsNullOrWhiteSpace(bucketSerialNumber))
                {
                    bucketSerialNumber = bucketSensor.SerialNumber;
                }

                if (string.IsNullOrWhiteSpace(tiltSerialNumber))
                {
                    tiltSerialNumber = tiltSensor.SerialNumber;
                }

                // Equal serials mean the stored data is inconsistent, so both entries are cleared
                // and rewritten from the natural positions.
                if (bucketSerialNumber == tiltSerialNumber)
                {
                    this.DeleteBucketSensor();
                    this.DeleteTiltBucketSensor();

                    if (!string.IsNullOrWhiteSpace(bucketSerialNumber))
                    {
                        _mainMenuForm.ex.StoreSensorInfo(bucketSensor.SerialNumber,
                            enumTypeOfSensor.BucketSensor.ToString().ToString());
                        bucketSerialNumber = bucketSensor.SerialNumber;
                    }

                    if (!string.IsNullOrWhiteSpace(tiltSerialNumber))
                    {
                        _mainMenuForm.ex.StoreSensorInfo(tiltSensor.SerialNumber,
                            enumTypeOfSensor.TiltBucketSensor.ToString().ToString());
                        tiltSerialNumber = tiltSensor.SerialNumber;
                    }
                }

                var bucket =
                    SensorTree.Sensors.FirstOrDefault(s => s?.SerialNumber == bucketSerialNumber);

                var tiltBucket = SensorTree.Sensors.FirstOrDefault(s => s?.SerialNumber == tiltSerialNumber);

                if (bucket is ZalriViaSensor && tiltBucket is ZalriViaSensor)
                {
                    if ((bucket as ZalriViaSensor).SensorTypeName
                        ?.StartsWith(enumTypeOfSensor.BucketSensor.ToString(),
                            StringComparison.OrdinalIgnoreCase) == false)
                    {
                        await this.SwapSensorAsync(bucket, enumTypeOfSensor.BucketSensor);
                        this.HasTiltAndBucketSwapped = true;
                    }
                    else
                    {
                        // The tilt check below overwrites this flag, so the result reflects the
                        // tilt-bucket check alone.
                        this.HasTiltAndBucketSwapped = false;
                    }

                    if ((tiltBucket as ZalriViaSensor).SensorTypeName
                        ?.StartsWith(enumTypeOfSensor.TiltBucketSensor.ToString(),
                            StringComparison.OrdinalIgnoreCase) == false)
                    {
                        await this.SwapSensorAsync(tiltBucket, enumTypeOfSensor.TiltBucketSensor);
                        this.HasTiltAndBucketSwapped = true;
                    }
                    else
                    {
                        this.HasTiltAndBucketSwapped = false;
                    }
                }
                else
                {
                    this.HasTiltAndBucketSwapped = false;
                    // When either sensor cannot be resolved, swap tracking falls back to natural
                    // positions.
                    this.TiltBucketSwappedPosition = GetNaturalPositionOfTiltBucketSensor(IsArticBoomConnected);
                    this.BucketSwappedPosition = GetNaturalPositionOfBucketSensor(IsArticBoomConnected);
                }
            }
            catch (Exception)
            {
                this.HasTiltAndBucketSwapped = false;
                this.TiltBucketSwappedPosition = GetNaturalPositionOfTiltBucketSensor(IsArticBoomConnected);
                this.BucketSwappedPosition = GetNaturalPositionOfBucketSensor(IsArticBoomConnected);
            }

            try
            {
                // Slots five and six are always bucket and tilt bucket. Swaps are handled through
                // positions, not slot types.
                _mainMenuForm.serialPortSupervisor.SensorFiveIs = enumTypeOfSensor.BucketSensor;
                _mainMenuForm.serialPortSupervisor.SensorSixIs = enumTypeOfSensor.TiltBucketSensor;
                SetActiveSensors();
            }
            catch (Exception)
            {
                // ignored
            }

            return HasTiltAndBucketSwapped;
        }

        private void DeleteBucketSensor()
        {
            _mainMenuForm.serialPortSupervisor.DeleteSensor(enumTypeOfSensor.BucketSensor);
            _mainMenuForm.ex.DeleteSensor(enumTypeOfSensor.BucketSensor.ToString());
        }

        private void DeleteTiltBucketSensor()
        {
            _mainMenuForm.serialPortSupervisor.DeleteSensor(enumTypeOfSensor.TiltBucketSensor);
            _mainMenuForm.ex.DeleteSensor(enumTypeOfSensor.TiltBucketSensor.ToString());
        }

        private async Task SwapSensorAsync(ISensor sensor, enumTypeOfSensor newSensorType)
        {
            SwapSensorTypeInHashtable(newSensorType, sensor.SerialNumber, sensor.Position.ToString());
            await SetDataFormatAsync(sensor, newSensorType);
            ReInitializeGyroDataProducer(sensor, newSensorType.ToString());
            _mainMenuForm.ex.StoreWiredSensorPositionType(newSensorType, sensor.Position.ToString());
        }

        private SensorSystemPosition GetNaturalPositionOfJalredorSensor()
        {
            return new SensorSystemPosition(0, 1);
        }

        private SensorSystemPosition GetNaturalPositionOfPitchRollSensor()
        {
            return SensorSystemPosition.Base;
        }

        private SensorSystemPosition GetNaturalPositionOfBoomSensor()
        {
            return new SensorSystemPosition(1, 0);
        }

        private SensorSystemPosition? GetNaturalPositionOfArticulatedBoomSensor(bool isArticBoomConnected)
        {
            if (!isArticBoomConnected)
            {
                return null;
            }

            return new SensorSystemPosition(2, 0);
        }

        private SensorSystemPosition GetNaturalPositionOfArmSensor(bool isArticBoomConnected)
        {
            if (!isArticBoomConnected)
            {
                return new SensorSystemPosition(2, 0);
            }
            else
            {
                return new SensorSystemPosition(3, 0);
            }
        }

        private SensorSystemPosition GetRealPositionOfBucketSensor(bool isArticBoomConnected)
        {
            if (!HasTiltAndBucketSwapped)
            {
                return GetNaturalPositionOfBucketSensor(isArticBoomConnected);
            }

            return BucketSwappedPosition;
        }

        private SensorSystemPosition GetNaturalPositionOfBucketSensor(bool isArticBoomConnected)
        {
            // The articulated boom shifts the bucket pair one node outward: node 4 with it, node 3
            // without. Branch 0 is bucket and branch 1 is tilt bucket.
            var node = isArticBoomConnected ? (byte) 4 : (byte) 3;
            byte branch = 0;
            return new SensorSystemPosition(node, branch);
        }

        private SensorSystemPosition GetRealPositionOfTiltBucketSensor(bool isArticBoomConnected)
        {
            if (!HasTiltAndBucketSwapped)
            {
                return GetNaturalPositionOfTiltBucketSensor(isArticBoomConnected);
            }

            return TiltBucketSwappedPosition;
        }

        private SensorSystemPosition GetNaturalPositionOfTiltBucketSensor(bool isArticBoomConnected)
        {
            var node = isArticBoomConnected ? (byte) 4 : (byte) 3;
            byte branch = 1;
            return new SensorSystemPosition(node, branch);
        }

        /// <summary>
        /// Replaces a role's producer only when it is missing or bound to a sensor with a different
        /// position or serial; the old producer is disposed first.
        /// </summary>
        private async Task InitializeGyroDataProducerAsync(ISensor sensor, bool isArticBoomConnected)
        {
            if (sensor is null)
            {
                return;
            }

            if (sensor.Position == GetNaturalPositionOfPitchRollSensor())
            {
                if (PitchRollDataProducer == null ||
                    (PitchRollDataProducer?.Sensor?.Position != sensor.Position ||
                     PitchRollDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    PitchRollDataProducer?.Dispose();
                    PitchRollDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensor.Position == GetNaturalPositionOfBoomSensor())
            {
                if (BoomDataProducer == null ||
                    (BoomDataProducer?.Sensor?.Position != sensor.Position ||
                     BoomDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    BoomDataProducer?.Dispose();
                    BoomDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensor.Position == GetNaturalPositionOfArticulatedBoomSensor(isArticBoomConnected))
            {
                if (ArticBoomDataProducer == null ||
                    (ArticBoomDataProducer?.Sensor?.Position != sensor.Position ||
                     ArticBoomDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    ArticBoomDataProducer?.Dispose();
                    ArticBoomDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensor.Position == GetNaturalPositionOfArmSensor(isArticBoomConnected))
            {
                if (ArmDataProducer == null ||
                    (ArmDataProducer?.Sensor?.Position != sensor.Position ||
                     ArmDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    ArmDataProducer?.Dispose();
                    ArmDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensor.Position == GetRealPositionOfBucketSensor(isArticBoomConnected))
            {
                if (BucketDataProducer == null ||
                    (BucketDataProducer?.Sensor?.Position != sensor.Position ||
                     BucketDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    BucketDataProducer?.Dispose();
                    BucketDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensor.Position == GetRealPositionOfTiltBucketSensor(isArticBoomConnected))
            {
                if (TiltDataProducer == null ||
                    (TiltDataProducer?.Sensor?.Position != sensor.Position ||
                     TiltDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    TiltDataProducer?.Dispose();
                    TiltDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
        }

        public void ReInitializeGyroDataProducer(ISensor sensor, string sensorType)
        {
            if (sensorType.ToLower() == enumTypeOfSensor.BucketSensor.ToString().ToLower())
            {
                if (BucketDataProducer == null ||
                    (BucketDataProducer?.Sensor?.Position != sensor.Position ||
                     BucketDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    BucketDataProducer?.Dispose();
                    BucketDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
            else if (sensorType.ToLower() == enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
            {
                if (TiltDataProducer == null ||
                    (TiltDataProducer?.Sensor?.Position != sensor.Position ||
                     TiltDataProducer?.Sensor?.SerialNumber != sensor.SerialNumber))
                {
                    TiltDataProducer?.Dispose();
                    TiltDataProducer = new WiredSensorDataProducer(sensor);
                }
            }
        }

        private async Task SetDataFormatAsync(ISensor ZalriViaSensor, enumTypeOfSensor enumTypeOfSensor)
        {
            if (IsSendingAngles)
            {
                foreach (var sensor in SensorTree.Sensors)
                {
                    if (sensor.SerialNumber == ZalriViaSensor.SerialNumber)
                    {
                        if (enumTypeOfSensor.ToString().ToLower() ==
                            enumTypeOfSensor.BucketSensor.ToString().ToLower())
                        {
                            BucketSwappedPosition = sensor.Position;
                            if (sensor.DataFormat != DataFormat.Angles || ForceChangeDataFormat)
                            {
                                await sensor.SetDataFormatAsync(DataFormat.Angles);
                            }

                            return;
                        }
                        else if (enumTypeOfSensor.ToString().ToLower() ==
                                 enumTypeOfSensor.TiltBucketSensor.ToString().ToLower())
                        {
                            TiltBucketSwappedPosition = sensor.Position;
                            // For a sensor moved into the tilt-bucket role, calibration is read
                            // before it is switched to tilt format.
                            await CollectCalibrationsAsync(sensor);
                            if (sensor.DataFormat != DataFormat.Tilt || ForceChangeDataFormat)
                            {
                                await sensor.SetDataFormatAsync(DataFormat.Tilt);
                            }

                            return;
                        }
                    }
                }
            }
        }

        private void SwapSensorTypeInHashtable(enumTypeOfSensor newType, string oldTypeSerialNumber,
            string oldTypePosition)
        {
            byte[] bytArray = new byte[1];
            // Any existing stored sensor of the target type is deleted before the moved sensor is
            // stored as uncalibrated.
            if (_mainMenuForm.ex.ReadSensorSerialNumber(newType.ToString(), ref bytArray))
            {
                _mainMenuForm.ex.DeleteSensor(newType.ToString());
                _mainMenuForm.serialPortSupervisor.DeleteSensor(newType);
            }

            _mainMenuForm.StoreUncalibratedSensorToHardDisk(newType);
            StoreSensorMetadata(newType, oldTypePosition, oldTypeSerialNumber);
        }

        private void StoreSensorMetadata(enumTypeOfSensor newType, string oldTypePosition, string serialNumber)
        {
            _mainMenuForm.ex.StoreWiredSensorPositionType(newType, oldTypePosition);
            // The hex form is stored first and then overwritten with the decimal serial under the
            // same key.
            _mainMenuForm.ex.StoreSensorSerialNumber(newType.ToString(),
                _mainMenuForm.ConvertDecimalSerialNumberToHex(serialNumber));
            _mainMenuForm.ex.StoreSensorSerialNumber(newType.ToString(), serialNumber);
        }

        private void MapCalibrationToNode(ISensor sensor, IList<CalibrationPoint> values)
        {
            IList<CalibrationPoint> calibrationPoints = new List<CalibrationPoint>();
            // && binds tighter than ||, so this reads (firmware major above 1 and WS17) or any
            // CS21; a CS21 takes this branch whatever its firmware version.
            if (sensor.FirmwareVersion.Major > 1 && sensor is WS17Sensor || sensor is CS21Sensor)
            {
                if (IsSendingAngles)
                {
                    // When angles are streamed, the sensor's own points are replaced by eight
                    // synthetic Y-axis points (and matching X points) at 0, 45 ... 315 degrees
                    // with zero vectors. Example: i = 3 gives angle 135 and index 3.
                    for (var i = 0; i < 8; ++i)
                    {
                        calibrationPoints.Add(new CalibrationPoint(0, 0, 0, CalibrationAxis.X, i * 45, i));
                        calibrationPoints.Add(new CalibrationPoint(0, 0, 0, CalibrationAxis.Y, i * 45, i));
                    }
                }
                else
                {
                    calibrationPoints = values;
                }
            }
            else
            {
                calibrationPoints = values;
            }

            // positionType starts as the node number and is then replaced by a fixed slot index
            // per role: boom 0, pitch/roll 1, articulated boom 2, arm 3, bucket 4, tilt bucket 5.
            // A sensor matching no role keeps its node number as the slot.
            byte positionType = sensor.Position.Node;
            if (sensor.Position == GetNaturalPositionOfBoomSensor())
            {
                positionType = 0;
            }
            else if (sensor.Position == GetNaturalPositionOfArmSensor(IsArticBoomConnected))
            {
                positionType = 3;
            }
            else if (sensor.Position == GetRealPositionOfBucketSensor(IsArticBoomConnected))
            {
                positionType = 4;
            }
            else if (sensor.Position == GetNaturalPositionOfPitchRollSensor())
            {
                positionType = 1;
            }
            else if (sensor.Position == GetNaturalPositionOfArticulatedBoomSensor(IsArticBoomConnected))
            {
                positionType = 2;
            }
            else if (sensor.Position == GetRealPositionOfTiltBucketSensor(IsArticBoomConnected))
            {
                positionType = 5;
            }

            SetCalibrationParameters(calibrationPoints, positionType);
        }

        private void SetCalibrationParameters(
            IList<CalibrationPoint> calibration,
            byte valueIndex)
        {
            if (calibration?.Any() != true)
            {
                return;
            }

            // Only Y-axis points are applied; the X-axis points in the list are ignored. Each
            // angle writes slot valueIndex of the supervisor's per-angle X and Y arrays.
            foreach (var angleUnitVector in calibration.Where(point => point.CalibrationAxis == CalibrationAxis.Y))
            {
                switch (angleUnitVector.Angle)
                {
                    case 0:
                        SerialPortSupervisor.AccX_When_0deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_0deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 45:
                        SerialPortSupervisor.AccX_When_45deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_45deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 90:
                        SerialPortSupervisor.AccX_When_90deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_90deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 135:
                        SerialPortSupervisor.AccX_When_135deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_135deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 180:
                        SerialPortSupervisor.AccX_When_180deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_180deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 225:
                        SerialPortSupervisor.AccX_When_225deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_225deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 270:
                        SerialPortSupervisor.AccX_When_270deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_270deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    case 315:
                        SerialPortSupervisor.AccX_When_315deg[valueIndex] = (float) angleUnitVector.X;
                        SerialPortSupervisor.AccY_When_315deg[valueIndex] = (float) angleUnitVector.Y;
                        continue;

                    // Any angle outside the eight 45-degree steps is logged and skipped, leaving
                    // that slot with its previous value.
                    default:
                        Console.WriteLine("Angle not found.");
                        continue;
                }
            }
        }

        private void ZalriViaSensor_CalculatedAnglesMessageReceived(object sender,
            CalculatedAnglesMessageReceivedEventArgs e)
        {
            var position = e.Message.Position.ToString();
            if (position == _boomPositionType)
            {
                SerialPortMethods.fAcc_X_SensorOne = fAcc_X_SensorOne = (float) e.Message.Roll;
                SerialPortMethods.fAcc_Y_SensorOne = fAcc_Y_SensorOne = (float) e.Message.Pitch;
                SerialPortMethods.fAcc_Z_SensorOne = fAcc_Z_SensorOne = 0;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_X = fAcc_X_SensorOne;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Y = fAcc_Y_SensorOne;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Z = fAcc_Z_SensorOne;
            }
            else if (position == _armPositionType)
            {
                SerialPortMethods.fAcc_X_SensorFour = fAcc_X_SensorFour = (float) e.Message.Roll;
                SerialPortMethods.fAcc_Y_SensorFour = fAcc_Y_SensorFour = (float) e.Message.Pitch;
                SerialPortMethods.fAcc_Z_SensorFour = fAcc_Z_SensorFour = 0;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_X = fAcc_X_SensorFour;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Y = fAcc_Y_SensorFour;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Z = fAcc_Z_SensorFour;
            }
            else if (position == _bucketPositionType)
            {
                SerialPortMethods.fAcc_X_SensorFive = fAcc_X_SensorFive = (float) e.Message.Roll;
                SerialPortMethods.fAcc_Y_SensorFive = fAcc_Y_SensorFive = (float) e.Message.Pitch;
                SerialPortMethods.fAcc_Z_SensorFive = fAcc_Z_SensorFive = 0;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_X = fAcc_X_SensorFive;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Y = fAcc_Y_SensorFive;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Z = fAcc_Z_SensorFive;
            }
            else if (position == _pitchRollPositionType)
            {
                SetPitchRollVariables(e.Message);
            }
            else if (position == _tiltBucketPositionType)
            {
                SerialPortMethods.fAcc_X_SensorSix = fAcc_X_SensorSix = (float) e.Message.Roll;
                SerialPortMethods.fAcc_Y_SensorSix = fAcc_Y_SensorSix = (float) e.Message.Pitch;
                SerialPortMethods.fAcc_Z_SensorSix = fAcc_Z_SensorSix = 0;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_X = fAcc_X_SensorSix;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Y = fAcc_Y_SensorSix;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Z = fAcc_Z_SensorSix;
            }
            else if (position == _articBoomPositionType)
            {
                SerialPortMethods.fAcc_X_SensorThree = fAcc_X_SensorThree = (float) e.Message.Roll;
                SerialPortMethods.fAcc_Y_SensorThree = fAcc_Y_SensorThree = (float) e.Message.Pitch;
                SerialPortMethods.fAcc_Z_SensorThree = fAcc_Z_SensorThree = 0;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_X = fAcc_X_SensorThree;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Y = fAcc_Y_SensorThree;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Z = fAcc_Z_SensorThree;
            }
        }

        private void ZalriViaSensor_TiltMessageReceived(object sender, TiltMessageReceivedEventArgs e)
        {
            var position = e.Message.Position.ToString();
            if (position == _boomPositionType)
            {
                SerialPortMethods.fAcc_X_SensorOne = fAcc_X_SensorOne = (float) e.Message.X;
                SerialPortMethods.fAcc_Y_SensorOne = fAcc_Y_SensorOne = (float) e.Message.Y;
                SerialPortMethods.fAcc_Z_SensorOne = fAcc_Z_SensorOne = (float) e.Message.Z;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_X = fAcc_X_SensorOne;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Y = fAcc_Y_SensorOne;
                serialportsupervisor.workerThreadReadProgress_SensorOne.GetSetAcc_Z = fAcc_Z_SensorOne;
            }
            else if (position == _armPositionType)
            {
                SerialPortMethods.fAcc_X_SensorFour = fAcc_X_SensorFour = (float) e.Message.X;
                SerialPortMethods.fAcc_Y_SensorFour = fAcc_Y_SensorFour = (float) e.Message.Y;
                SerialPortMethods.fAcc_Z_SensorFour = fAcc_Z_SensorFour = (float) e.Message.Z;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_X = fAcc_X_SensorFour;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Y = fAcc_Y_SensorFour;
                serialportsupervisor.workerThreadReadProgress_SensorFour.GetSetAcc_Z = fAcc_Z_SensorFour;
            }
            else if (position == _bucketPositionType)
            {
                SerialPortMethods.fAcc_X_SensorFive = fAcc_X_SensorFive = (float) e.Message.X;
                SerialPortMethods.fAcc_Y_SensorFive = fAcc_Y_SensorFive = (float) e.Message.Y;
                SerialPortMethods.fAcc_Z_SensorFive = fAcc_Z_SensorFive = (float) e.Message.Z;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_X = fAcc_X_SensorFive;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Y = fAcc_Y_SensorFive;
                serialportsupervisor.workerThreadReadProgress_SensorFive.GetSetAcc_Z = fAcc_Z_SensorFive;
            }
            else if (position == _pitchRollPositionType)
            {
                SetPitchRollVariables(e.Message);
            }
            else if (position == _tiltBucketPositionType)
            {
                SerialPortMethods.fAcc_X_SensorSix = fAcc_X_SensorSix = (float) e.Message.X;
                SerialPortMethods.fAcc_Y_SensorSix = fAcc_Y_SensorSix = (float) e.Message.Y;
                SerialPortMethods.fAcc_Z_SensorSix = fAcc_Z_SensorSix = (float) e.Message.Z;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_X = fAcc_X_SensorSix;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Y = fAcc_Y_SensorSix;
                serialportsupervisor.workerThreadReadProgress_SensorSix.GetSetAcc_Z = fAcc_Z_SensorSix;
            }
            else if (position == _articBoomPositionType)
            {
                SerialPortMethods.fAcc_X_SensorThree = fAcc_X_SensorThree = (float) e.Message.X;
                SerialPortMethods.fAcc_Y_SensorThree = fAcc_Y_SensorThree = (float) e.Message.Y;
                SerialPortMethods.fAcc_Z_SensorThree = fAcc_Z_SensorThree = (float) e.Message.Z;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_X = fAcc_X_SensorThree;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Y = fAcc_Y_SensorThree;
                serialportsupervisor.workerThreadReadProgress_SensorThree.GetSetAcc_Z = fAcc_Z_SensorThree;
            }
        }

        private void SetPitchRollVariables(CalculatedAnglesMessage angles)
        {
            if (angles is null)
            {
                return;
            }

            float fAccX = 0;
            float fAccY = 0;

            // Rotates base readings into the machine frame according to mounting direction.
            // Example: facing right, X = -Roll and Y = Pitch. An unknown direction throws.
            switch (this.PitchRollOrientation)
            {
                case DirectionsFacing.forward:
                    fAccX = (float) angles.Pitch;
                    fAccY = (float) angles.Roll;
                    break;

                case DirectionsFacing.backward:
                    fAccX = -(float) angles.Pitch;
                    fAccY = -(float) angles.Roll;
                    break;

                case DirectionsFacing.right:
                    fAccX = -(float) angles.Roll;
                    fAccY = (float) angles.Pitch;
                    break;

                case DirectionsFacing.left:
                    fAccX = (float) angles.Roll;
                    fAccY = -(float) angles.Pitch;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            SerialPortMethods.fAcc_X_SensorTwo = fAcc_X_SensorTwo = fAccX;
            SerialPortMethods.fAcc_Y_SensorTwo = fAcc_Y_SensorTwo = fAccY;
            SerialPortMethods.fAcc_Z_SensorTwo = fAcc_Z_SensorTwo = 0f;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_X = fAcc_X_SensorTwo;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_Y = fAcc_Y_SensorTwo;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_Z = fAcc_Z_SensorTwo;
        }

        private void SetPitchRollVariables(TiltMeasurementsMessage tilt)
        {
            if (tilt is null)
            {
                return;
            }

            float fAccX = 0;
            float fAccY = 0;

            switch (this.PitchRollOrientation)
            {
                case DirectionsFacing.forward:
                    fAccX = (float) tilt.X;
                    fAccY = (float) tilt.Y;

                    break;

                case DirectionsFacing.backward:
                    fAccX = -(float) tilt.X;
                    fAccY = -(float) tilt.Y;

                    break;

                case DirectionsFacing.right:
                    // Same rotation as the angles overload, applied to raw X/Y. Z passes through
                    // unchanged.
                    fAccX = -(float) tilt.Y;
                    fAccY = (float) tilt.X;
                    break;

                case DirectionsFacing.left:
                    fAccX = (float) tilt.Y;
                    fAccY = -(float) tilt.X;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            SerialPortMethods.fAcc_X_SensorTwo = fAcc_X_SensorTwo = fAccX;
            SerialPortMethods.fAcc_Y_SensorTwo = fAcc_Y_SensorTwo = fAccY;
            SerialPortMethods.fAcc_Z_SensorTwo = fAcc_Z_SensorTwo = (float) tilt.Z;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_X = fAcc_X_SensorTwo;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_Y = fAcc_Y_SensorTwo;
            serialportsupervisor.workerThreadReadProgress_SensorTwo.GetSetAcc_Z = fAcc_Z_SensorTwo;
        }

        private void AddZalriViaSensorToHashtable(ISensor incomingSensor)
        {
            _mainMenuForm.serialPortSupervisor.Fire_ResultOfAddingSensor_Event(true);

            var sensorType = enumTypeOfSensor.BoomSensor.ToString();
            try
            {
                if (IsArticBoomConnected)
                {
                    // Type comes from the fixed "node:branch" table with an articulated boom,
                    // otherwise from app settings. A missing key throws and is logged, so nothing
                    // is stored for that sensor.
                    sensorType = SensorTypesWithArticBoom[incomingSensor.Position.ToString()];
                }
                else
                {
                    sensorType = ConfigurationManager.AppSettings[incomingSensor.Position.ToString()];
                }

                _mainMenuForm.StoreUncalibratedSensorToHardDisk((enumTypeOfSensor) Enum.Parse(
                    typeof(enumTypeOfSensor), sensorType));
                var sensor = FindSensorInSensorTree(incomingSensor);
                if (sensor.Item1 != null)
                {
                    // Item3 is true only for a valid index into the tree.
                    if (sensor.Item3)
                    {
                        (SensorTree.Sensors[sensor.Item2] as ZalriViaSensor).SensorTypeName = sensorType;
                    }
                    
                    _mainMenuForm.ex.StoreWiredSensorPositionType(
                        (enumTypeOfSensor) Enum.Parse(typeof(enumTypeOfSensor), sensorType),
                        sensor.Item1.Position.ToString());
                    var serialNumber = incomingSensor.SerialNumber;
                    _mainMenuForm.ex.StoreSensorSerialNumber(sensorType,
                        _mainMenuForm.ConvertDecimalSerialNumberToHex(serialNumber));
                    _mainMenuForm.ex.StoreSensorSerialNumber(sensorType, serialNumber);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private (ISensor, int, bool) FindSensorInSensorTree(ISensor sensor)
        {
            var incomingSensorFromTree = SensorTree?.Sensors?.FirstOrDefault(c => c?.SerialNumber == sensor?.SerialNumber);
            int index = -1;
            try
            {
                index = this.SensorTree.Sensors.IndexOf(incomingSensorFromTree);
            }
            catch (Exception)
            {
                // ignored
            }

            // Returns (sensor or null, index or -1, whether the index is inside the list).
            return (incomingSensorFromTree, index, index >= 0 && index < SensorTree?.Sensors?.Count);
        }

        private async Task UnregisterExistingSensorsAsync()
        {
            for (int i = 0; i < (SensorTree?.Sensors?.Count ?? 0); i++)
            {
                var sensor = SensorTree.Sensors[i];
                // Delete old sensor from HD
                if (!(sensor is JalredorSensor) &&
                    sensor.Position != GetNaturalPositionOfPitchRollSensor() &&
                    sensor.Position != GetNaturalPositionOfBoomSensor())
                {
                    string sensorTypeStringForArticBoom = null;
                    string sensorTypeString = null;

                    // Whichever lookup source matches the connection state is tried first, and the
                    // other is the fallback.
                    if (IsArticBoomConnected)
                    {
                        try
                        {
                            sensorTypeStringForArticBoom = SensorTypesWithArticBoom[sensor.Position.ToString()];
                        }
                        catch (Exception)
                        {
                            try
                            {
                                sensorTypeString = ConfigurationManager.AppSettings[sensor.Position.ToString()];
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            sensorTypeString = ConfigurationManager.AppSettings[sensor.Position.ToString()];
                        }
                        catch (Exception)
                        {
                            try
                            {
                                sensorTypeStringForArticBoom = SensorTypesWithArticBoom[sensor.Position.ToString()];
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    byte[] bytArray = new byte[1];
                    if (sensorTypeStringForArticBoom != null && _mainMenuForm.ex.ReadSensorSerialNumber(
                        sensorTypeStringForArticBoom, ref bytArray))
                    {
                        _mainMenuForm.ex.DeleteSensor(sensorTypeStringForArticBoom);
                        _mainMenuForm.serialPortSupervisor.DeleteSensor(
                            (enumTypeOfSensor) Enum.Parse(typeof(enumTypeOfSensor), sensorTypeStringForArticBoom));
                    }
                    else if (sensorTypeString != null &&
                             _mainMenuForm.ex.ReadSensorSerialNumber(
                                 sensorTypeString, ref bytArray))
                    {
                        _mainMenuForm.ex.DeleteSensor(sensorTypeString);
                        _mainMenuForm.serialPortSupervisor.DeleteSensor(
                            (enumTypeOfSensor) Enum.Parse(typeof(enumTypeOfSensor), sensorTypeString));
                    }
                }
            }
        }

        private void DataReceived(object sender, EventArgs e)
        {
            // Every data-received event clears stored boom, arm, arm-laser, bucket, tilt-bucket
            // and articulated-boom entries from both the supervisor and the settings store.
            var typeOfSensor = enumTypeOfSensor.BoomSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.BoomSensorString);
            typeOfSensor = enumTypeOfSensor.ArmSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.ArmSensorString);
            typeOfSensor = enumTypeOfSensor.ArmLaserSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.ArmLaserSensorString);
            typeOfSensor = enumTypeOfSensor.BucketSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.BucketSensorString);
            typeOfSensor = enumTypeOfSensor.TiltBucketSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.TiltBucketSensorString);
            typeOfSensor = enumTypeOfSensor.ArticBoomSensor;
            _mainMenuForm.serialPortSupervisor.DeleteSensor(typeOfSensor);
            _mainMenuForm.ex.DeleteSensor(_mainMenuForm.ex.ArticBoomSensorString);
        }

        /// <summary>
        /// Only the service events are detached here; tree and collection handlers stay subscribed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.SensorService.SensorEntitiesChangeDetected -= OnSensorServiceSensorEntitiesChangeDetected;
                this.SensorService.CommunicationTimeout -= OnSensorServiceCommunicationTimeout;
                ((IDisposable) this.SensorService)?.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
