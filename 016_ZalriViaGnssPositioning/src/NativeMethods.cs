using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using ZalriVia.GnssPositioning.Motherboard;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Platform calls of the Windows API (kernel32, setupapi, advapi32) and of the FTDI D2XX driver
    /// (ftd2xx.dll) that the serial port, USB device and motherboard classes use.
    /// </summary>
    internal static class NativeMethods
    {
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        internal const uint OPEN_EXISTING = 3;
        internal const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        internal const int ERROR_SUCCESS = 0;
        internal const int ERROR_INSUFFICIENT_BUFFER = 122;
        internal static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private const string Kernel32 = "kernel32.dll";
        private const string SetupApi = "setupapi.dll";
        private const string AdvApi32 = "advapi32.dll";
        private const string Ftd2xx = "ftd2xx.dll";

        [Flags]
        internal enum DIGCF : uint
        {
            DIGCF_DEFAULT = 0x01,
            DIGCF_PRESENT = 0x02,
            DIGCF_ALLCLASSES = 0x04,
            DIGCF_PROFILE = 0x08,
            DIGCF_DEVICEINTERFACE = 0x10
        }

        internal enum SPDRP : uint
        {
            SPDRP_DEVICEDESC = 0x00,
            SPDRP_HARDWAREID = 0x01,
            SPDRP_LOCATION_PATHS = 0x23
        }

        internal enum DICS_FLAG : uint
        {
            DICS_FLAG_GLOBAL = 0x01,
            DICS_FLAG_CONFIGSPECIFIC = 0x02
        }

        internal enum DIREG : uint
        {
            DIREG_DEV = 0x01,
            DIREG_DRV = 0x02
        }

        internal enum REGKEYSECURITY : uint
        {
            KEY_READ = 0x20019
        }

        [Flags]
        internal enum SerialPortEvents : uint
        {
            EV_RXCHAR = 0x0001,
            EV_RXFLAG = 0x0002,
            EV_TXEMPTY = 0x0004,
            EV_CTS = 0x0008,
            EV_DSR = 0x0010,
            EV_RLSD = 0x0020,
            EV_BREAK = 0x0040,
            EV_ERR = 0x0080,
            EV_RING = 0x0100,
            EV_ALL = EV_RXCHAR | EV_RXFLAG | EV_TXEMPTY | EV_CTS | EV_DSR | EV_RLSD | EV_BREAK | EV_ERR | EV_RING
        }

        [Flags]
        internal enum SerialPortPurge : uint
        {
            PURGE_TXABORT = 0x0001,
            PURGE_RXABORT = 0x0002,
            PURGE_TXCLEAR = 0x0004,
            PURGE_RXCLEAR = 0x0008
        }

        [Flags]
        internal enum SerialPortErrors : uint
        {
            None = 0,
            CE_RXOVER = 0x0001,
            CE_OVERRUN = 0x0002,
            CE_RXPARITY = 0x0004,
            CE_FRAME = 0x0008,
            CE_BREAK = 0x0010
        }

        /// <summary>COMMPROP: the properties of a communications device.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COMMPROP
        {
            internal ushort wPacketLength;
            internal ushort wPacketVersion;
            internal uint dwServiceMask;
            internal uint dwReserved1;
            internal uint dwMaxTxQueue;
            internal uint dwMaxRxQueue;
            internal uint dwMaxBaud;
            internal uint dwProvSubType;
            internal uint dwProvCapabilities;
            internal uint dwSettableParams;
            internal uint dwSettableBaud;
            internal ushort wSettableData;
            internal ushort wSettableStopParity;
            internal uint dwCurrentTxQueue;
            internal uint dwCurrentRxQueue;
            internal uint dwProvSpec1;
            internal uint dwProvSpec2;
            internal char wcProvChar;

            /// <summary>Gets the baud rates the BAUD_* bits of dwSettableBaud allow.</summary>
            internal ICollection<int> SettableBaudRates
            {
                get
                {
                    int[] rates = { 75, 110, 134, 150, 300, 600, 1200, 1800, 2400, 4800, 7200, 9600, 14400, 19200, 38400, 56000, 128000, 115200, 57600 };
                    var result = new List<int>();
                    for (var i = 0; i < rates.Length; i++)
                    {
                        if ((dwSettableBaud & (1u << i)) != 0)
                        {
                            result.Add(rates[i]);
                        }
                    }

                    return result;
                }
            }
        }

        /// <summary>DCB: the control settings of a serial port.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct Dcb
        {
            internal uint DCBlength;
            internal uint BaudRate;
            internal uint Flags;
            internal ushort wReserved;
            internal ushort XonLim;
            internal ushort XoffLim;
            internal byte ByteSize;
            internal byte Parity;
            internal byte StopBits;
            internal sbyte XonChar;
            internal sbyte XoffChar;
            internal sbyte ErrorChar;
            internal sbyte EofChar;
            internal sbyte EvtChar;
            internal ushort wReserved1;
        }

        /// <summary>COMSTAT: the state of a serial port.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct ComStat
        {
            internal uint Flags;
            internal uint InQue;
            internal uint OutQue;
        }

        /// <summary>COMMTIMEOUTS: the timeouts of a serial port.</summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct CommTimeouts
        {
            internal int ReadIntervalTimeout;
            internal int ReadTotalTimeoutMultiplier;
            internal int ReadTotalTimeoutConstant;
            internal int WriteTotalTimeoutMultiplier;
            internal int WriteTotalTimeoutConstant;
        }

        /// <summary>SP_DEVINFO_DATA of a 32-bit process.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct SP_DEVINFO_DATA32
        {
            internal uint cbSize;
            internal Guid ClassGuid;
            internal uint DevInst;
            internal uint Reserved;
        }

        /// <summary>SP_DEVINFO_DATA of a 64-bit process.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct SP_DEVINFO_DATA64
        {
            internal uint cbSize;
            internal Guid ClassGuid;
            internal uint DevInst;
            internal ulong Reserved;
        }

        [DllImport(Kernel32, SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes,
            uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool CloseHandle(IntPtr hObject);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetCommProperties(IntPtr hFile, ref COMMPROP lpCommProp);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetCommState(IntPtr hFile, ref Dcb lpDcb);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetCommTimeouts(IntPtr hFile, ref CommTimeouts lpCommTimeouts);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetCommMask(IntPtr hFile, SerialPortEvents dwEvtMask);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool WaitCommEvent(IntPtr hFile, out SerialPortEvents lpEvtMask, IntPtr lpOverlapped);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool PurgeComm(IntPtr hFile, SerialPortPurge dwFlags);

        [DllImport(Kernel32, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ClearCommError(IntPtr hFile, out SerialPortErrors lpErrors, ref ComStat lpStat);

        [DllImport(SetupApi, SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern IntPtr SetupDiGetClassDevs(IntPtr classGuid, string enumerator, IntPtr hwndParent, DIGCF flags);

        [DllImport(SetupApi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, ref SP_DEVINFO_DATA32 deviceInfoData);

        [DllImport(SetupApi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, ref SP_DEVINFO_DATA64 deviceInfoData);

        [DllImport(SetupApi, SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA32 deviceInfoData, SPDRP property,
            ref uint propertyRegDataType, IntPtr propertyBuffer, uint propertyBufferSize, ref uint requiredSize);

        [DllImport(SetupApi, SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA64 deviceInfoData, SPDRP property,
            ref uint propertyRegDataType, IntPtr propertyBuffer, uint propertyBufferSize, ref uint requiredSize);

        [DllImport(SetupApi, SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA32 deviceInfoData, SPDRP property,
            ref uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, ref uint requiredSize);

        [DllImport(SetupApi, SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA64 deviceInfoData, SPDRP property,
            ref uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, ref uint requiredSize);

        [DllImport(SetupApi, SetLastError = true)]
        internal static extern IntPtr SetupDiOpenDevRegKey(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA32 deviceInfoData, DICS_FLAG scope,
            uint hwProfile, DIREG keyType, REGKEYSECURITY samDesired);

        [DllImport(SetupApi, SetLastError = true)]
        internal static extern IntPtr SetupDiOpenDevRegKey(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA64 deviceInfoData, DICS_FLAG scope,
            uint hwProfile, DIREG keyType, REGKEYSECURITY samDesired);

        [DllImport(SetupApi, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        [DllImport(AdvApi32, CharSet = CharSet.Unicode)]
        internal static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

        [DllImport(AdvApi32)]
        internal static extern int RegCloseKey(IntPtr hKey);

        [DllImport(Ftd2xx, EntryPoint = "FT_CreateDeviceInfoList")]
        internal static extern FtdiStatus FtdiCreateDeviceInfoList(out uint numberOfDevices);

        [DllImport(Ftd2xx, EntryPoint = "FT_GetDeviceInfoDetail")]
        internal static extern FtdiStatus FtdiGetDeviceInfoDetail(uint index, out FtdiFlags flags, out FtdiDeviceType type, out uint id,
            out uint locationId, byte[] serialNumber, byte[] description, out IntPtr handle);

        [DllImport(Ftd2xx, EntryPoint = "FT_Open")]
        internal static extern FtdiStatus FtdiOpen(uint index, out IntPtr handle);

        [DllImport(Ftd2xx, EntryPoint = "FT_Close")]
        internal static extern FtdiStatus FtdiClose(IntPtr handle);

        [DllImport(Ftd2xx, EntryPoint = "FT_GetComPortNumber")]
        internal static extern FtdiStatus FtdiGetComPortNumber(System.Runtime.InteropServices.SafeHandle handle, out int comPortNumber);

        [DllImport(Ftd2xx, EntryPoint = "FT_ResetDevice")]
        internal static extern FtdiStatus FtdiResetDevice(System.Runtime.InteropServices.SafeHandle handle);

        [DllImport(Ftd2xx, EntryPoint = "FT_SetBitMode")]
        internal static extern FtdiStatus FtdiSetBitMode(System.Runtime.InteropServices.SafeHandle handle, byte mask, FtdiBitMode mode);

        [DllImport(Ftd2xx, EntryPoint = "FT_GetDeviceInfo")]
        internal static extern FtdiStatus FtdiGetDeviceInfo(System.Runtime.InteropServices.SafeHandle handle, out FtdiDeviceType type, out uint id, byte[] serialNumber,
            byte[] description, IntPtr dummy);

        [DllImport(Ftd2xx, EntryPoint = "FT_Write")]
        internal static extern FtdiStatus FtdiWrite(System.Runtime.InteropServices.SafeHandle handle, byte[] buffer, uint bytesToWrite, out uint bytesWritten);

        [DllImport(Ftd2xx, EntryPoint = "FT_ReadEE")]
        internal static extern FtdiStatus FtdiReadEE(System.Runtime.InteropServices.SafeHandle handle, uint wordOffset, out ushort value);

        [DllImport(Ftd2xx, EntryPoint = "FT_WriteEE")]
        internal static extern FtdiStatus FtdiWriteEE(System.Runtime.InteropServices.SafeHandle handle, uint wordOffset, ushort value);
    }

    /// <summary>
    /// Helpers over <see cref="NativeMethods"/>.
    /// </summary>
    internal static class Interop
    {
        /// <summary>Throws a <see cref="Win32Exception"/> for the last Windows error of this thread.</summary>
        internal static void ThrowExceptionForLastWin32Error()
        {
            ThrowExceptionForLastWin32Error(Marshal.GetLastWin32Error());
        }

        /// <summary>Throws a <see cref="Win32Exception"/> for the specified Windows error.</summary>
        internal static void ThrowExceptionForLastWin32Error(int error)
        {
            throw new Win32Exception(error);
        }

        /// <summary>
        /// Reads a text property of a device. The strings of a multi-string property are joined
        /// with ';'.
        /// </summary>
        internal static string SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, NativeMethods.SP_DEVINFO_DATA32 deviceInfoData,
            NativeMethods.SPDRP property)
        {
            uint type = 0, size = 0;
            NativeMethods.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, property, ref type, IntPtr.Zero, 0, ref size);
            var buffer = new byte[size];
            if (!NativeMethods.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, property, ref type, buffer, size, ref size))
            {
                ThrowExceptionForLastWin32Error();
            }

            return ToText(buffer);
        }

        /// <summary>
        /// Reads a text property of a device. The strings of a multi-string property are joined
        /// with ';'.
        /// </summary>
        internal static string SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, NativeMethods.SP_DEVINFO_DATA64 deviceInfoData,
            NativeMethods.SPDRP property)
        {
            uint type = 0, size = 0;
            NativeMethods.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, property, ref type, IntPtr.Zero, 0, ref size);
            var buffer = new byte[size];
            if (!NativeMethods.SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, property, ref type, buffer, size, ref size))
            {
                ThrowExceptionForLastWin32Error();
            }

            return ToText(buffer);
        }

        private static string ToText(byte[] buffer)
        {
            return Encoding.Unicode.GetString(buffer).TrimEnd('\0').Replace('\0', ';');
        }
    }
}
