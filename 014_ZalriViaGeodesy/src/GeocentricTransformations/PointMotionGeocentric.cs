/*
 * Moves a geocentric point along a constant velocity between its own epoch and a reference time,
 * with forward and reverse as the two directions of the same linear shift. Both directions read
 * velocity and reference time from the parameters struct held at construction. Each returns a new
 * point that keeps the input epoch, so reverse applied to a forward result gives back the input up
 * to rounding.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Presents a point motion geocentric transformation as an <see cref="ICoordinateOperation{TSource, TTarget}"/>
    /// where the source and target types are <see cref="GeocentricPoint"/>.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.PointMotionGeocentric)]
    [GeocentricTransformation(Forward = true, Reverse = true)]
    public sealed class PointMotionGeocentric : CoordinateOperationBase, ICoordinateOperation<GeocentricPoint, GeocentricPoint>
    {
        /// <summary>
        /// Held unchanged for the life of the instance; the same struct is also handed to the base
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PointMotionGeocentricParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMotionGeocentric"/> class.
        /// </summary>
        /// <param name="parameters">Parameters of the transformation.</param>
        public PointMotionGeocentric(PointMotionGeocentricParameters parameters) : base(parameters, CoordinateOperationMethod.PointMotionGeocentric)
        {
            this.parameters = parameters;
        }

        /// <inheritdoc/>
        public GeocentricPoint ConvertForward(GeocentricPoint point)
        {
            bool num = point == null;
            if (num)
            {
                throw new ArgumentNullException("point");
            }

            // Each axis adds velocity times years elapsed since the reference; for X of 1000 m, a
            // velocity of 0.02 m per year, epoch 2020 and reference 2010, X becomes 1000.2 m.
            double x = point.X + (point.Epoch - parameters.GetTimeReference()) * parameters.GetVelocity().X;
            double y = point.Y + (point.Epoch - parameters.GetTimeReference()) * parameters.GetVelocity().Y;
            double z = point.Z + (point.Epoch - parameters.GetTimeReference()) * parameters.GetVelocity().Z;
            GeocentricPoint result = new GeocentricPoint(x, y, z, point.Epoch);
            return result;
        }

        /// <inheritdoc/>
        public GeocentricPoint ConvertReverse(GeocentricPoint point)
        {
            bool num = point == null;
            if (num)
            {
                throw new ArgumentNullException("point");
            }

            // The time span has the opposite sign, so the shift is subtracted: the same example
            // gives 999.8 m.
            double x = point.X + (parameters.GetTimeReference() - point.Epoch) * parameters.GetVelocity().X;
            double y = point.Y + (parameters.GetTimeReference() - point.Epoch) * parameters.GetVelocity().Y;
            double z = point.Z + (parameters.GetTimeReference() - point.Epoch) * parameters.GetVelocity().Z;
            GeocentricPoint result = new GeocentricPoint(x, y, z, point.Epoch);
            return result;
        }
    }
}
