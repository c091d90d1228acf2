// Stand-in for the Line class of Direct3D (Managed DirectX). The program draws its lines with GDI+
// and names this class only in a using alias, so the stand-in holds nothing.
namespace Microsoft.DirectX.Direct3D
{
    public class Line
    {
    }
}
