using System;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Mathematics
{
    /// <summary>
    /// QR factor A = Q*R of an m x n matrix (m at least n) by Householder reflections, for the
    /// least-squares solution of A*X = B.
    /// </summary>
    public class QRDecomposition
    {
        private readonly double[,] QR;
        private readonly int m;
        private readonly int n;
        private readonly double[] Rdiag;

        public QRDecomposition(Matrix Arg)
        {
            m = Arg.RowCount;
            n = Arg.ColumnCount;
            double[,] A = Arg;
            QR = (double[,])A.Clone();
            Rdiag = new double[n];
            for (int k = 0; k < n; k++)
            {
                double nrm = 0;
                for (int i = k; i < m; i++)
                {
                    nrm = Hypot(nrm, QR[i, k]);
                }
                if (nrm != 0.0)
                {
                    if (QR[k, k] < 0) nrm = -nrm;
                    for (int i = k; i < m; i++) QR[i, k] /= nrm;
                    QR[k, k] += 1.0;
                    for (int j = k + 1; j < n; j++)
                    {
                        double s = 0.0;
                        for (int i = k; i < m; i++) s += QR[i, k] * QR[i, j];
                        s = -s / QR[k, k];
                        for (int i = k; i < m; i++) QR[i, j] += s * QR[i, k];
                    }
                }
                Rdiag[k] = -nrm;
            }
        }

        private static double Hypot(double a, double b)
        {
            return Math.Sqrt(a * a + b * b);
        }

        public bool IsFullRank
        {
            get
            {
                for (int j = 0; j < n; j++)
                {
                    if (Rdiag[j] == 0) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// X minimising |A*X - B|; B needs one row per row of A.
        /// </summary>
        public Matrix Solve(Matrix B)
        {
            if (B.RowCount != m)
            {
                throw new ArgumentException("Matrix row dimensions must agree.");
            }
            if (!IsFullRank)
            {
                throw new SystemException("Matrix is rank deficient.");
            }
            int nx = B.ColumnCount;
            double[,] X = (double[,])((double[,])B).Clone();
            for (int k = 0; k < n; k++)
            {
                for (int j = 0; j < nx; j++)
                {
                    double s = 0.0;
                    for (int i = k; i < m; i++) s += QR[i, k] * X[i, j];
                    s = -s / QR[k, k];
                    for (int i = k; i < m; i++) X[i, j] += s * QR[i, k];
                }
            }
            for (int k = n - 1; k >= 0; k--)
            {
                for (int j = 0; j < nx; j++) X[k, j] /= Rdiag[k];
                for (int i = 0; i < k; i++)
                {
                    for (int j = 0; j < nx; j++) X[i, j] -= X[k, j] * QR[i, k];
                }
            }
            double[,] result = new double[n, nx];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < nx; j++) result[i, j] = X[i, j];
            }
            return new Matrix(result);
        }
    }
}
