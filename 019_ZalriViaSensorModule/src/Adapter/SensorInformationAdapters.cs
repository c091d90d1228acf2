using System;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;

namespace ZalriVia.SensorModule
{
    /// <summary>
    /// The sensor information a received message gives: position, identifier and type always; the
    /// firmware version and serial number only when it is a SensorInfo message, null otherwise.
    /// </summary>
    public abstract class SensorInformationAdapter : ISensorInformation
    {
        private readonly ISensorMessage message;

        protected SensorInformationAdapter(ISensorMessage message)
        {
            this.message = message ?? throw new ArgumentNullException(nameof(message));
        }

        public SensorSystemPosition Position => message.Position;

        public SensorIdentifier SensorIdentifier => message.SensorIdentifier;

        public SensorMessageType Id => message.Id;

        public Version FirmwareVersion => (message as SensorInfoMessage)?.FirmwareVersion;

        public string SerialNumber => (message as SensorInfoMessage)?.SerialNumber;

        public abstract SensorType? SensorType { get; }
    }

    /// <summary>Information of a CS21 sensor.</summary>
    public class CS21SensorInformationAdapter : SensorInformationAdapter
    {
        public CS21SensorInformationAdapter(ISensorMessage message) : base(message)
        {
        }

        public override SensorType? SensorType => MachineSensors.AngleSensors.SensorType.cs21;
    }

    /// <summary>Information of a WS17 sensor.</summary>
    public class WS17SensorInformationAdapter : SensorInformationAdapter
    {
        public WS17SensorInformationAdapter(ISensorMessage message) : base(message)
        {
        }

        public override SensorType? SensorType => MachineSensors.AngleSensors.SensorType.ws17;
    }

    /// <summary>Information of a Jalredor tiltrotator sensor.</summary>
    public class JalredorSensorInformationAdapter : SensorInformationAdapter
    {
        public JalredorSensorInformationAdapter(ISensorMessage message) : base(message)
        {
        }

        public override SensorType? SensorType => MachineSensors.AngleSensors.SensorType.Jalredor;
    }
}
