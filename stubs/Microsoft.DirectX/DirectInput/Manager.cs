// Stand-in for the Manager class of DirectInput (Managed DirectX): lists the input devices
// attached. No game controller can be reached here, so every list it returns is empty.
namespace Microsoft.DirectX.DirectInput
{
    public static class Manager
    {
        public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
        {
            return new DeviceList(new DeviceInstance[0]);
        }
    }

    public enum DeviceClass
    {
        GameControl = 4
    }

    public enum EnumDevicesFlags
    {
        AttachedOnly = 1
    }
}
