/*
 * Contract for the set of sensors reached through one port. It holds an observable list of sensors
 * and offers calls to start communication and to move, hot-swap or remove sensors. It also has
 * switches for periodic info requests and exposes the underlying ISensorSystem.
 */
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.AngleSensors
{
	public interface ISensorTree : IDisposable
    {
        ObservableCollection<ISensor> Sensors { get; }
        bool IsPeriodicInfoRequestEnabled { get; }
        
        string PortName { get; }
        SensorUnit BaseSensorUnit { get; }
        event EventHandler DataReceived;
        Task ChangeSensorAsync(ISensor sensor, SensorSystemPosition position);
        /// <summary>
        /// The returned Tuple pairs a bool with the sensor handled for the given
        /// ISensorInformation.
        /// </summary>
        Task<Tuple<bool, ISensor>> HotSwapExistingSensorAsync(ISensorInformation information);
        void DisablePeriodicInfoRequests();
        void EnablePeriodicInfoRequests();
        Task RemoveSensorAsync(ISensor sensor);
        Task<bool> StartCommunicationWithSensorsAsync(int? comPortNumber = null);
        ISensorSystem SensorSystem { get; }
        Task CalibrateAccelerometerAllSensorsAsync(CalibrationAxis calibrationAxis, int index, float angle);
        Task RequestSensorInfoAsync();
    }
}
