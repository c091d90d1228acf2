using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace ZalriVia.Sensor.MathLibrary
{
    /// <summary>
    /// The decompositions Matrix hands its work to (LUD, QRD, SVD, Eigen and the methods built on
    /// them), on MathNet.Numerics. Each takes a copy of the matrix when it is made.
    /// </summary>
    internal static class MatrixConversion
    {
        internal static Matrix<double> ToMathNet(Matrix matrix)
        {
            return Matrix<double>.Build.Dense(matrix.RowCount, matrix.ColumnCount, (i, j) => matrix.GetMatrix(i, j));
        }

        internal static Matrix FromMathNet(Matrix<double> matrix)
        {
            return new Matrix(matrix.ToArray());
        }
    }

    /// <summary>
    /// LU decomposition with partial pivoting of a square matrix.
    /// </summary>
    public class LUDecomposition
    {
        private readonly MathNet.Numerics.LinearAlgebra.Factorization.LU<double> lu;

        internal LUDecomposition(Matrix matrix)
        {
            lu = MatrixConversion.ToMathNet(matrix).LU();
        }

        internal double Determinant()
        {
            return lu.Determinant;
        }

        /// <summary>
        /// X with A * X = B.
        /// </summary>
        internal Matrix Solve(Matrix B)
        {
            return MatrixConversion.FromMathNet(lu.Solve(MatrixConversion.ToMathNet(B)));
        }
    }

    /// <summary>
    /// QR decomposition; Solve gives the least-squares solution of a system with more rows than
    /// columns.
    /// </summary>
    public class QRDecomposition
    {
        private readonly MathNet.Numerics.LinearAlgebra.Factorization.QR<double> qr;

        internal QRDecomposition(Matrix matrix)
        {
            qr = MatrixConversion.ToMathNet(matrix).QR();
        }

        /// <summary>
        /// X that minimises the norm of A * X - B.
        /// </summary>
        internal Matrix Solve(Matrix B)
        {
            return MatrixConversion.FromMathNet(qr.Solve(MatrixConversion.ToMathNet(B)));
        }
    }

    /// <summary>
    /// Singular value decomposition.
    /// </summary>
    public class SingularValueDecomposition
    {
        private readonly double[] singularValues;

        internal SingularValueDecomposition(Matrix matrix)
        {
            singularValues = MatrixConversion.ToMathNet(matrix).Svd(false).S.ToArray();
        }

        /// <summary>
        /// The two-norm: the largest singular value (the length, for a vector).
        /// </summary>
        internal double Norm2()
        {
            return singularValues.Length == 0 ? 0 : singularValues.Max();
        }

        /// <summary>
        /// Ratio of the largest to the smallest singular value.
        /// </summary>
        internal double Condition()
        {
            return singularValues.Max() / singularValues.Min();
        }

        /// <summary>
        /// The number of singular values above the rounding tolerance of the largest.
        /// </summary>
        internal int Rank()
        {
            double tolerance = singularValues.Length * (singularValues.Length == 0 ? 0 : singularValues.Max()) * 2.220446049250313E-16;
            return singularValues.Count(s => s > tolerance);
        }
    }

    /// <summary>
    /// Eigenvalues and eigenvectors of a square matrix.
    /// </summary>
    public class EigenvalueDecomposition
    {
        private readonly MathNet.Numerics.LinearAlgebra.Factorization.Evd<double> evd;

        internal EigenvalueDecomposition(Matrix matrix)
        {
            evd = MatrixConversion.ToMathNet(matrix).Evd();
        }
    }
}
