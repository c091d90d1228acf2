using System;

namespace ZalriVia.Sensor.MathLibrary
{
    /// <summary>
    /// Non-linear least-squares circle fits (Levenberg-Marquardt on the geometric distances):
    /// ComputeCircle fits a circle in the plane (compass calibration: the offsets are the centre),
    /// Compute3Dcircle a circle in space (the GNSS antenna turning around the machine's swing
    /// centre: centre, plane normal and radius). Both return whether the fit converged within the
    /// given number of iterations; the ref values are written only then.
    /// </summary>
    public static class NLLSQ_Circle
    {
        private const double dRelativeTolerance = 1e-12;
        private const double dStepTolerance = 1e-10;

        /// <summary>
        /// Fits a circle to the points (daX[i], daY[i]), starting from the centre daStart and
        /// radius dStartRadius (a radius of 0 or less starts from the mean distance to the start
        /// centre). The full sample sets faAllX/faAllY the callers hand in beside the outlier-free
        /// points are not part of the fit.
        /// </summary>
        public static bool ComputeCircle(double[] daX, double[] daY, float[] faAllX, float[] faAllY, double[] daStart, double dStartRadius,
            ref double dCentreX, ref double dCentreY, ref double dRadius, int iMaxIterations)
        {
            if (daX == null || daY == null || daX.Length != daY.Length || daX.Length < 3 || daStart == null || daStart.Length < 2)
            {
                return false;
            }
            double[] p = { daStart[0], daStart[1], dStartRadius };
            if (!(p[2] > 0))
            {
                p[2] = MeanDistance(daX, daY, null, p[0], p[1], 0);
            }
            Func<double[], double[]> residuals = q =>
            {
                double[] r = new double[daX.Length];
                for (int i = 0; i < daX.Length; i++)
                {
                    r[i] = Math.Sqrt((daX[i] - q[0]) * (daX[i] - q[0]) + (daY[i] - q[1]) * (daY[i] - q[1])) - q[2];
                }
                return r;
            };
            if (!LevenbergMarquardt(residuals, p, iMaxIterations))
            {
                return false;
            }
            dCentreX = p[0];
            dCentreY = p[1];
            dRadius = Math.Abs(p[2]);
            return true;
        }

        /// <summary>
        /// Fits a circle in space to the points (daX[i], daY[i], daZ[i]). daStart is the start
        /// centre, daStartNormal the start direction of the circle's plane; with bRadiusKnown the
        /// radius stays dRadiusIncoming, otherwise it is fitted from there (0 or less: from the mean
        /// distance to the start centre). dPolarAngle is the angle of the fitted normal from +Z,
        /// dAzimuth its direction in the X-Y plane from +X, both in radians.
        /// </summary>
        public static bool Compute3Dcircle(double[] daX, double[] daY, double[] daZ, double[] daStart, double dRadiusIncoming, bool bRadiusKnown,
            double[] daStartNormal, ref double dCentreX, ref double dCentreY, ref double dCentreZ, ref double dPolarAngle, ref double dAzimuth,
            ref double dRadius, int iMaxIterations)
        {
            if (daX == null || daY == null || daZ == null || daX.Length != daY.Length || daX.Length != daZ.Length || daStart == null || daStart.Length < 3)
            {
                return false;
            }
            int iUnknowns = bRadiusKnown ? 5 : 6;
            if (2 * daX.Length < iUnknowns)
            {
                return false;
            }
            double nx = 0, ny = 0, nz = 1;
            if (daStartNormal != null && daStartNormal.Length >= 3)
            {
                double dLength = Math.Sqrt(daStartNormal[0] * daStartNormal[0] + daStartNormal[1] * daStartNormal[1] + daStartNormal[2] * daStartNormal[2]);
                if (dLength > 0)
                {
                    nx = daStartNormal[0] / dLength; ny = daStartNormal[1] / dLength; nz = daStartNormal[2] / dLength;
                }
            }
            double dStartRadius = dRadiusIncoming;
            if (!(dStartRadius > 0))
            {
                dStartRadius = MeanDistance(daX, daY, daZ, daStart[0], daStart[1], daStart[2]);
            }
            double[] p = bRadiusKnown
                ? new[] { daStart[0], daStart[1], daStart[2], Math.Acos(Math.Max(-1, Math.Min(1, nz))), Math.Atan2(ny, nx) }
                : new[] { daStart[0], daStart[1], daStart[2], Math.Acos(Math.Max(-1, Math.Min(1, nz))), Math.Atan2(ny, nx), dStartRadius };
            // Two distances per point: out of the circle's plane, and in the plane from the circle.
            Func<double[], double[]> residuals = q =>
            {
                double r = bRadiusKnown ? dRadiusIncoming : q[5];
                double sinPolar = Math.Sin(q[3]);
                double ux = sinPolar * Math.Cos(q[4]), uy = sinPolar * Math.Sin(q[4]), uz = Math.Cos(q[3]);
                double[] e = new double[2 * daX.Length];
                for (int i = 0; i < daX.Length; i++)
                {
                    double dx = daX[i] - q[0], dy = daY[i] - q[1], dz = daZ[i] - q[2];
                    double dOut = dx * ux + dy * uy + dz * uz;
                    double dIn = Math.Sqrt(Math.Max(0, dx * dx + dy * dy + dz * dz - dOut * dOut));
                    e[2 * i] = dOut;
                    e[2 * i + 1] = dIn - r;
                }
                return e;
            };
            if (!LevenbergMarquardt(residuals, p, iMaxIterations))
            {
                return false;
            }
            dCentreX = p[0];
            dCentreY = p[1];
            dCentreZ = p[2];
            dPolarAngle = p[3];
            dAzimuth = p[4];
            dRadius = bRadiusKnown ? dRadiusIncoming : Math.Abs(p[5]);
            return true;
        }

        private static double MeanDistance(double[] daX, double[] daY, double[] daZ, double cx, double cy, double cz)
        {
            double dSum = 0;
            for (int i = 0; i < daX.Length; i++)
            {
                double dz = daZ == null ? 0 : daZ[i] - cz;
                dSum += Math.Sqrt((daX[i] - cx) * (daX[i] - cx) + (daY[i] - cy) * (daY[i] - cy) + dz * dz);
            }
            return dSum / daX.Length;
        }

        private static double SumOfSquares(double[] e)
        {
            double s = 0;
            foreach (double v in e) s += v * v;
            return s;
        }

        /// <summary>
        /// Minimises the sum of squared residuals over p (changed in place), with a forward
        /// difference Jacobian. True when the cost or the step stops changing before
        /// iMaxIterations.
        /// </summary>
        private static bool LevenbergMarquardt(Func<double[], double[]> residuals, double[] p, int iMaxIterations)
        {
            int n = p.Length;
            double[] e = residuals(p);
            double dCost = SumOfSquares(e);
            if (double.IsNaN(dCost) || double.IsInfinity(dCost))
            {
                return false;
            }
            double dLambda = 1e-3;
            for (int iteration = 0; iteration < iMaxIterations; iteration++)
            {
                int m = e.Length;
                double[,] J = new double[m, n];
                for (int j = 0; j < n; j++)
                {
                    double h = 1e-7 * Math.Max(1, Math.Abs(p[j]));
                    double dKeep = p[j];
                    p[j] = dKeep + h;
                    double[] eh = residuals(p);
                    p[j] = dKeep;
                    for (int i = 0; i < m; i++) J[i, j] = (eh[i] - e[i]) / h;
                }
                double[,] A = new double[n, n];
                double[] g = new double[n];
                for (int a = 0; a < n; a++)
                {
                    for (int i = 0; i < m; i++) g[a] += J[i, a] * e[i];
                    for (int b = 0; b < n; b++)
                    {
                        double s = 0;
                        for (int i = 0; i < m; i++) s += J[i, a] * J[i, b];
                        A[a, b] = s;
                    }
                }
                bool bStepTaken = false;
                while (!bStepTaken)
                {
                    double[,] M = (double[,])A.Clone();
                    for (int a = 0; a < n; a++) M[a, a] += dLambda * Math.Max(A[a, a], 1e-12);
                    double[] step = Solve(M, g);
                    if (step == null)
                    {
                        dLambda *= 10;
                        if (dLambda > 1e12) return false;
                        continue;
                    }
                    double[] pNew = new double[n];
                    double dStepNorm = 0, dParameterNorm = 0;
                    for (int a = 0; a < n; a++)
                    {
                        pNew[a] = p[a] - step[a];
                        dStepNorm += step[a] * step[a];
                        dParameterNorm += p[a] * p[a];
                    }
                    double[] eNew = residuals(pNew);
                    double dNewCost = SumOfSquares(eNew);
                    if (!double.IsNaN(dNewCost) && dNewCost <= dCost)
                    {
                        bool bDone = dCost - dNewCost <= dRelativeTolerance * Math.Max(dCost, 1e-300)
                                     || Math.Sqrt(dStepNorm) <= dStepTolerance * (Math.Sqrt(dParameterNorm) + dStepTolerance);
                        Array.Copy(pNew, p, n);
                        e = eNew;
                        dCost = dNewCost;
                        dLambda = Math.Max(dLambda / 10, 1e-15);
                        bStepTaken = true;
                        if (bDone) return true;
                    }
                    else
                    {
                        dLambda *= 10;
                        if (dLambda > 1e12)
                        {
                            // No step lowers the cost any more: p is at the minimum.
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gaussian elimination with partial pivoting; null when the system is singular.
        /// </summary>
        private static double[] Solve(double[,] M, double[] b)
        {
            int n = b.Length;
            double[,] a = (double[,])M.Clone();
            double[] x = (double[])b.Clone();
            for (int c = 0; c < n; c++)
            {
                int iPivot = c;
                for (int r = c + 1; r < n; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[iPivot, c])) iPivot = r;
                if (Math.Abs(a[iPivot, c]) < 1e-300) return null;
                if (iPivot != c)
                {
                    for (int k = 0; k < n; k++) { double t = a[c, k]; a[c, k] = a[iPivot, k]; a[iPivot, k] = t; }
                    double tb = x[c]; x[c] = x[iPivot]; x[iPivot] = tb;
                }
                for (int r = c + 1; r < n; r++)
                {
                    double f = a[r, c] / a[c, c];
                    for (int k = c; k < n; k++) a[r, k] -= f * a[c, k];
                    x[r] -= f * x[c];
                }
            }
            for (int r = n - 1; r >= 0; r--)
            {
                double s = x[r];
                for (int k = r + 1; k < n; k++) s -= a[r, k] * x[k];
                x[r] = s / a[r, r];
            }
            return x;
        }
    }
}
