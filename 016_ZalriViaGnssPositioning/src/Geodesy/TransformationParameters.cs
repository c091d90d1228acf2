/*
 * Holds the parameters of a three-dimensional similarity transformation between Cartesian frames
 * as an immutable value type: a translation vector, a scale correction and three axis rotations.
 * Every constructor passes into the five-argument one, which fills omitted parameters with zero,
 * so an instance built from a translation alone has no scale or rotation. Equality, hashing and
 * Reverse work component by component. ToString shows the scale in ppm and the rotations in
 * arc-seconds.
 */
using System;

namespace ZalriVia.GnssPositioning.Geodesy
{
    public struct TransformationParameters : IEquatable<TransformationParameters>
    {
        private CoordinatesCartesian translation;
        private double scaleCorrection;
        private double rotationX;
        private double rotationY;
        private double rotationZ;

        /// <summary>
        /// Pure translation, with the scale correction and all three rotations set to zero.
        /// </summary>
        public TransformationParameters(CoordinatesCartesian translation) : this(translation, 0, 0, 0, 0) { }

        public TransformationParameters(CoordinatesCartesian translation, double scaleCorrection) : this(translation, scaleCorrection, 0, 0, 0) { }

        /// <summary>
        /// Rotations without scale; the zero goes into the scale slot, not into a rotation slot.
        /// </summary>
        public TransformationParameters(CoordinatesCartesian translation, double rotationX, double rotationY, double rotationZ) : this(translation, 0, rotationX, rotationY, rotationZ) { }

        public TransformationParameters(CoordinatesCartesian translation, double scaleCorrection, double rotationX, double rotationY, double rotationZ)
        {
            this.translation = translation;
            this.scaleCorrection = scaleCorrection;
            this.rotationX = rotationX;
            this.rotationY = rotationY;
            this.rotationZ = rotationZ;
        }

        public CoordinatesCartesian Translation { get { return this.translation; } }

        public double ScaleCorrection { get { return this.scaleCorrection; } }

        public double RotationX { get { return this.rotationX; } }

        public double RotationY { get { return this.rotationY; } }

        public double RotationZ { get { return this.rotationZ; } }

        public static bool operator ==(TransformationParameters left, TransformationParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(TransformationParameters left, TransformationParameters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TransformationParameters)) return false; else return this.Equals((TransformationParameters)obj);
        }

        public bool Equals(TransformationParameters other)
        {
            // Doubles are compared exactly, so parameters that differ only by rounding are
            // unequal. The translation is compared with the CoordinatesCartesian == operator.
            return translation == other.translation && scaleCorrection == other.scaleCorrection && rotationX == other.rotationX && rotationY == other.rotationY && rotationZ == other.rotationZ;
        }

        public override int GetHashCode()
        {
            // Equal instances give equal hashes, because this XOR uses the same five fields that
            // Equals compares.
            return translation.GetHashCode() ^ scaleCorrection.GetHashCode() ^ rotationX.GetHashCode() ^ rotationY.GetHashCode() ^ rotationZ.GetHashCode();
        }

        public TransformationParameters Reverse()
        {
            // Every component is negated, including the scale and the rotations. For example,
            // translation (1, 2, 3) with scale 0.5 becomes (-1, -2, -3) with scale -0.5.
            return new TransformationParameters(new CoordinatesCartesian(-translation.X, -translation.Y, -translation.Z), -this.scaleCorrection, -rotationX, -rotationY, -rotationZ);
        }

        public override string ToString()
        {
            return ToString(string.Empty, null);
        }

        public string ToString(string format)
        {
            return ToString(format, null);
        }

        public string ToString(IFormatProvider provider)
        {
            return ToString(string.Empty, provider);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // Rotations are held in radians and converted here to arc-seconds: 1e-6 rad × 3600 ×
            // 180 / π ≈ 0.2063". The scale is printed as stored, followed by the ppm label. The
            // same format and provider apply to every number.
            return translation.ToString(format, provider) + " µ=" + scaleCorrection.ToString(format, provider) + " ppm rx=" + (rotationX * 3600 * 180 / Math.PI).ToString(format, provider) + "\" ry=" + (rotationY * 3600 * 180 / Math.PI).ToString(format, provider) + "\" rz=" + (rotationZ * 3600 * 180 / Math.PI).ToString(format, provider) + "\"";
        }
    }
}
