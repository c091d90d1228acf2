// Stand-in for the Viewport structure of Direct3D (Managed DirectX and Windows Mobile DirectX):
// the screen rectangle in pixels and the depth range a projected point is mapped to.
#if WINDOWSMOBILE
namespace Microsoft.WindowsMobile.DirectX.Direct3D
#else
namespace Microsoft.DirectX.Direct3D
#endif
{
    public struct Viewport
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public float MinZ;
        public float MaxZ;
    }
}
