/*
 * Eight bytes: LowPart and then HighPart, each an unsigned 32-bit value, in declared order.
 */
using System.Runtime.InteropServices;

namespace TorlaLin
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LUID
    {
        public uint LowPart;
        public uint HighPart;
    }
}
