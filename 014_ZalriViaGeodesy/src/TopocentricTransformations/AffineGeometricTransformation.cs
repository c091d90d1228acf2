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
        public AffineGeometricTransformation(AffineGeometricTransformationParameters parameters) : base(parameters, parameters.IsOrthogonal())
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
            var easting = transformationParameters.Origin.Easting + point.Easting * transformationParameters.Scale * transformationParameters.SemiMajorAxis * Math.Cos(transformationParameters.RotationEasting) + point.Northing * transformationParameters.Scale * transformationParameters.SemiMinorAxis * Math.Sin(transformationParameters.RotationNorthing);
            var northing = transformationParameters.Origin.Northing - point.Easting * transformationParameters.Scale * transformationParameters.SemiMajorAxis * Math.Sin(transformationParameters.RotationEasting) + point.Northing * transformationParameters.Scale * transformationParameters.SemiMinorAxis * Math.Cos(transformationParameters.RotationNorthing);
            // Height, epoch and the sea-level flag pass through unchanged; only the horizontal
            // position is transformed.
            var output = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.SeaLevelCorrectionsApplied);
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
            var localEasting = ((point.Easting - transformationParameters.Origin.Easting) * Math.Cos(transformationParameters.RotationNorthing) - (point.Northing - transformationParameters.Origin.Northing) * Math.Sin(transformationParameters.RotationNorthing)) / (transformationParameters.Scale * transformationParameters.SemiMajorAxis * Math.Cos(transformationParameters.RotationEasting - transformationParameters.RotationNorthing));
            var localNorthing = ((point.Easting - transformationParameters.Origin.Easting) * Math.Sin(transformationParameters.RotationEasting) + (point.Northing - transformationParameters.Origin.Northing) * Math.Cos(transformationParameters.RotationEasting)) / (transformationParameters.Scale * transformationParameters.SemiMinorAxis * Math.Cos(transformationParameters.RotationEasting - transformationParameters.RotationNorthing));
            var output = new TopocentricPoint(localEasting, localNorthing, point.Height, point.Epoch, point.SeaLevelCorrectionsApplied);
            return output;
        }
    }
}
