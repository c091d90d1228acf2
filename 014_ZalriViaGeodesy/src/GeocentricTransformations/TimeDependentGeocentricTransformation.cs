/*
 * Applies a seven-parameter similarity transformation of geocentric coordinates whose
 * translations, rotations and scale drift linearly with time. Each call first evaluates every
 * parameter at the point's own epoch from a constant set, a rate-of-change set and a reference
 * time, then applies a small-angle rotation matrix. The constructor fixes which of two rotation
 * sign conventions is used, and the two directions negate the angles for opposite conventions, so
 * one matrix layout serves both. The result keeps the input epoch.
 */
using System;
using System.Diagnostics;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Presents a time dependent geocentric transformation as an <see cref="ICoordinateOperation{TSource, TTarget}"/>
    /// where the source and target types are <see cref="GeocentricPoint"/>. The transformation can either be a 
    /// position vector transformation or a rotating coordinate frame transformation.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentCoordinateFrameRotation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentPositionVectorTransformation)]
    [GeocentricTransformation(Forward = true, Reverse = true)]
    public sealed class TimeDependentGeocentricTransformation : CoordinateOperationBase, ICoordinateOperation<GeocentricPoint, GeocentricPoint>
    {
        /// <summary>
        /// Supplies the constant set, the rate set and the reference time that are read on every
        /// call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TimeDependentGeocentricTransformationParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDependentGeocentricTransformation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters of the transformation.</param>
        /// <param name="method">The method used for the transformation, either position vector or rotating coordinate frame.</param>
        /// <exception cref="ArgumentOutOfRangeException">Method is not <see cref="CoordinateOperationMethod.TimeDependentCoordinateFrameRotation"/> nor <see cref="CoordinateOperationMethod.TimeDependentPositionVectorTransformation"/>.</exception>
        public TimeDependentGeocentricTransformation(TimeDependentGeocentricTransformationParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            // The base constructor has already run with the method by the time this check throws
            // for any other method.
            if (method != CoordinateOperationMethod.TimeDependentPositionVectorTransformation && method != CoordinateOperationMethod.TimeDependentCoordinateFrameRotation)
            {
                throw new ArgumentOutOfRangeException("method");
            }

            this.parameters = parameters;
        }

        /// <inheritdoc/>
        public GeocentricPoint ConvertForward(GeocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            GeocentricTransformationParameters initialParameters = parameters.Constant;
            GeocentricTransformationParameters rateParameters = parameters.RateOfChange;
            // Years between the point's epoch and the reference time; a negative value, from an
            // epoch before the reference, steps the parameters backwards.
            double elapsed = point.Epoch - parameters.TimeReference;

            // Each parameter is its constant value plus rate times elapsed; a translation X of 0.5
            // with a rate of 0.01 per year at 10 years elapsed becomes 0.6.
            double translationX = initialParameters.Translation.X + rateParameters.Translation.X * elapsed;
            double translationY = initialParameters.Translation.Y + rateParameters.Translation.Y * elapsed;
            double translationZ = initialParameters.Translation.Z + rateParameters.Translation.Z * elapsed;
            double rotationX = initialParameters.Rotation.X + rateParameters.Rotation.X * elapsed;
            double rotationY = initialParameters.Rotation.Y + rateParameters.Rotation.Y * elapsed;
            double rotationZ = initialParameters.Rotation.Z + rateParameters.Rotation.Z * elapsed;
            double scale = initialParameters.ScaleDifference + (rateParameters.ScaleDifference - 1.0) * elapsed;

            // Frame rotation uses the opposite angle sign from position vector rotation, so
            // negating the angles lets the matrix below serve both methods.
            if (Method == CoordinateOperationMethod.TimeDependentCoordinateFrameRotation)
            {
                rotationX *= -1.0;
                rotationY *= -1.0;
                rotationZ *= -1.0;
            }

            // Rotation terms are products of angle and coordinate, a linearised rotation, with no
            // unit conversion of the angles here; the sum is multiplied by scale and the
            // translation is added.
            double x = translationX + scale * (point.X - rotationZ * point.Y + rotationY * point.Z);
            double y = translationY + scale * (rotationZ * point.X + point.Y - rotationX * point.Z);
            double z = translationZ + scale * (-rotationY * point.X + rotationX * point.Y + point.Z);
            GeocentricPoint result = new GeocentricPoint(x, y, z, point.Epoch);
            return result;
        }

        /// <inheritdoc/>
        public GeocentricPoint ConvertReverse(GeocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            GeocentricTransformationParameters initialParameters = parameters.Constant;
            GeocentricTransformationParameters rateParameters = parameters.RateOfChange;
            // Parameters are evaluated at the point's epoch, as in forward, since both directions
            // keep the epoch.
            double elapsed = point.Epoch - parameters.TimeReference;

            double translationX = initialParameters.Translation.X + rateParameters.Translation.X * elapsed;
            double translationY = initialParameters.Translation.Y + rateParameters.Translation.Y * elapsed;
            double translationZ = initialParameters.Translation.Z + rateParameters.Translation.Z * elapsed;
            double rotationX = initialParameters.Rotation.X + rateParameters.Rotation.X * elapsed;
            double rotationY = initialParameters.Rotation.Y + rateParameters.Rotation.Y * elapsed;
            double rotationZ = initialParameters.Rotation.Z + rateParameters.Rotation.Z * elapsed;
            double scaleDifference = initialParameters.ScaleDifference + rateParameters.ScaleDifference * elapsed;

            // Here the position vector method is the one negated, the opposite of forward, which
            // makes the matrix below the transpose of forward's matrix for the chosen method.
            if (Method == CoordinateOperationMethod.TimeDependentPositionVectorTransformation)
            {
                rotationX *= -1.0;
                rotationY *= -1.0;
                rotationZ *= -1.0;
            }

            // The scale difference is read as parts per million: a value of 2 gives a factor of
            // 1.000002.
            double scale = 1.0 + scaleDifference * 1E-06;
            // Translation is removed before rotating and the rotated result is divided by scale,
            // the steps of forward taken in the opposite order.
            double x = (point.X - translationX - rotationZ * (point.Y - translationY) + rotationY * (point.Z - translationZ)) / scale;
            double y = (rotationZ * (point.X - translationX) + (point.Y - translationY) - rotationX * (point.Z - translationZ)) / scale;
            double z = (-rotationY * (point.X - translationX) + rotationX * (point.Y - translationY) + (point.Z - translationZ)) / scale;
            GeocentricPoint result = new GeocentricPoint(x, y, z, point.Epoch);
            return result;
        }
    }
}
