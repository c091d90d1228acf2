// Stand-in for the Vector4 structure of Managed DirectX (Microsoft.DirectX): a single-precision
// four-component vector; the program reads and writes its components.
namespace Microsoft.DirectX
{
    public struct Vector4
    {
        public float X;
        public float Y;
        public float Z;
        public float W;
    }
}
