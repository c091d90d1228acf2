/*
 * Contract for the serial-port link that sends commands to sensors and raises events for incoming
 * messages and data errors. Most commands address one sensor through a SensorUnit, which pairs a
 * system position with a sensor identifier. CalibrateGyroAsync and SensorInfoRequestAsync also
 * have overloads that take no unit. Logging can be enabled with a default or a given file name.
 * The link is disposable.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public interface ISensorSystem : IDisposable
    {
        int Bitrate { get; }
        string LoggingFileName { get; }
        TimeSpan LoggingTime { get; }
        SerialPort SerialPort { get; }

        event EventHandler<EventArgs> SensorDataErrorReceived;
        event EventHandler<SensorMessageReceivedEventArgs> SensorMessageReceived;

        Task CalibrateAsync(SensorUnit sensorUnit, CalibrationAxis axis, byte index, float angle);
        Task CalibrateGyroAsync();
        Task CalibrateGyroAsync(SensorUnit sensorUnit);
        Task ClearCalibrationAsync(SensorUnit sensorUnit, CalibrationAxis axis);
        Task DisableLoggerAsync();
        Task EnableLoggerAsync();
        Task EnableLoggerAsync(string fileName);
        Task SendEventCommandParameterMessageAsync(SensorUnit sensorUnit, EventId eventId, int data);
        Task SendMessageAsync(SensorUnit sensorUnit, ICommand command);
        Task SensorDebugInfoRequestAsync(SensorUnit sensorUnit);
        Task SensorInfoRequestAsync(SensorUnit sensorUnit);
        Task SetControlLoopFrequencyAsync(SensorUnit sensorUnit, int frequency);
        Task SetDataFormatAsync(SensorUnit sensorUnit, DataFormat format);
        Task SetGyroBandwidthAsync(SensorUnit sensorUnit, int bandwidth);
        Task SetMadgwickBetaAsync(SensorUnit sensorUnit, int beta);
        Task SetOrientationAsync(SensorUnit sensorUnit, SensorOrientation orientation);
        Task SetSamplingFrequencyAsync(SensorUnit sensorUnit, int frequency);
        Task SetSerialNumberAsync(SensorUnit sensorUnit, int serialNumber);
		/// <summary>
		/// This generic command sends a message type with a variable-length list of byte parameters
		/// to one unit.
		/// </summary>
		Task CommandAsync(SensorUnit sensorUnit, SensorMessageType pgn, params byte[] parameters);
		Task SendSystemTestAsync(SensorUnit sensorUnit, byte[] parameters);

        bool EnableAutoUndetectMode { get; }

        Task SensorInfoRequestAsync();
    }
}
