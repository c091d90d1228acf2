/*
 * Holds the velocity vector and reference time that drive the point motion shift, plus a spatial
 * reference id, as an immutable value. The internal getters feed the transformation directly,
 * while Parameters exposes the same four numbers as a named collection that the ToString overloads
 * format. Equality, the == and != operators and the hash all compare only velocity and reference
 * time.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Parameters of a point motion geocentric transformation.
    /// </summary>
    public readonly struct PointMotionGeocentricParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PointMotionGeocentricParameters>
    {
        /// <summary>
        /// Read only through SpatialReferenceId; it plays no part in equality or in the Parameters
        /// collection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Per-axis velocity, stored in a GeocentricPoint though it is used as a rate rather than a
        /// position.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricPoint velocity;

        /// <summary>
        /// Reference time in years; a point whose epoch equals it is left where it is by the
        /// transformation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double timeReference;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMotionGeocentricParameters"/> struct.
        /// </summary>
        /// <param name="velocity">The geocentric velocity of the point in meters per year.</param>
        /// <param name="timeReference">The time of reference in years.</param>
        /// <param name="spatialReferenceId">The id of the spatial reference.</param>
        public PointMotionGeocentricParameters(GeocentricPoint velocity, double timeReference, string spatialReferenceId = "")
        {
            this.velocity = velocity;
            this.timeReference = timeReference;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <inheritdoc/>
        public string SpatialReferenceId
        {
            get
            {
                return spatialReferenceId;
            }
        }

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on each read, so changing it does not touch the
                // struct; its entries are velocity X, Y and Z, then reference time.
                CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityX, GetVelocity().X));
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityY, GetVelocity().Y));
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityZ, GetVelocity().Z));
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TimeReference, GetTimeReference()));
                return coordinateOperationParameterCollection;
            }
        }

        internal GeocentricPoint GetVelocity()
        {
            return velocity;
        }

        internal double GetTimeReference()
        {
            return timeReference;
        }

        /// <inheritdoc/>
        public static bool operator ==(PointMotionGeocentricParameters left, PointMotionGeocentricParameters right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public static bool operator !=(PointMotionGeocentricParameters left, PointMotionGeocentricParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            bool result;
            // Null and values of any other type fail the type test and give false.
            if (obj is PointMotionGeocentricParameters)
            {
                PointMotionGeocentricParameters other = (PointMotionGeocentricParameters)obj;
                result = Equals(other);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <inheritdoc/>
        public bool Equals(PointMotionGeocentricParameters other)
        {
            // Velocity is compared first with its own Equals, and the reference time only if
            // velocities match; double.Equals treats two NaN times as equal.
            if (GetVelocity().Equals(other.GetVelocity()))
            {
                double num = GetTimeReference();
                return num.Equals(other.GetTimeReference());
            }

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Velocity and reference time hashes are combined by XOR, so values equal under Equals
            // always give the same hash.
            int a = GetVelocity().GetHashCode();
            double num = GetTimeReference();
            // The hash leaves out SpatialReferenceId, as Equals does, so equal values share a hash.
            return a ^ num.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // With no format or provider given, an empty format and the current culture are used.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so a provider of any other type throws
            // InvalidCastException here.
            CoordinateOperationParameterCollectionFormatInfo formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format is wrapped in braces, so the collection is formatted as item zero. An
            // empty format gives "{0:}".
            string compositeFormat = "{0:" + format + "}";
            // How the collection itself is written is left to the format info and the collection;
            // this method only builds the composite string around the caller's format.
            string result = string.Format(formatInfo, compositeFormat, Parameters);
            return result;
        }
    }
}
