using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZalriVia.MainMenu.Settings.Hardware.ProgramSettings.Regional.SystemTime;

namespace TorlaLin
{
    /// <summary>
    /// The "TZI" value of a time zone's registry key (REG_TZI_FORMAT, 44 bytes, little-endian):
    /// Bias, StandardBias, DaylightBias (minutes, 32-bit each), then StandardDate and DaylightDate
    /// (a SYSTEMTIME each, eight 16-bit words). The zone names are not in it; TimeZoneClass reads
    /// them from the key's "Std" and "Dlt" values.
    /// </summary>
    internal class RegistryTimeZoneInformation
    {
        public const int Size = 3 * 4 + 2 * 16;

        public int Bias;
        public int StandardBias;
        public int DaylightBias;
        internal SystemTime StandardDate;
        internal SystemTime DaylightDate;

        internal RegistryTimeZoneInformation(byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException(nameof(bytes));
            if (bytes.Length < Size)
                throw new ArgumentException("A TZI value holds " + Size + " bytes, this one " + bytes.Length + ".", nameof(bytes));

            Bias = BitConverter.ToInt32(bytes, 0);
            StandardBias = BitConverter.ToInt32(bytes, 4);
            DaylightBias = BitConverter.ToInt32(bytes, 8);
            StandardDate = ReadSystemTime(bytes, 12);
            DaylightDate = ReadSystemTime(bytes, 28);
        }

        private static SystemTime ReadSystemTime(byte[] bytes, int offset)
        {
            return new SystemTime
            {
                Year = BitConverter.ToInt16(bytes, offset),
                Month = BitConverter.ToInt16(bytes, offset + 2),
                DayOfWeek = BitConverter.ToInt16(bytes, offset + 4),
                Day = BitConverter.ToInt16(bytes, offset + 6),
                Hour = BitConverter.ToInt16(bytes, offset + 8),
                Minute = BitConverter.ToInt16(bytes, offset + 10),
                Second = BitConverter.ToInt16(bytes, offset + 12),
                Milliseconds = BitConverter.ToInt16(bytes, offset + 14)
            };
        }
    }

    /// <summary>
    /// Switches a privilege of the process token on and off (TimeZoneClass needs SeTimeZonePrivilege
    /// around SetTimeZoneInformation). Where there is no Windows token (not Windows NT) it does nothing.
    /// </summary>
    public static class TokenPrivilegesAccess
    {
        private const uint TOKEN_ADJUST_PRIVILEGES = 0x0020;
        private const uint TOKEN_QUERY = 0x0008;
        private const uint SE_PRIVILEGE_ENABLED = 0x00000002;

        [StructLayout(LayoutKind.Sequential)]
        private struct Luid
        {
            public uint LowPart;
            public int HighPart;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct TokenPrivilege
        {
            public uint PrivilegeCount;
            public Luid Luid;
            public uint Attributes;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool LookupPrivilegeValue(string systemName, string name, out Luid luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, [MarshalAs(UnmanagedType.Bool)] bool disableAllPrivileges,
            ref TokenPrivilege newState, uint bufferLength, IntPtr previousState, IntPtr returnLength);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CloseHandle(IntPtr handle);

        public static bool EnablePrivilege(string privilege)
        {
            return SetPrivilege(privilege, true);
        }

        public static bool DisablePrivilege(string privilege)
        {
            return SetPrivilege(privilege, false);
        }

        private static bool SetPrivilege(string privilege, bool enable)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;

            IntPtr token;
            if (!OpenProcessToken(GetCurrentProcess(), TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out token))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                Luid luid;
                if (!LookupPrivilegeValue(null, privilege, out luid))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                var state = new TokenPrivilege
                {
                    PrivilegeCount = 1,
                    Luid = luid,
                    Attributes = enable ? SE_PRIVILEGE_ENABLED : 0
                };
                if (!AdjustTokenPrivileges(token, false, ref state, 0, IntPtr.Zero, IntPtr.Zero))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                return Marshal.GetLastWin32Error() == 0;
            }
            finally
            {
                CloseHandle(token);
            }
        }
    }
}
