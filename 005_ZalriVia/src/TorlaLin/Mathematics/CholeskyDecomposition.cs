/*
 * Factors a symmetric positive definite matrix A into a lower triangular L with A = L·Lᵀ and uses
 * it to solve A·X = B. The constructor builds L row by row and sets IsSPD. Solve checks that flag,
 * then runs a forward and then a backward substitution on a copy of B.
 */
using System;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Mathematics
{
    public class CholeskyDecomposition
    {
        double[,] L;
        bool isspd;

        /// <summary>
        /// Dimension of L, equal to the input's row count.
        /// </summary>
        private int n
        {
            get
            {
                return L.GetLength(0);
            }
        }

        /// <summary>
        /// For each row j, L[j,k] = (A[j,k] - sum of L[k,i]·L[j,i]) / L[k,k] for k &lt; j, then
        /// L[j,j] = sqrt(A[j,j] - sum of squares). Example: A = [[4,2],[2,3]] gives L00 = 2, L10 =
        /// 1 and L11 = sqrt(2). Symmetry is tested with exact equality, and a non-positive diagonal
        /// remainder clears IsSPD and leaves 0 on the diagonal.
        /// </summary>
        public CholeskyDecomposition(Matrix Arg)
        {
            double[,] A = (double[,])Arg;

            L = new double[Arg.RowCount, Arg.RowCount];
            // A non-square matrix is flagged as not SPD at once but still factored on the rows its columns cover.
            isspd = (Arg.ColumnCount == n);

            for (int j = 0; j < System.Math.Min(n, Arg.ColumnCount); j++)
            {
                double d = 0.0;
                for (int k = 0; k < j; k++)
                {
                    double s = 0.0;
                    for (int i = 0; i < k; i++)
                    {
                        s += L[k, i] * L[j, i];
                    }
                    L[j, k] = s = (A[j, k] - s) / L[k, k];
                    d = d + s * s;
                    isspd = isspd && (A[k, j] == A[j, k]);
                }
                d = A[j, j] - d;
                isspd = isspd && (d > 0.0);
                L[j, j] = System.Math.Sqrt(System.Math.Max(d, 0.0));
                for (int k = j + 1; k < n; k++)
                {
                    L[j, k] = 0.0;
                }
            }
        }

        public bool IsSPD
        {
            get
            {
                return isspd;
            }
        }
        // Return triangular factor.
        public Matrix GetL()
        {
            return new Matrix(L);
        }

        /* ------------------------
           Public Methods
         * ------------------------ */

        public Matrix Solve(Matrix B)
        {
            // B must have as many rows as A; each of its columns is solved independently.
            if (B.RowCount != n)
            {
                throw new System.ArgumentException("Matrix row dimensions must agree.");
            }
            if (!isspd)
            {
                throw new System.SystemException("Matrix is not symmetric positive definite.");
            }

            // Copy right hand side.
            double[,] X = (double[,])B.Clone();
            // The forward pass solves L·Y = B from the top down and the backward pass solves Lᵀ·X
            // = Y from the bottom up, both in place in X.
            int nx = B.ColumnCount;

            // Solve L*Y = B;
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < nx; i++)
                {
                    X[k, i] /= L[k, k];
                }
                for (int j = k + 1; j < n; j++)
                {
                    for (int i = 0; i < nx; i++)
                    {
                        X[j, i] -= X[k, i] * L[j, k];
                    }
                }
            }

            // Solve L'*X = Y;
            for (int k = n - 1; k >= 0; k--)
            {
                for (int i = 0; i < nx; i++)
                {
                    X[k, i] /= L[k, k];
                }
                for (int j = 0; j < k; j++)
                {
                    for (int i = 0; i < nx; i++)
                    {
                        X[j, i] -= X[k, i] * L[k, j];
                    }
                }
            }

            return new Matrix(X);
        }
    }
}
