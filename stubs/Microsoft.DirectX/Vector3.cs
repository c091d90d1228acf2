// Stand-in for the Vector3 structure of Managed DirectX (Microsoft.DirectX) and of Windows Mobile
// DirectX (Microsoft.WindowsMobile.DirectX): a single-precision 3D vector with the arithmetic the
// program calls. Vectors are rows and matrices act on them from the right, Direct3D style.
// The same file builds both namespaces; WINDOWSMOBILE chooses the Windows Mobile one.
using System;
#if WINDOWSMOBILE
using Microsoft.WindowsMobile.DirectX.Direct3D;

namespace Microsoft.WindowsMobile.DirectX
#else
using Microsoft.DirectX.Direct3D;

namespace Microsoft.DirectX
#endif
{
    public partial struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float valueX, float valueY, float valueZ)
        {
            X = valueX;
            Y = valueY;
            Z = valueZ;
        }

        public static Vector3 operator +(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Vector3 Add(Vector3 left, Vector3 right)
        {
            return left + right;
        }

        public static Vector3 Subtract(Vector3 left, Vector3 right)
        {
            return left - right;
        }

        public static float Dot(Vector3 left, Vector3 right)
        {
            return left.X * right.X + left.Y * right.Y + left.Z * right.Z;
        }

        public static Vector3 Cross(Vector3 left, Vector3 right)
        {
            return new Vector3(left.Y * right.Z - left.Z * right.Y,
                left.Z * right.X - left.X * right.Z,
                left.X * right.Y - left.Y * right.X);
        }

        /// <summary>
        /// The point (X, Y, Z, 1) times the matrix, divided by the resulting W.
        /// </summary>
        public static Vector3 TransformCoordinate(Vector3 source, Matrix transform)
        {
            float x = source.X * transform.M11 + source.Y * transform.M21 + source.Z * transform.M31 + transform.M41;
            float y = source.X * transform.M12 + source.Y * transform.M22 + source.Z * transform.M32 + transform.M42;
            float z = source.X * transform.M13 + source.Y * transform.M23 + source.Z * transform.M33 + transform.M43;
            float w = source.X * transform.M14 + source.Y * transform.M24 + source.Z * transform.M34 + transform.M44;
            return new Vector3(x / w, y / w, z / w);
        }

        public static Vector3[] TransformCoordinate(Vector3[] sources, Matrix transform)
        {
            Vector3[] result = new Vector3[sources.Length];
            for (int i = 0; i < sources.Length; i++)
            {
                result[i] = TransformCoordinate(sources[i], transform);
            }
            return result;
        }

        /// <summary>
        /// Takes a point through world, view and projection to the screen: X and Y in pixels of
        /// the viewport (Y downwards), Z between the viewport's MinZ and MaxZ.
        /// </summary>
        public static Vector3 Project(Vector3 source, Viewport viewport, Matrix projection, Matrix view, Matrix world)
        {
            Vector3 clip = TransformCoordinate(source, Matrix.Multiply(Matrix.Multiply(world, view), projection));
            return new Vector3(viewport.X + (1f + clip.X) * viewport.Width / 2f,
                viewport.Y + (1f - clip.Y) * viewport.Height / 2f,
                viewport.MinZ + clip.Z * (viewport.MaxZ - viewport.MinZ));
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// Scales this vector to length 1; the zero vector stays as it is.
        /// </summary>
        public void Normalize()
        {
            float length = Length();
            if (length > 0f)
            {
                Multiply(1f / length);
            }
        }

        public void Add(Vector3 other)
        {
            X += other.X;
            Y += other.Y;
            Z += other.Z;
        }

        public void Multiply(float factor)
        {
            X *= factor;
            Y *= factor;
            Z *= factor;
        }

        public void Scale(float factor)
        {
            Multiply(factor);
        }

        public void TransformCoordinate(Matrix transform)
        {
            this = TransformCoordinate(this, transform);
        }
    }
}
