// Stand-in for the Device class of Direct3D (Managed DirectX). The program draws with GDI+ and
// names the Direct3D device only in a using alias, so the stand-in holds nothing.
namespace Microsoft.DirectX.Direct3D
{
    public class Device
    {
    }
}
