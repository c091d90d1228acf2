using System;

namespace ZalriVia.Sensor.MathLibrary
{
    /// <summary>
    /// Non-linear least squares fit of a circle (Gauss-Newton on the distance of each point to
    /// the circle), as the compass calibration uses it to find the centre (the hard-iron offset)
    /// and radius of the measured compass values.
    /// </summary>
    internal static class NLLSQ_Circle
    {
        /// <summary>
        /// Fits the circle to the points xFit/yFit, starting from the given centre and radius.
        /// xAll/yAll are every measured point, outliers included; the fit uses only the points
        /// left after the outliers were taken out. Returns true when the steps became negligible
        /// within maxIterations; the ref values then hold the fitted centre and radius.
        /// </summary>
        internal static bool ComputeCircle(double[] xFit, double[] yFit, float[] xAll, float[] yAll,
            double[] startCentre, double startRadius, ref double xCentre, ref double yCentre, ref double radius, int maxIterations)
        {
            if (xFit == null || yFit == null || xFit.Length != yFit.Length || xFit.Length < 3)
                return false;

            double a = startCentre[0], b = startCentre[1], r = startRadius;
            for (int iteration = 0; iteration < maxIterations; iteration++)
            {
                // Normal equations (J^T J) step = -J^T residual, J row = d(distance - r)/d(a, b, r).
                double[,] n = new double[3, 3];
                double[] g = new double[3];
                for (int i = 0; i < xFit.Length; i++)
                {
                    double dx = xFit[i] - a, dy = yFit[i] - b;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d == 0.0)
                        continue;
                    double[] j = { -dx / d, -dy / d, -1.0 };
                    double residual = d - r;
                    for (int p = 0; p < 3; p++)
                    {
                        g[p] -= j[p] * residual;
                        for (int q = 0; q < 3; q++)
                            n[p, q] += j[p] * j[q];
                    }
                }

                double[] step;
                if (!Solve3(n, g, out step))
                    return false;
                a += step[0];
                b += step[1];
                r += step[2];
                if (double.IsNaN(a) || double.IsNaN(b) || double.IsNaN(r) || double.IsInfinity(r))
                    return false;

                if (Math.Abs(step[0]) + Math.Abs(step[1]) + Math.Abs(step[2]) < 1e-9 * (1.0 + Math.Abs(r)))
                {
                    xCentre = a;
                    yCentre = b;
                    radius = Math.Abs(r);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Gaussian elimination with partial pivoting on a 3 x 3 system.</summary>
        private static bool Solve3(double[,] m, double[] v, out double[] x)
        {
            double[,] a = (double[,])m.Clone();
            double[] b = (double[])v.Clone();
            x = new double[3];
            for (int col = 0; col < 3; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 3; row++)
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                        pivot = row;
                if (Math.Abs(a[pivot, col]) < 1e-15)
                    return false;
                for (int k = 0; k < 3; k++)
                {
                    double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                }
                double tb = b[col]; b[col] = b[pivot]; b[pivot] = tb;
                for (int row = col + 1; row < 3; row++)
                {
                    double f = a[row, col] / a[col, col];
                    for (int k = col; k < 3; k++)
                        a[row, k] -= f * a[col, k];
                    b[row] -= f * b[col];
                }
            }
            for (int row = 2; row >= 0; row--)
            {
                double s = b[row];
                for (int k = row + 1; k < 3; k++)
                    s -= a[row, k] * x[k];
                x[row] = s / a[row, row];
            }
            return true;
        }
    }
}
