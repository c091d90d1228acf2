/*
 * Read-only details of one sensor: position, identifier, message type, firmware version, serial
 * number and an optional sensor type.
 */
using System;

namespace ZalriVia.MachineSensors.AngleSensors.Adapter
{
	public interface ISensorInformation
	{
		SensorSystemPosition Position { get; }
		SensorIdentifier SensorIdentifier { get; }
		SensorMessageType Id { get; }
		Version FirmwareVersion { get; }
		string SerialNumber { get; }
		SensorType? SensorType { get; }
	}
}
