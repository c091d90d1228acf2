/*
 * Enumerates present USB devices through the Windows SetupAPI, keeps those whose hardware ID
 * strings contain the requested vendor and product IDs (and, optionally, an interface number), and
 * returns them as immutable UsbDevice values. For each match it reads the location paths, the
 * device description and the PortName value from the device's registry key. The SP_DEVINFO_DATA
 * layout depends on pointer size, so each native call is written twice, for 32-bit and 64-bit
 * processes. Equality and hashing combine all five fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using static System.Runtime.InteropServices.Marshal;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Describes a USB device.
    /// </summary>
    public readonly struct UsbDevice : IEquatable<UsbDevice>
    {
        /// <summary>
        /// The IDs are stored as ushort and widened to int by the VendorId and ProductId
        /// properties.
        /// </summary>
        private readonly ushort vendorId;
        private readonly ushort productId;

        /// <summary>
        /// Equals and GetHashCode call methods on all three strings, so callers are expected to
        /// pass non-null values; GetUsbDevices starts each of them as string.Empty.
        /// </summary>
        internal UsbDevice(ushort vendorId, ushort productId, string deviceDescription, string devicePath, string portName)
        {
            this.vendorId = vendorId;
            this.productId = productId;
            this.Description = deviceDescription;
            this.Path = devicePath;
            this.PortName = portName;
        }

        #region Properties

        /// <summary>
        /// Get vendor ID.
        /// </summary>
        public int VendorId => this.vendorId;

        /// <summary>
        /// Get product ID.
        /// </summary>
        public int ProductId => this.productId;

        /// <summary>
        /// Gets detailed description of the device.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets device path.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Gets device port name.
        /// </summary>
        public string PortName { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Not equal comparison operator implementation.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(UsbDevice left, UsbDevice right) => !left.Equals(right);

        /// <summary>
        /// Equal comparison operator implementation.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(UsbDevice left, UsbDevice right) => left.Equals(right);

        /// <summary>
        /// Implement inherited Equals operator.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) => (obj is UsbDevice) && this.Equals((UsbDevice)obj);

        /// <summary>
        /// Implement IEquatable interface.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(UsbDevice other) => this.vendorId.Equals(other.vendorId) && this.productId.Equals(other.productId) && this.Description.Equals(other.Description) && this.Path.Equals(other.Path) && this.PortName.Equals(other.PortName);

        ///<inheritdoc/>
        public override int GetHashCode() => this.vendorId.GetHashCode() ^ this.productId.GetHashCode() ^ this.Description.GetHashCode() ^ this.Path.GetHashCode() ^ this.PortName.GetHashCode();

        #region Internal Functions

        /// <summary>
        /// With no interface number, only devices whose hardware IDs contain no "MI" text at all
        /// can match.
        /// </summary>
        [SecurityCritical]
        internal static Collection<UsbDevice> GetUsbDevices(ushort vendorId, ushort productId)
        {
            return GetUsbDevices(vendorId, productId, null);
        }

        [SecurityCritical]
        internal static Collection<UsbDevice> GetUsbDevices(ushort vendorId, ushort productId, byte? mi)
        {
            // Allocated before the try block so that the finally block frees it on every path.
            IntPtr buffer = AllocHGlobal(1024);
            // Starts as zero so the finally block always has a value to pass to
            // SetupDiDestroyDeviceInfoList.
            IntPtr hdwDevInfo = IntPtr.Zero;
            List<UsbDevice> usbDeviceList = new List<UsbDevice>();

            try
            {
                // Get all devices connected to all USB ports
                hdwDevInfo = NativeMethods.SetupDiGetClassDevs(
                    IntPtr.Zero, "USB", IntPtr.Zero, (NativeMethods.DIGCF.DIGCF_PRESENT | NativeMethods.DIGCF.DIGCF_ALLCLASSES));

                if (hdwDevInfo == NativeMethods.INVALID_HANDLE_VALUE)
                {
                    // When the device list cannot be opened, the method returns an empty
                    // collection instead of throwing.
                    return new Collection<UsbDevice>(usbDeviceList);
                }

                // VID + PID should be both format with upper character
                string deviceVidPid = "VID_" + vendorId.ToString("X4", CultureInfo.InvariantCulture) + "&PID_" + productId.ToString("X4", CultureInfo.InvariantCulture);
                // For mi = 1 this gives "MI_01". For vendor 0x12AB and product 0x00CD the line
                // above gives "VID_12AB&PID_00CD".
                string deviceMI = (mi.HasValue) ? "MI_" + mi.Value.ToString("X2", CultureInfo.InvariantCulture) : string.Empty;
                // Set by SetupDiEnumDeviceInfo. It becomes false once memberIndex passes the last
                // device, which ends the do-while loop.
                bool success = true;
                // A zero-based index into the device information set. It advances once per device,
                // whether or not that device matches.
                uint memberIndex = 0;

                do
                {
                    // Get the device information data for each matching device.
                    if (success)
                    {
                        NativeMethods.SP_DEVINFO_DATA32 devInfoData32 = new NativeMethods.SP_DEVINFO_DATA32();
                        NativeMethods.SP_DEVINFO_DATA64 devInfoData64 = new NativeMethods.SP_DEVINFO_DATA64();

                        // IntPtr.Size chooses which struct layout the native calls receive. Any
                        // size other than 4 or 8 throws PlatformNotSupportedException.
                        switch (IntPtr.Size)
                        {
                            case 4:
                                devInfoData32.cbSize = (uint)SizeOf(devInfoData32);
                                success = NativeMethods.SetupDiEnumDeviceInfo(hdwDevInfo, memberIndex, ref devInfoData32);
                                break;
                            case 8:
                                devInfoData64.cbSize = (uint)SizeOf(devInfoData64);
                                success = NativeMethods.SetupDiEnumDeviceInfo(hdwDevInfo, memberIndex, ref devInfoData64);
                                break;
                            default:
                                throw new PlatformNotSupportedException();
                        }

                        uint requiredSize = 0;
                        uint regType = 0;

                        if (success)
                        {
                            // Retrieves a specified Plug and Play device property.
                            switch (IntPtr.Size)
                            {
                                case 4:
                                    // Passes a null buffer of length zero, so the call stores only
                                    // the needed byte count in requiredSize.
                                    NativeMethods.SetupDiGetDeviceRegistryProperty(hdwDevInfo, ref devInfoData32, NativeMethods.SPDRP.SPDRP_HARDWAREID, ref regType, IntPtr.Zero, 0, ref requiredSize);
                                    break;
                                case 8:
                                    NativeMethods.SetupDiGetDeviceRegistryProperty(hdwDevInfo, ref devInfoData64, NativeMethods.SPDRP.SPDRP_HARDWAREID, ref regType, IntPtr.Zero, 0, ref requiredSize);
                                    break;
                            }

                            // Read at once, before any other native call can overwrite the
                            // thread's last error.
                            int lastWin32Error = GetLastWin32Error();

                            // The size query is expected to fail with ERROR_INSUFFICIENT_BUFFER.
                            // Any other code goes to Interop.ThrowExceptionForLastWin32Error,
                            // which would abort the whole enumeration.
                            if (lastWin32Error != NativeMethods.ERROR_INSUFFICIENT_BUFFER)
                            {
                                Interop.ThrowExceptionForLastWin32Error(lastWin32Error);
                            }

                            // Devices whose hardware ID data needs more than 1024 bytes are
                            // skipped; for example, a requiredSize of 1200 skips the device. In a
                            // do-while loop, continue jumps to the while test, so this increment
                            // stands in for the one at the end of the body.
                            if (requiredSize > 1024)
                            {
                                memberIndex++;
                                continue;
                            }

                            string hardwareIds = string.Empty;

                            switch (IntPtr.Size)
                            {
                                case 4:
                                    // Upper-casing makes the substring tests below insensitive to
                                    // case, matching the upper-case hex in deviceVidPid and
                                    // deviceMI.
                                    hardwareIds = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData32, NativeMethods.SPDRP.SPDRP_HARDWAREID).ToUpperInvariant();
                                    break;
                                case 8:
                                    hardwareIds = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData64, NativeMethods.SPDRP.SPDRP_HARDWAREID).ToUpperInvariant();
                                    break;
                            }

                            // A plain substring test, so "VID_12AB&PID_00CD" matches any entry
                            // that contains it, such as one with an "&MI_01" suffix.
                            if (hardwareIds.Contains(deviceVidPid))
                            {
                                // With an interface number, the hardware IDs must contain "MI_xx".
                                // Without one, any "MI" text rejects the device, which leaves only
                                // entries with no interface suffix.
                                if ((mi.HasValue && hardwareIds.Contains(deviceMI)) || (!mi.HasValue && !hardwareIds.Contains("MI")))
                                {
                                    // Each value stays an empty string unless it is read
                                    // successfully below.
                                    string devicePath = string.Empty;
                                    string deviceDescription = string.Empty;
                                    string portName = string.Empty;
                                    IntPtr regKey = IntPtr.Zero;

                                    switch (IntPtr.Size)
                                    {
                                        case 4:
                                            devicePath = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData32, NativeMethods.SPDRP.SPDRP_LOCATION_PATHS);
                                            deviceDescription = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData32, NativeMethods.SPDRP.SPDRP_DEVICEDESC);
                                            // Opens the device's hardware key (DIREG_DEV) for the
                                            // global configuration with read-only access.
                                            regKey = NativeMethods.SetupDiOpenDevRegKey(hdwDevInfo, ref devInfoData32, NativeMethods.DICS_FLAG.DICS_FLAG_GLOBAL, 0, NativeMethods.DIREG.DIREG_DEV, NativeMethods.REGKEYSECURITY.KEY_READ);
                                            break;
                                        case 8:
                                            devicePath = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData64, NativeMethods.SPDRP.SPDRP_LOCATION_PATHS);
                                            deviceDescription = Interop.SetupDiGetDeviceRegistryProperty(hdwDevInfo, devInfoData64, NativeMethods.SPDRP.SPDRP_DEVICEDESC);
                                            regKey = NativeMethods.SetupDiOpenDevRegKey(hdwDevInfo, ref devInfoData64, NativeMethods.DICS_FLAG.DICS_FLAG_GLOBAL, 0, NativeMethods.DIREG.DIREG_DEV, NativeMethods.REGKEYSECURITY.KEY_READ);
                                            break;
                                    }

                                    // If the key cannot be opened, the device is still added below
                                    // with an empty port name.
                                    if (regKey != NativeMethods.INVALID_HANDLE_VALUE)
                                    {
                                        StringBuilder stringBuilder = new StringBuilder(1024);
                                        // Passed by reference as the buffer size; RegQueryValueEx
                                        // updates it with the length it actually wrote.
                                        uint _stringLenth = (uint)stringBuilder.Capacity;
                                        int result;
                                        uint valueType;

                                        // Reads the "PortName" value, which serial-class devices
                                        // use for their port name. On any failure portName stays
                                        // empty.
                                        result = NativeMethods.RegQueryValueEx(regKey, "PortName", IntPtr.Zero, out valueType, stringBuilder, ref _stringLenth);

                                        if (result == NativeMethods.ERROR_SUCCESS)
                                        {
                                            portName = stringBuilder.ToString();
                                        }

                                        // The key is closed whether or not the query succeeded. A
                                        // failed close is passed to the Interop error helper.
                                        result = NativeMethods.RegCloseKey(regKey);

                                        if (result != NativeMethods.ERROR_SUCCESS)
                                        {
                                            Interop.ThrowExceptionForLastWin32Error(result);
                                        }
                                    }

                                    // The stored IDs are the requested arguments, not values
                                    // parsed from the hardware ID strings.
                                    usbDeviceList.Add(new UsbDevice(vendorId, productId, deviceDescription, devicePath, portName));
                                }
                            }
                        }
                    }

                    // Advances to the next device. The loop keeps going until
                    // SetupDiEnumDeviceInfo reports that no device exists at this index.
                    memberIndex++;
                }
                while (success);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, keeping its stack trace, so failures reach the
                // caller after the finally block has run.
                throw;
            }
            finally
            {
                // Runs on every exit path, including the early return and thrown exceptions, so
                // the device list and the unmanaged buffer are always released.
                NativeMethods.SetupDiDestroyDeviceInfoList(hdwDevInfo);
                FreeHGlobal(buffer);
            }

            // Wraps the matches in a Collection; the result is empty when nothing matched.
            return new Collection<UsbDevice>(usbDeviceList);
        }
        #endregion
        #endregion
    }
}
