/*
 * Converts geocentric coordinates with a full rotation built from the cosines and sines of the
 * three rotation parameters, together with scale and translation. The constructor validates the
 * method, stores the translation as a 3x1 column, and builds one forward and one reverse 3x3
 * matrix; the class keeps nothing else. ConvertForward computes M·p + t and ConvertReverse
 * computes R·(p − t), and both return a new point carrying the input Epoch. Because both matrices
 * are fixed at construction, each call costs one matrix multiply and one add or subtract.
 */
using System;
using System.Diagnostics;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Преобразование Хелмерта.
    /// </summary>
    [GeocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationPositionVectorTransformation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotation)]
    public sealed class HelmertTransformation :
        CoordinateOperationBase,
        ICoordinateOperation<GeocentricPoint, GeocentricPoint>
    {
        /// <summary>
        /// Translation as a 3x1 column, so Matrix.Addition and Matrix.Subtraction can combine it
        /// with the point column.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Matrix deltaX;

        /// <summary>
        /// Scaled rotation matrix applied by ConvertForward.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Matrix forwardTranformationMatrix;

        /// <summary>
        /// Transpose of the scaled forward matrix divided by the squared scale. For a rotation R
        /// scaled by s, the transpose is s·Rᵀ, and dividing by s² leaves Rᵀ/s, the exact inverse of
        /// the forward matrix. A ScaleDifference of zero makes the entries infinite or NaN.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Matrix reverseTransformationMatrix;

        /// <summary>
        /// Only the two Helmert method values are accepted; any other value throws
        /// ArgumentOutOfRangeException after the base constructor has run.
        /// </summary>
        public HelmertTransformation(GeocentricTransformationParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            CoordinateOperationMethod coordinateOperationMethod = method;

            switch (coordinateOperationMethod)
            {
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformation:
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotation:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Метод transformationType должен иметь одно из значений из класса HelmertTransformationType.");
            }

            this.deltaX = new Matrix(new double[3][]
            {
                new double[1]
                {
                    parameters.Translation.X
                },
                new double[1]
                {
                    parameters.Translation.Y
                },
                new double[1]
                {
                    parameters.Translation.Z
                }
            });
            // Rotation about Z; Math.Cos and Math.Sin take radians, so the Rotation values are
            // read as radians. With Rotation.Z = π/2, zero X and Y, scale 1 and no translation,
            // coordinate frame rotation maps (1, 0, 0) to (0, −1, 0), while the transposed
            // position vector matrix maps it to (0, 1, 0).
            Matrix matrix1 = new Matrix(new double[3][]
            {
                new double[3]
                {
                    Math.Cos(parameters.Rotation.Z),
                    Math.Sin(parameters.Rotation.Z),
                    0.0
                },
                new double[3]
                {
                    -Math.Sin(parameters.Rotation.Z),
                    Math.Cos(parameters.Rotation.Z),
                    0.0
                },
                new double[3]
                {
                    0.0,
                    0.0,
                    1.0
                }
            });
            // Rotation about Y; here the minus sign sits in the first row, unlike in the Z and X
            // matrices.
            Matrix matrix2 = new Matrix(new double[3][]
            {
                new double[3]
                {
                    Math.Cos(parameters.Rotation.Y),
                    0.0,
                    -Math.Sin(parameters.Rotation.Y)
                },
                new double[3]
                {
                    0.0,
                    1.0,
                    0.0
                },
                new double[3]
                {
                    Math.Sin(parameters.Rotation.Y),
                    0.0,
                    Math.Cos(parameters.Rotation.Y)
                }
            });
            // Rotation about X; the first row leaves X unchanged.
            Matrix matrix3 = new Matrix(new double[3][]
            {
                new double[3]{ 1, 0,0},
                new double[3]
                {
                    0.0,
                    Math.Cos(parameters.Rotation.X),
                    Math.Sin(parameters.Rotation.X)
                },
                new double[3]
                {
                    0.0,
                    -Math.Sin(parameters.Rotation.X),
                    Math.Cos(parameters.Rotation.X)
                }
            });
            // The order of the arguments to Matrix.Multiplication fixes the combined result: Z first, then Y,
            // then X.
            this.forwardTranformationMatrix = Matrix.Multiplication(Matrix.Multiplication(matrix1, matrix2), matrix3);
            // Only the position vector method passes the matrix through Matrix.Transpose. Coordinate
            // frame rotation uses it as built.
            bool isPositionVector = method == CoordinateOperationMethod.HelmertTransformationPositionVectorTransformation;
            // Transposing the product of rotations reverses the rotation direction, which switches
            // between the two sign conventions.
            if (isPositionVector)
            {
                this.forwardTranformationMatrix = Matrix.Transpose(this.forwardTranformationMatrix);
            }

            // The scale difference is applied after the method-specific step, so both methods are scaled the same
            // way.
            this.forwardTranformationMatrix = Matrix.Multiplication(parameters.ScaleDifference, this.forwardTranformationMatrix);
            // The reverse matrix comes from the final scaled forward matrix and the square of the scale difference. It
            // must therefore be built after the scaling above.
            this.reverseTransformationMatrix = Matrix.Division(Matrix.Transpose(this.forwardTranformationMatrix), Math.Pow(parameters.ScaleDifference, 2.0));
        }

        /// <summary>
        /// Возвращает координаты после выполнения операции.
        /// </summary>
        /// <param name="point">Начальные координаты.</param>
        /// <returns>Координаты после выполнения операции.</returns>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="point"/> имеет значение null.</exception>
        public GeocentricPoint ConvertForward(GeocentricPoint point)
        {
            // Checked before any matrix is built, so a null point throws ArgumentNullException.
            bool pointIsNull = point == null;
            if (pointIsNull)
            {
                throw new ArgumentNullException("point");
            }

            // Point as a 3x1 column, matching the shape of deltaX.
            Matrix matrix1 = new Matrix(new double[3][]
            {
                new double[1]
                {
                    point.X
                },
                new double[1]
                {
                    point.Y
                },
                new double[1]
                {
                    point.Z
                }
            });
            // Forward: multiply by the scaled rotation, then add the translation.
            Matrix matrix2 = Matrix.Addition(Matrix.Multiplication(this.forwardTranformationMatrix, matrix1), this.deltaX);
            // ToArray is called once per coordinate; entries [0][0], [1][0] and [2][0] hold X, Y
            // and Z of the result column.
            GeocentricPoint geocentricPoint = new GeocentricPoint((Length)matrix2.ToArray()[0][0], (Length)matrix2.ToArray()[1][0], (Length)matrix2.ToArray()[2][0], point.Epoch);

            return geocentricPoint;
        }

        /// <exception cref="ArgumentNullException">Параметр <paramref name="point"/> имеет значение null.</exception>
        public GeocentricPoint ConvertReverse(GeocentricPoint point)
        {
            bool pointIsNull = point == null;
            if (pointIsNull)
            {
                throw new ArgumentNullException("point");
            }

            Matrix matrix1 = new Matrix(new double[3][]
            {
                new double[1]
                {
                    point.X
                },
                new double[1]
                {
                    point.Y
                },
                new double[1]
                {
                    point.Z
                }
            });
            // Undoes ConvertForward in the opposite order: the translation is removed first, then
            // the inverse matrix is applied. A forward-then-reverse round trip therefore returns
            // the start point apart from rounding.
            Matrix matrix2 = Matrix.Multiplication(this.reverseTransformationMatrix, Matrix.Subtraction(matrix1, this.deltaX));
            // The result column is read back the same way as in ConvertForward, and Epoch passes
            // through unchanged.
            GeocentricPoint geocentricPoint = new GeocentricPoint((Length)matrix2.ToArray()[0][0], (Length)matrix2.ToArray()[1][0], (Length)matrix2.ToArray()[2][0], point.Epoch);
            
            return geocentricPoint;
        }
    }
}
