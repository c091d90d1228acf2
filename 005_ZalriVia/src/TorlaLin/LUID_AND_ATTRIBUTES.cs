/*
 * A LUID followed by a 32-bit attribute value, twelve bytes in sequence.
 */
using System.Runtime.InteropServices;

namespace TorlaLin
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LUID_AND_ATTRIBUTES
    {
        public LUID Luid;
        public uint Attributes;
    }
}
