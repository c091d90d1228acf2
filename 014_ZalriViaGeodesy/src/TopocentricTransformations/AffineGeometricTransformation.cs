using System;
using System.Diagnostics;


namespace ZalriVia.Geodesy.TopocentricTransformations
{
    /// <summary>
    /// Implements an <a href="https://en.wikipedia.org/wiki/Affine_transformation">affine coordinate</a> <see cref="CoordinateTransformation">transformation</see>,
    /// bijective mapping preserving points, straight lines, and planes.
    /// </summary>
    /// <seealso cref="ICoordinateOperation{TopocentricPoint, TopocentricPoint}" />
    [TopocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.AffineGeometricTransformation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.AffineOrthogonalGeometricTransformation)]
    public sealed class AffineGeometricTransformation : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AffineGeometricTransformationParameters transformationParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="AffineGeometricTransformation"/> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public AffineGeometricTransformation(AffineGeometricTransformationParameters parameters) : base(parameters, parameters.Method)
        {
            transformationParameters = parameters;
        }

        /// <summary>
        /// Transforms the <see cref="TopocentricPoint" /> from the source coordinate system to the target coordinate system.
        /// </summary>
        /// <param name="point">Instance of <see cref="TopocentricPoint" /> to transform.</param>
        /// <returns>
        /// <see cref="TopocentricPoint" /> instance, representing this point in the target coordinate system.
        /// </returns>
        /// <exception cref="ArgumentNullException">point is <see langword="null" />.</exception>
        /// <seealso cref="TopocentricPoint" />
        /// <seealso cref="ConvertReverse(TopocentricPoint)" />
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Each local axis has its own scale and rotation. Easting uses SemiMajorAxis with
            // RotationEasting, and Northing uses SemiMinorAxis with RotationNorthing. When both
            // rotations are equal and both axis lengths are 1, this is a plain similarity
            // transform. For example, scale 1, rotation 0 and origin (100, 200) map (5, 7) to
            // (105, 207).
            var easting = transformationParameters.EvaluationPointInTargetCrs.Easting + point.Easting * transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis) + point.Northing * transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis * Math.Sin(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis);
            var northing = transformationParameters.EvaluationPointInTargetCrs.Northing - point.Easting * transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis * Math.Sin(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis) + point.Northing * transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis);
            // Height, epoch and the sea-level flag pass through unchanged; only the horizontal
            // position is transformed.
            var output = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
            return output;
        }

        /// <summary>
        /// Transforms the <see cref="TopocentricPoint" /> from the target coordinate system back to the source coordinate system.
        /// </summary>
        /// <param name="point">Instance of <see cref="TopocentricPoint" /> to transform.</param>
        /// <returns>
        /// <see cref="TopocentricPoint" /> instance, representing this point in the source coordinate system.
        /// </returns>
        /// <exception cref="ArgumentNullException">point is <see langword="null" />.</exception>
        /// <seealso cref="TopocentricPoint" />
        /// <seealso cref="ConvertForward(TopocentricPoint)" />
        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // This inverts the 2×2 forward matrix. Its determinant is
            // Scale²·SemiMajor·SemiMinor·cos(RotationEasting − RotationNorthing), so the result is
            // undefined when the two rotations differ by 90°, or when the scale or an axis length
            // is zero. With equal rotations and unit axes this reduces to an inverse rotation
            // divided by the scale.
            var localEasting = ((point.Easting - transformationParameters.EvaluationPointInTargetCrs.Easting) * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis) - (point.Northing - transformationParameters.EvaluationPointInTargetCrs.Northing) * Math.Sin(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis)) / (transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis - transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis));
            var localNorthing = ((point.Easting - transformationParameters.EvaluationPointInTargetCrs.Easting) * Math.Sin(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis) + (point.Northing - transformationParameters.EvaluationPointInTargetCrs.Northing) * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis)) / (transformationParameters.PointScaleFactor * transformationParameters.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis * Math.Cos(transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis - transformationParameters.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis));
            var output = new TopocentricPoint(localEasting, localNorthing, point.Height, point.Epoch, point.ClassifyingParameters());
            return output;
        }
    }
}
