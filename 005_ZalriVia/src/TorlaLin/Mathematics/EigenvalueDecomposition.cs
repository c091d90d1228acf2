using System;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Mathematics
{
    /// <summary>
    /// Eigenvalues and eigenvectors of a symmetric matrix by cyclic Jacobi rotations:
    /// A = V*D*V' with the eigenvalues in RealEigenvalues (ascending) and the eigenvectors as the
    /// columns of V. Only the lower triangle of A is read.
    /// </summary>
    public class EigenvalueDecomposition
    {
        private readonly double[] d;
        private readonly double[,] V;

        public EigenvalueDecomposition(Matrix Arg)
        {
            int n = Arg.RowCount;
            if (Arg.ColumnCount != n)
            {
                throw new ArgumentException("Matrix must be square.");
            }
            double[,] source = Arg;
            double[,] a = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    a[i, j] = a[j, i] = source[i, j];
                }
            }
            V = new double[n, n];
            for (int i = 0; i < n; i++) V[i, i] = 1.0;
            for (int sweep = 0; sweep < 100; sweep++)
            {
                double off = 0;
                for (int p = 0; p < n; p++)
                {
                    for (int q = p + 1; q < n; q++) off += a[p, q] * a[p, q];
                }
                if (off < 1e-30) break;
                for (int p = 0; p < n; p++)
                {
                    for (int q = p + 1; q < n; q++)
                    {
                        if (a[p, q] == 0) continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
                        for (int k = 0; k < n; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = c * akp - s * akq;
                            a[k, q] = s * akp + c * akq;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = c * apk - s * aqk;
                            a[q, k] = s * apk + c * aqk;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double vkp = V[k, p], vkq = V[k, q];
                            V[k, p] = c * vkp - s * vkq;
                            V[k, q] = s * vkp + c * vkq;
                        }
                    }
                }
            }
            d = new double[n];
            for (int i = 0; i < n; i++) d[i] = a[i, i];
            // Ascending order, the eigenvector columns following their values.
            for (int i = 0; i < n - 1; i++)
            {
                int k = i;
                for (int j = i + 1; j < n; j++) if (d[j] < d[k]) k = j;
                if (k == i) continue;
                double tmp = d[i]; d[i] = d[k]; d[k] = tmp;
                for (int r = 0; r < n; r++) { tmp = V[r, i]; V[r, i] = V[r, k]; V[r, k] = tmp; }
            }
        }

        public double[] RealEigenvalues
        {
            get { return (double[])d.Clone(); }
        }

        public Matrix GetV()
        {
            return new Matrix((double[,])V.Clone());
        }
    }
}
