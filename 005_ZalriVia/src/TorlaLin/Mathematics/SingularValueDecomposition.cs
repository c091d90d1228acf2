using System;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Mathematics
{
    /// <summary>
    /// Singular values of a matrix, the square roots of the eigenvalues of A'*A (largest first),
    /// for the 2-norm, the condition number and the rank.
    /// </summary>
    public class SingularValueDecomposition
    {
        private readonly double[] s;
        private readonly int m;
        private readonly int n;

        public SingularValueDecomposition(Matrix Arg)
        {
            m = Arg.RowCount;
            n = Arg.ColumnCount;
            double[,] A = Arg;
            double[,] AtA = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < m; k++) sum += A[k, i] * A[k, j];
                    AtA[i, j] = AtA[j, i] = sum;
                }
            }
            double[] eigenvalues = new EigenvalueDecomposition(new Matrix(AtA)).RealEigenvalues;
            s = new double[n];
            for (int i = 0; i < n; i++)
            {
                s[i] = Math.Sqrt(Math.Max(0, eigenvalues[n - 1 - i]));
            }
        }

        public double[] SingularValues
        {
            get { return (double[])s.Clone(); }
        }

        public double Norm2()
        {
            return s.Length == 0 ? 0 : s[0];
        }

        public double Condition()
        {
            return s[0] / s[Math.Min(m, n) - 1];
        }

        /// <summary>
        /// Number of singular values above max(m, n) * largest * machine epsilon.
        /// </summary>
        public int Rank()
        {
            double eps = Math.Pow(2.0, -52.0);
            double tol = Math.Max(m, n) * (s.Length == 0 ? 0 : s[0]) * eps;
            int r = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] > tol) r++;
            }
            return r;
        }
    }
}
