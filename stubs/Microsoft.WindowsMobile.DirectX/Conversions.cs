// Stand-in for Windows Mobile DirectX (Microsoft.WindowsMobile.DirectX): its Vector3 and Matrix are
// built from the same source as the Managed DirectX ones. The program hands vectors and matrices
// between files written for either library, so each converts to the other without loss.
namespace Microsoft.WindowsMobile.DirectX
{
    public partial struct Vector3
    {
        public static implicit operator Microsoft.DirectX.Vector3(Vector3 vector)
        {
            return new Microsoft.DirectX.Vector3(vector.X, vector.Y, vector.Z);
        }

        public static implicit operator Vector3(Microsoft.DirectX.Vector3 vector)
        {
            return new Vector3(vector.X, vector.Y, vector.Z);
        }
    }

    public partial struct Matrix
    {
        public static implicit operator Microsoft.DirectX.Matrix(Matrix matrix)
        {
            Microsoft.DirectX.Matrix result = new Microsoft.DirectX.Matrix();
            result.M11 = matrix.M11; result.M12 = matrix.M12; result.M13 = matrix.M13; result.M14 = matrix.M14;
            result.M21 = matrix.M21; result.M22 = matrix.M22; result.M23 = matrix.M23; result.M24 = matrix.M24;
            result.M31 = matrix.M31; result.M32 = matrix.M32; result.M33 = matrix.M33; result.M34 = matrix.M34;
            result.M41 = matrix.M41; result.M42 = matrix.M42; result.M43 = matrix.M43; result.M44 = matrix.M44;
            return result;
        }

        public static implicit operator Matrix(Microsoft.DirectX.Matrix matrix)
        {
            Matrix result = new Matrix();
            result.M11 = matrix.M11; result.M12 = matrix.M12; result.M13 = matrix.M13; result.M14 = matrix.M14;
            result.M21 = matrix.M21; result.M22 = matrix.M22; result.M23 = matrix.M23; result.M24 = matrix.M24;
            result.M31 = matrix.M31; result.M32 = matrix.M32; result.M33 = matrix.M33; result.M34 = matrix.M34;
            result.M41 = matrix.M41; result.M42 = matrix.M42; result.M43 = matrix.M43; result.M44 = matrix.M44;
            return result;
        }
    }
}
