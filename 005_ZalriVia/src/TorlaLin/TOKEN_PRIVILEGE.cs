/*
 * A count followed by one inline privilege entry, sixteen bytes, with room for exactly one entry.
 */
using System.Runtime.InteropServices;

namespace TorlaLin
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TOKEN_PRIVILEGE
    {
        public uint PrivilegeCount;
        public LUID_AND_ATTRIBUTES Privilege;
    }
}
