/*
 * Converts geocentric X, Y, Z coordinates between two frames using one of three kinds of formula:
 * translation only, seven parameters (small-angle rotation plus scale), or the same applied around
 * a pivot point. The formula is chosen from the Method value passed to the base class. The
 * constructor rejects any method outside the five in its switch and stores the parameter set,
 * which both conversions then read. Each conversion first sets signed rotation values for the
 * method, then applies the matching per-axis formula, and wraps the results in a new point that
 * keeps the input Epoch. The class itself holds only one readonly parameter field.
 */
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Геоцентрическое преобразование.
    /// </summary>
    [GeocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.CoordinateFrameRotation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GeocentricTranslations)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.PositionVectorTransformation)]
    public sealed class GeocentricTransformation :
        CoordinateOperationBase,
        ICoordinateOperation<GeocentricPoint, GeocentricPoint>
    {
        /// <summary>
        /// Parameter set read by both conversions: Translation, Rotation and ScaleDifference, plus
        /// PivotPoint for the pivot methods.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformationParameters parameters;

        /// <summary>
        /// The accepted values match the class attributes. Any other value throws
        /// ArgumentOutOfRangeException before the parameters are stored; the base constructor has
        /// already run by then.
        /// </summary>
        public GeocentricTransformation(GeocentricTransformationParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            CoordinateOperationMethod coordinateOperationMethod = method;

            switch (coordinateOperationMethod)
            {
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation:
                case CoordinateOperationMethod.CoordinateFrameRotation:
                case CoordinateOperationMethod.GeocentricTranslations:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation:
                case CoordinateOperationMethod.PositionVectorTransformation:
                    break;

                default:
                    throw new System.ArgumentOutOfRangeException("Metod параметра должен быть одним из типов GeocentricTransformation.");
            }

            this.parameters = parameters;
        }

        /// <summary>
        /// Возвращает координаты после выполнения операции.
        /// </summary>
        /// <param name="point">Начальные координаты.</param>
        /// <returns>Координаты после выполнения операции.</returns>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="point"/> имеет значение null.</exception>
        public GeocentricPoint ConvertForward(GeocentricPoint point)
        {
            if (point == null)
            {
                throw new System.ArgumentNullException("point");
            }

            // NaN start values: GeocentricTranslations takes no branch that sets rotations, and
            // its formula never reads them.
            double rotationX = double.NaN;
            double rotationY = double.NaN;
            double rotationZ = double.NaN;
            switch (Method)
            {
                // On the forward pass the position vector methods use the rotations as given,
                // while the frame rotation methods below negate them. This lets the same linear
                // formulas serve both sign conventions.
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation:
                case CoordinateOperationMethod.PositionVectorTransformation:
                    rotationX = parameters.Rotation.X;
                    rotationY = parameters.Rotation.Y;
                    rotationZ = parameters.Rotation.Z;
                    break;

                case CoordinateOperationMethod.CoordinateFrameRotation:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation:
                    rotationX = -parameters.Rotation.X;
                    rotationY = -parameters.Rotation.Y;
                    rotationZ = -parameters.Rotation.Z;
                    break;
            }

            // If Method matches none of the cases, these stay NaN and the returned point carries
            // NaN coordinates.
            double x1 = double.NaN;
            double y1 = double.NaN;
            double z1 = double.NaN;
            switch (Method)
            {
                case CoordinateOperationMethod.GeocentricTranslations:
                    // Plain shift: point (100, 0, 0) with translation (10, 20, 30) gives (110, 20,
                    // 30). ScaleDifference is not used here.
                    x1 = point.X + parameters.Translation.X;
                    y1 = point.Y + parameters.Translation.Y;
                    z1 = point.Z + parameters.Translation.Z;
                    break;

                case CoordinateOperationMethod.CoordinateFrameRotation:
                case CoordinateOperationMethod.PositionVectorTransformation:
                    // Small-angle rotation: the point is multiplied by the matrix with rows (1,
                    // -rz, ry), (rz, 1, -rx), (-ry, rx, 1), scaled by ScaleDifference and then
                    // shifted. Example: CoordinateFrameRotation with Rotation.Z = 0.001 (so rz =
                    // -0.001), scale 1, zero translation, and point (1000, 0, 0) gives (1000, -1,
                    // 0).
                    x1 = parameters.Translation.X + parameters.ScaleDifference * (point.X - rotationZ * point.Y + rotationY * point.Z);
                    y1 = parameters.Translation.Y + parameters.ScaleDifference * (rotationZ * point.X + point.Y - rotationX * point.Z);
                    z1 = parameters.Translation.Z + parameters.ScaleDifference * (-rotationY * point.X + rotationX * point.Y + point.Z);
                    break;

                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation:
                    // Same matrix, but applied to the point's offset from PivotPoint; the pivot is
                    // added back together with the translation. With zero rotation and scale 1,
                    // the result is the point plus the translation.
                    x1 = parameters.PivotPoint.X + parameters.Translation.X + parameters.ScaleDifference * (point.X - parameters.PivotPoint.X - rotationZ * (point.Y - parameters.PivotPoint.Y) + rotationY * (point.Z - parameters.PivotPoint.Z));
                    y1 = parameters.PivotPoint.Y + parameters.Translation.Y + parameters.ScaleDifference * (rotationZ * (point.X - parameters.PivotPoint.X) + (point.Y - parameters.PivotPoint.Y) - rotationX * (point.Z - parameters.PivotPoint.Z));
                    z1 = parameters.PivotPoint.Z + parameters.Translation.Z + parameters.ScaleDifference * (-rotationY * (point.X - parameters.PivotPoint.X) + rotationX * (point.Y - parameters.PivotPoint.Y) + (point.Z - parameters.PivotPoint.Z));
                    break;
            }

            // The doubles are converted back to Length, and the input Epoch passes through
            // unchanged.
            GeocentricPoint geocentricPoint = new GeocentricPoint((Length)x1, (Length)y1, (Length)z1, point.Epoch);
            
            return geocentricPoint;
        }

        /// <exception cref="ArgumentNullException">Параметр <paramref name="point"/> имеет значение null.</exception>
        public GeocentricPoint ConvertReverse(GeocentricPoint point)
        {
            if (point == null)
            {
                throw new System.ArgumentNullException("point");
            }

            // Signs are swapped relative to ConvertForward: position vector methods negate the
            // rotations here, and frame rotation methods use them as given.
            double rotationX = double.NaN;
            double rotationY = double.NaN;
            double rotationZ = double.NaN;
            switch (Method)
            {
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation:
                case CoordinateOperationMethod.PositionVectorTransformation:
                    rotationX = -parameters.Rotation.X;
                    rotationY = -parameters.Rotation.Y;
                    rotationZ = -parameters.Rotation.Z;
                    break;

                case CoordinateOperationMethod.CoordinateFrameRotation:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation:
                    rotationX = parameters.Rotation.X;
                    rotationY = parameters.Rotation.Y;
                    rotationZ = parameters.Rotation.Z;
                    break;
            }

            double x1 = double.NaN;
            double y1 = double.NaN;
            double z1 = double.NaN;
            switch (Method)
            {
                case CoordinateOperationMethod.GeocentricTranslations:
                    // Exact inverse of the forward shift: subtracting the same translation returns
                    // the original point.
                    x1 = point.X - parameters.Translation.X;
                    y1 = point.Y - parameters.Translation.Y;
                    z1 = point.Z - parameters.Translation.Z;
                    break;

                case CoordinateOperationMethod.CoordinateFrameRotation:
                case CoordinateOperationMethod.PositionVectorTransformation:
                    // The translation is subtracted from each coordinate, the linear matrix with
                    // flipped signs is applied, and the result is divided by ScaleDifference; a
                    // ScaleDifference of zero yields infinities or NaN. The product of the forward
                    // and reverse linear matrices is the identity plus terms in the squared
                    // rotations, so a round trip returns the start point only up to those terms.
                    x1 = (point.X - parameters.Translation.X - rotationZ * (point.Y - parameters.Translation.Y) + rotationY * (point.Z - parameters.Translation.Z)) / parameters.ScaleDifference;
                    y1 = (rotationZ * (point.X - parameters.Translation.X) + (point.Y - parameters.Translation.Y) - rotationX * (point.Z - parameters.Translation.Z)) / parameters.ScaleDifference;
                    z1 = (-rotationY * (point.X - parameters.Translation.X) + rotationX * (point.Y - parameters.Translation.Y) + (point.Z - parameters.Translation.Z)) / parameters.ScaleDifference;
                    break;

                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation:
                    // The inverse scale is taken as 2 - ScaleDifference rather than by division;
                    // for example, 1.000002 gives 0.999998. Pivot handling matches ConvertForward,
                    // with the translation subtracted and the rotation signs flipped.
                    double scale = 2 - parameters.ScaleDifference;
                    x1 = parameters.PivotPoint.X - parameters.Translation.X + scale * (point.X - parameters.PivotPoint.X - rotationZ * (point.Y - parameters.PivotPoint.Y) + rotationY * (point.Z - parameters.PivotPoint.Z));
                    y1 = parameters.PivotPoint.Y - parameters.Translation.Y + scale * (rotationZ * (point.X - parameters.PivotPoint.X) + (point.Y - parameters.PivotPoint.Y) - rotationX * (point.Z - parameters.PivotPoint.Z));
                    z1 = parameters.PivotPoint.Z - parameters.Translation.Z + scale * (-rotationY * (point.X - parameters.PivotPoint.X) + rotationX * (point.Y - parameters.PivotPoint.Y) + (point.Z - parameters.PivotPoint.Z));
                    break;
            }

            GeocentricPoint geocentricPoint = new GeocentricPoint((Length)x1, (Length)y1, (Length)z1, point.Epoch);

            return geocentricPoint;
        }
    }
}
