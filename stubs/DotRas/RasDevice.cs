// Stand-in for the DotRas library (Windows remote access / dial-up), which the package registry
// does not serve: the dial-up devices (modems) the operating system offers. This machine has no
// remote-access service, so none is listed.
using System.Collections.Generic;

namespace DotRas
{
    public enum RasDeviceType
    {
        Modem,
        Other
    }

    public sealed class RasDevice
    {
        private RasDevice(string name, RasDeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; }

        public RasDeviceType DeviceType { get; }

        public static IList<RasDevice> GetDevices()
        {
            return new List<RasDevice>();
        }
    }
}
