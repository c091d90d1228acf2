using System;
using ZalriVia.MachineSensors.AngleSensors;

/// <summary>
/// The sensor's request for the next firmware window: the same header as the other firmware
/// messages, the update status in byte 6 and the slot to send from as a 24-bit little-endian
/// number in bytes 7 to 9.
/// </summary>
sealed class FirmwarePacketRequestMessage : ISensorMessage
{
    private readonly byte[] data;

    internal FirmwarePacketRequestMessage(byte[] data)
    {
        this.data = data;
    }

    public SensorSystemPosition Position => new SensorSystemPosition(data[0]);

    public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(data, 4);

    public SensorMessageType Id => SensorMessageType.FirmwarePacketRequest;

    public UpdateStatus GetResponse()
    {
        return (UpdateStatus)data[6];
    }

    public uint GetBlockSendingIndex()
    {
        return (uint)(data[7] + (data[8] << 8) + (data[9] << 16));
    }

    public int ExpectedFrameLength => 10;
}
