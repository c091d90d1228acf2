using System.Globalization;

namespace ZalriVia.GnssPositioning.Motherboard
{
    /// <summary>
    /// One interface of an FTDI USB device as the D2XX device list reports it, with the COM port
    /// the interface is mapped to.
    /// </summary>
    internal sealed class FtdiDeviceInformation
    {
        internal FtdiDeviceInformation(uint index, FtdiDeviceType deviceType, uint deviceId, string serialNumber,
            string description, char key, int comPort)
        {
            Index = index;
            DeviceType = deviceType;
            DeviceId = deviceId;
            SerialNumber = serialNumber;
            Description = description;
            Key = key;
            PortName = "COM" + comPort.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Gets the index of the device in the D2XX device list.</summary>
        internal uint Index { get; }

        internal FtdiDeviceType DeviceType { get; }

        /// <summary>Gets the USB vendor and product id.</summary>
        internal uint DeviceId { get; }

        internal string SerialNumber { get; }

        internal string Description { get; }

        /// <summary>Gets the channel of a multi-channel device ('A' to 'D'), or '\0'.</summary>
        internal char Key { get; }

        /// <summary>Gets the name of the COM port the interface is mapped to.</summary>
        internal string PortName { get; }
    }
}
