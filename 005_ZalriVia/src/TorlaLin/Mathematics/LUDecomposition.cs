using System;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Mathematics
{
    /// <summary>
    /// LU factor P*A = L*U of a matrix by Gaussian elimination with partial pivoting, for the
    /// determinant and for solving A*X = B with a square A.
    /// </summary>
    public class LUDecomposition
    {
        private readonly double[,] LU;
        private readonly int m;
        private readonly int n;
        private readonly int[] piv;
        private readonly int pivsign;

        public LUDecomposition(Matrix Arg)
        {
            m = Arg.RowCount;
            n = Arg.ColumnCount;
            double[,] A = Arg;
            LU = (double[,])A.Clone();
            piv = new int[m];
            for (int i = 0; i < m; i++)
            {
                piv[i] = i;
            }
            pivsign = 1;
            for (int k = 0; k < Math.Min(m, n); k++)
            {
                int p = k;
                for (int i = k + 1; i < m; i++)
                {
                    if (Math.Abs(LU[i, k]) > Math.Abs(LU[p, k])) p = i;
                }
                if (p != k)
                {
                    for (int j = 0; j < n; j++)
                    {
                        double t = LU[p, j]; LU[p, j] = LU[k, j]; LU[k, j] = t;
                    }
                    int tp = piv[p]; piv[p] = piv[k]; piv[k] = tp;
                    pivsign = -pivsign;
                }
                if (LU[k, k] != 0.0)
                {
                    for (int i = k + 1; i < m; i++)
                    {
                        LU[i, k] /= LU[k, k];
                        for (int j = k + 1; j < n; j++)
                        {
                            LU[i, j] -= LU[i, k] * LU[k, j];
                        }
                    }
                }
            }
        }

        public bool IsNonSingular
        {
            get
            {
                for (int j = 0; j < n; j++)
                {
                    if (LU[j, j] == 0) return false;
                }
                return true;
            }
        }

        public double Determinant()
        {
            if (m != n)
            {
                throw new ArgumentException("Matrix must be square.");
            }
            double d = pivsign;
            for (int j = 0; j < n; j++)
            {
                d *= LU[j, j];
            }
            return d;
        }

        /// <summary>
        /// X with A*X = B; B needs one row per row of A.
        /// </summary>
        public Matrix Solve(Matrix B)
        {
            if (B.RowCount != m)
            {
                throw new ArgumentException("Matrix row dimensions must agree.");
            }
            if (!IsNonSingular)
            {
                throw new SystemException("Matrix is singular.");
            }
            int nx = B.ColumnCount;
            double[,] b = B;
            double[,] X = new double[n, nx];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < nx; j++)
                {
                    X[i, j] = b[piv[i], j];
                }
            }
            for (int k = 0; k < n; k++)
            {
                for (int i = k + 1; i < n; i++)
                {
                    for (int j = 0; j < nx; j++) X[i, j] -= X[k, j] * LU[i, k];
                }
            }
            for (int k = n - 1; k >= 0; k--)
            {
                for (int j = 0; j < nx; j++) X[k, j] /= LU[k, k];
                for (int i = 0; i < k; i++)
                {
                    for (int j = 0; j < nx; j++) X[i, j] -= X[k, j] * LU[i, k];
                }
            }
            return new Matrix(X);
        }
    }
}
