/*
 * Two read-only views share one layout over a 12-byte sensor frame: byte 0 is the system position,
 * bytes 4–5 are the sensor identifier and byte 6 is a status, with multi-byte fields read by
 * BitConverter in host byte order. The notification reads a 24-bit counter from bytes 7–9 and a
 * 16-bit sequence from bytes 10–11, while the packet reads a channel from byte 7 and a signed
 * 32-bit value from bytes 8–11.
 */
using System;
using ZalriVia.MachineSensors.AngleSensors;

sealed class FirmwareNotificationMessage : ISensorMessage
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly byte[] data;

    internal FirmwareNotificationMessage(byte[] data)
    {
        this.data = data;
    }

    public SensorSystemPosition Position => new SensorSystemPosition(data[0]);

    public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(data, 4);

    public SensorMessageType Id => SensorMessageType.FirmwareNotification;

    public byte GetStatus()
    {
        return data[6];
    }
    
    public int GetCounter()
    {
        // Bytes are combined least significant first, so 01 02 03 gives 0x030201, which is 197121.
        return 0x00 + (data[7] + (data[8] << 8) + (data[9] << 16));
    }
    
    public int GetSequence()
    {
        return BitConverter.ToUInt16(data, 10);
    }
    
    public int ExpectedFrameLength
    {
        get => 12;
    }
}

sealed class FirmwarePacketMessage : ISensorMessage
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly byte[] data;

    internal FirmwarePacketMessage(byte[] data)
    {
        this.data = data;
    }

    public SensorSystemPosition Position => new SensorSystemPosition(data[0]);

    public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(data, 4);

    public SensorMessageType Id => SensorMessageType.FirmwarePacket;

    public byte GetStatus()
    {
        return data[6];
    }

    public int GetChannel()
    {
        return data[7];
    }

    public int GetValue()
    {
        return BitConverter.ToInt32(data, 8);
    }

    public int ExpectedFrameLength
    {
        get => 12;
    }
}
