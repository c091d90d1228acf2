using System;

namespace ZalriVia.GnssPositioning.Geodesy
{
    /// <summary>Represents a three-dimensional Helmert transformation with linear motion.</summary>
    public struct HelmertTransformationLinear : IEquatable<HelmertTransformationLinear>
    {
        private HelmertTransformationSignConvention convention;
        private TransformationParameters parameters;

        /// <summary>Initializes a new instance of the <see cref="HelmertTransformationLinear"/> structure using default sign convention.</summary>
        /// <param name="parameters">Parameters to use in transformation.</param>
        public HelmertTransformationLinear(TransformationParameters parameters)
            : this(parameters, HelmertTransformationSignConvention.PositionVectorTransformation)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="HelmertTransformationLinear"/> structure.</summary>
        /// <param name="parameters">Parameters to use in transformation.</param>
        /// <param name="convention">Sign convention to use.</param>
        public HelmertTransformationLinear(TransformationParameters parameters, HelmertTransformationSignConvention convention)
        {
            // Only the two defined conventions are accepted, so Transform never sees an undefined
            // value and its rotation angles never stay NaN.
            switch (convention)
            {
                case HelmertTransformationSignConvention.PositionVectorTransformation:
                case HelmertTransformationSignConvention.CoordinateFrameRotation:
                    this.convention = convention;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("convention", "Convention must be defined in HelmertTransformationConvention.");
            }

            this.parameters = parameters;
        }

        /// <summary>Gets transformation parameters.</summary>
        public TransformationParameters Parameters
        {
            get { return this.parameters; }
        }

        /// <summary>Gets sign convention.</summary>
        public HelmertTransformationSignConvention Convention
        {
            get { return this.convention; }
        }

        /// <summary>Determines whether specified instances of <see cref="HelmertTransformationLinear"/> are equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are equal; otherwise, false.</returns>
        public static bool operator ==(HelmertTransformationLinear left, HelmertTransformationLinear right)
        {
            return left.Equals(right);
        }

        /// <summary>Determines whether specified instances of <see cref="HelmertTransformationLinear"/> are not equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are not equal; otherwise, false.</returns>
        public static bool operator !=(HelmertTransformationLinear left, HelmertTransformationLinear right)
        {
            return !left.Equals(right);
        }

        /// <summary>Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.</summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>true if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return (obj is HelmertTransformationLinear) ? this.Equals((HelmertTransformationLinear)obj) : false;
        }

        /// <summary>Determines whether the specified <see cref="HelmertTransformationLinear"/> is equal to this instance.</summary>
        /// <param name="other">The other <see cref="HelmertTransformationLinear"/> to compare with this instance.</param>
        /// <returns>true if the specified <see cref="HelmertTransformationLinear"/> is equal to this instance; otherwise, false.</returns>
        public bool Equals(HelmertTransformationLinear other)
        {
            // Equality needs both the convention and the parameters to match, because the same
            // parameters give a different result under the other convention.
            return this.convention == other.convention && this.parameters == other.parameters;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // XOR of the two hashes is consistent with Equals, since equal instances hash equally.
            return this.convention.GetHashCode() ^ this.parameters.GetHashCode();
        }

        /// <summary>Converts the value of this instance to a System.String.</summary>
        /// <returns>This transformation as a string.</returns>
        public override string ToString()
        {
            return "{" + this.parameters.ToString() + "} {" + this.convention + "}";
        }

        /// <summary>Applies a transformation to given coordinates.</summary>
        /// <param name="coordinates">Point to apply transformation to.</param>
        /// <returns>Point with applied transformation.</returns>
        public CoordinatesCartesian Transform(CoordinatesCartesian coordinates)
        {
            // NaN is only a placeholder; the constructor admits just the two conventions handled
            // below, so every path assigns all three angles.
            double angleX = double.NaN;
            double angleY = double.NaN;
            double angleZ = double.NaN;
            switch (this.convention)
            {
                case HelmertTransformationSignConvention.PositionVectorTransformation:
                    angleX = this.parameters.RotationX;
                    angleY = this.parameters.RotationY;
                    angleZ = this.parameters.RotationZ;
                    break;

                // Coordinate frame rotation is the same transformation with the rotation signs
                // reversed, so the angles are negated and the same matrix below serves both
                // conventions.
                case HelmertTransformationSignConvention.CoordinateFrameRotation:
                    angleX = -this.parameters.RotationX;
                    angleY = -this.parameters.RotationY;
                    angleZ = -this.parameters.RotationZ;
                    break;
            }

            // ScaleCorrection is in parts per million, so a value of 2.5 gives a factor of
            // 1.0000025.
            double scale = 1.0 + (this.parameters.ScaleCorrection * 1e-6);
            // Small-angle rotation matrix: sines are taken as the angles and cosines as 1, so the
            // rotations must be in radians and small. Each row adds the translation after scaling
            // the rotated point.
            double newX = this.parameters.Translation.X + scale * (coordinates.X - angleZ * coordinates.Y + angleY * coordinates.Z);
            double newY = this.parameters.Translation.Y + scale * (angleZ * coordinates.X + coordinates.Y - angleX * coordinates.Z);
            double newZ = this.parameters.Translation.Z + scale * (-angleY * coordinates.X + angleX * coordinates.Y + coordinates.Z);

            return new CoordinatesCartesian(newX, newY, newZ);
        }
    }
}
