/*
 * A native time zone record in declared order: a bias, then a name, a date and a bias for standard
 * time, and the same three again for daylight time. Each name is an inline buffer of 32 UTF-16
 * characters, 64 bytes, making 172 bytes in all.
 */
using System.Runtime.InteropServices;

namespace TorlaLin
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TimeZoneInformation
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string StandardName;
        public SystemTime StandardDate;
        [MarshalAs(UnmanagedType.I4)]
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DaylightName;
        public SystemTime DaylightDate;
        [MarshalAs(UnmanagedType.I4)]
        public int DaylightBias;
    }
}
