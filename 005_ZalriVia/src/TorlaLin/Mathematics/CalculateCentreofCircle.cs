/*
 * Collects six GPS positions that lie farther apart than a minimum spacing and fits a circle of
 * known radius through them. Each position enters through
 * SetArraysToCalculateCentreWithNewestGPSPosition, which first measures the new point's distance
 * to every stored point. While empty slots remain it fills them in order; once all six are set it
 * replaces slots in rotation, by age or by nearness, or appends a slot when the main menu form's
 * bExpand is set. bReasonToCalculate is raised when the point set changes in a way that calls for
 * a new fit. CalculateCircleCentre takes a start guess from linear elimination, or from
 * vPreviousCentreOfSpehere when bCircleCentreFound is set, and refines it with
 * NLLSQ_Circle.Compute3Dcircle. Every stored point carries an arrival number so the oldest can be
 * found, and these numbers are rebased after 20000 positions.
 */
using ZalriVia.Business.Kinematics;
using System;
using TorlaLin.Forms.MainMenu;
using NLLSQ_Circle = ZalriVia.Sensor.MathLibrary.NLLSQ_Circle;

namespace TorlaLin.Mathematics
{
    public class CalculateCentreOfCircle
    {
        /// <summary>
        /// Four coefficients of one plane equation X*x + Y*y + Z*z + W = 0, used as a row by the
        /// elimination in CalculateCircleCentre.
        /// </summary>
        struct dVector4
        {
            public double X;
            public double Y;
            public double Z;
            public double W;
        }

        /// <summary>
        /// Filled by reference from Compute3Dcircle.
        /// </summary>
        private double alpha, beta;

        /// <summary>
        /// Radius written back by Compute3Dcircle.
        /// </summary>
        public double radius;

        /// <summary>
        /// Arrival number (the iCounter value) of the point in each slot of
        /// vFiveVectorsToCalculateMiddles; a smaller number means an older point, and values become
        /// zero or negative after a rebase.
        /// </summary>
        private int[] iGPSPositionNumberInLines;

        /// <summary>
        /// Raised when a sixth point completes the set or a stored point is replaced; cleared while
        /// slots are still filling or when a rotation swap is refused.
        /// </summary>
        public bool bReasonToCalculate = false;
        private readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// Last position passed in; CalculateCircleCentre measures its distance to the start guess,
        /// and ExpandVectorArray appends it.
        /// </summary>
        private dVector3 dNewestGPSPos;

        /// <summary>
        /// Start guess used in place of the elimination while bCircleCentreFound is set; this class
        /// only reads it.
        /// </summary>
        public dVector3 vPreviousCentreOfSpehere;


        /// <summary>
        /// Stored points, six slots after a reset, each NaN until filled; ExpandVectorArray can
        /// make the array longer.
        /// </summary>
        public dVector3[] vFiveVectorsToCalculateMiddles;

        /// <summary>
        /// Result of Compute3Dcircle; reset to a default dVector3 by ResetVectorsToCalculate and
        /// left unchanged when the radius gate skips the fit.
        /// </summary>
        public dVector3 vCentreOfSpehere;

        /// <summary>
        /// Distance from the newest position to each slot, index-aligned with
        /// vFiveVectorsToCalculateMiddles; NaN for a slot that still holds NaN.
        /// </summary>
        private double[] fDistanceFromNewGPSPoints;

        public bool bCircleCentreFound = false;

        /// <summary>
        /// Running arrival number, raised once per incoming position and reset to 1 once it passes
        /// iMaximumAllowedToCount.
        /// </summary>
        private int iCounter = 0;

        /// <summary>
        /// Fill state: values 0 to 5 name the next empty slot, and 6 means all slots are set and
        /// replacement runs in rotation.
        /// </summary>
        public int iCounterResetWhenMiddleFound = 0;
        /// <summary>
        /// Next slot that SwapWhenTryingToFindNewCentre may overwrite, cycling from 0 to 5.
        /// </summary>
        public int iVectorToSwap = 0;

        //declared for the "simple formula"
        private readonly dVector4[] BjornsVector4;
        /// <summary>
        /// Components of the start guess produced by the elimination.
        /// </summary>
        double ZValue;
        double YValue;
        double XValue;
        private readonly double dKnownRadius;
        /// <summary>
        /// Largest allowed gap between the known radius and the newest position's distance to the
        /// start guess before the fit is attempted.
        /// </summary>
        private readonly double dLimitBeforeComputing3d = 10;

        /// <summary>
        /// The constructor replaces this initial value with the circumference divided by 30.
        /// </summary>
        public double dMinimumDistanceFromOtherVectors = 0.2f;

        /// <summary>
        /// Arrival count above which the stamps are rebased.
        /// </summary>
        private readonly int iMaximumAllowedToCount = 20000;
        /// <summary>
        /// Per-axis copies of the stored points, handed to Compute3Dcircle.
        /// </summary>
        double[] Bjorns_XArray;
        double[] Bjorns_YArray;
        double[] Bjorns_ZArray;
        public bool bRadiusKnown = true;


        /// <summary>
        /// Fixed plane normal along the Z axis, passed to Compute3Dcircle.
        /// </summary>
        private readonly double[] n0hat = new double[] { 0d, 0d, 1d };
        /// <summary>
        /// Start centre for Compute3Dcircle, taken from the elimination or from the previous
        /// centre.
        /// </summary>
        private double[] x0y0z0hat = new double[3];
        /// <summary>
        /// Row scale factor, reused by each elimination step.
        /// </summary>
        double dToMultiply;

        public CalculateCentreOfCircle(double dKnownRadiusIncoming, MainMenuForm mainMenuFormIncoming)
        {
            dKnownRadius = dKnownRadiusIncoming;
            mainMenuForm = mainMenuFormIncoming;
            // Example: a radius of 15 gives 2*pi*15/30, about 3.14, as the spacing between stored
            // points.
            dMinimumDistanceFromOtherVectors = ((dKnownRadiusIncoming * Math.PI * 2) / 30);
            // Runs before BjornsVector4 is allocated; it touches only the point, distance and
            // stamp arrays.
            ResetVectorsToCalculate();

            BjornsVector4 = new dVector4[4];
            BjornsVector4[0] = new dVector4();
            BjornsVector4[1] = new dVector4();
            BjornsVector4[2] = new dVector4();
            BjornsVector4[3] = new dVector4();
        }

        /// <summary>
        /// Empties all six slots to NaN, zeroes the distances and stamps, and clears the centre; it
        /// does not touch iCounterResetWhenMiddleFound, iVectorToSwap or bCircleCentreFound.
        /// </summary>
        public void ResetVectorsToCalculate()
        {
            iGPSPositionNumberInLines = new int[6] { 0, 0, 0, 0, 0, 0 };
            fDistanceFromNewGPSPoints = new double[6] { 0, 0, 0, 0, 0, 0 };

            vFiveVectorsToCalculateMiddles = new dVector3[6];
            vFiveVectorsToCalculateMiddles[0] = new dVector3(double.NaN, double.NaN, double.NaN);
            vFiveVectorsToCalculateMiddles[1] = new dVector3(double.NaN, double.NaN, double.NaN);
            vFiveVectorsToCalculateMiddles[2] = new dVector3(double.NaN, double.NaN, double.NaN);
            vFiveVectorsToCalculateMiddles[3] = new dVector3(double.NaN, double.NaN, double.NaN);
            vFiveVectorsToCalculateMiddles[4] = new dVector3(double.NaN, double.NaN, double.NaN);
            vFiveVectorsToCalculateMiddles[5] = new dVector3(double.NaN, double.NaN, double.NaN);
            vCentreOfSpehere = new dVector3();
        }

        /// <summary>
        /// Reads slots 0, 1, 2, 3 and 5 in the elimination; slot 4 enters the guess only through
        /// the Z mean. It then runs the nonlinear fit if the newest position lies near the known
        /// radius from the guess.
        /// </summary>
        public void CalculateCircleCentre()
        {
            // Each row equates the squared distances from the centre c to point 0 and to point k:
            // 2(pk - p0)·c + |p0|² - |pk|² = 0, stored as X, Y, Z and W. Rows 0 and 2 use point 3,
            // row 1 uses point 2, and row 3 uses point 5.
            if (!bCircleCentreFound)
            {
                //Start by calculate the parameters. This is pretty straight forward, but with some long lines.
                //Values X, Y, Z and W needs to be different for all rows in ResultMatrix!
                BjornsVector4[0].X = (-2 * vFiveVectorsToCalculateMiddles[0].X + 2 * vFiveVectorsToCalculateMiddles[3].X);
                BjornsVector4[0].Y = (-2 * vFiveVectorsToCalculateMiddles[0].Y + 2 * vFiveVectorsToCalculateMiddles[3].Y);
                BjornsVector4[0].Z = (-2 * vFiveVectorsToCalculateMiddles[0].Z + 2 * vFiveVectorsToCalculateMiddles[3].Z);
                BjornsVector4[0].W = (vFiveVectorsToCalculateMiddles[0].X * vFiveVectorsToCalculateMiddles[0].X + vFiveVectorsToCalculateMiddles[0].Y * vFiveVectorsToCalculateMiddles[0].Y + vFiveVectorsToCalculateMiddles[0].Z * vFiveVectorsToCalculateMiddles[0].Z -
                                       vFiveVectorsToCalculateMiddles[3].X * vFiveVectorsToCalculateMiddles[3].X - vFiveVectorsToCalculateMiddles[3].Y * vFiveVectorsToCalculateMiddles[3].Y - vFiveVectorsToCalculateMiddles[3].Z * vFiveVectorsToCalculateMiddles[3].Z);

                BjornsVector4[1].X = (-2 * vFiveVectorsToCalculateMiddles[0].X + 2 * vFiveVectorsToCalculateMiddles[2].X);
                BjornsVector4[1].Y = (-2 * vFiveVectorsToCalculateMiddles[0].Y + 2 * vFiveVectorsToCalculateMiddles[2].Y);
                BjornsVector4[1].Z = (-2 * vFiveVectorsToCalculateMiddles[0].Z + 2 * vFiveVectorsToCalculateMiddles[2].Z);
                BjornsVector4[1].W = (vFiveVectorsToCalculateMiddles[0].X * vFiveVectorsToCalculateMiddles[0].X + vFiveVectorsToCalculateMiddles[0].Y * vFiveVectorsToCalculateMiddles[0].Y + vFiveVectorsToCalculateMiddles[0].Z * vFiveVectorsToCalculateMiddles[0].Z -
                                       vFiveVectorsToCalculateMiddles[2].X * vFiveVectorsToCalculateMiddles[2].X - vFiveVectorsToCalculateMiddles[2].Y * vFiveVectorsToCalculateMiddles[2].Y - vFiveVectorsToCalculateMiddles[2].Z * vFiveVectorsToCalculateMiddles[2].Z);

                BjornsVector4[2].X = (-2 * vFiveVectorsToCalculateMiddles[0].X + 2 * vFiveVectorsToCalculateMiddles[3].X);
                BjornsVector4[2].Y = (-2 * vFiveVectorsToCalculateMiddles[0].Y + 2 * vFiveVectorsToCalculateMiddles[3].Y);
                BjornsVector4[2].Z = (-2 * vFiveVectorsToCalculateMiddles[0].Z + 2 * vFiveVectorsToCalculateMiddles[3].Z);
                BjornsVector4[2].W = (vFiveVectorsToCalculateMiddles[0].X * vFiveVectorsToCalculateMiddles[0].X + vFiveVectorsToCalculateMiddles[0].Y * vFiveVectorsToCalculateMiddles[0].Y + vFiveVectorsToCalculateMiddles[0].Z * vFiveVectorsToCalculateMiddles[0].Z -
                                       vFiveVectorsToCalculateMiddles[3].X * vFiveVectorsToCalculateMiddles[3].X - vFiveVectorsToCalculateMiddles[3].Y * vFiveVectorsToCalculateMiddles[3].Y - vFiveVectorsToCalculateMiddles[3].Z * vFiveVectorsToCalculateMiddles[3].Z);

                BjornsVector4[3].X = (-2 * vFiveVectorsToCalculateMiddles[0].X + 2 * vFiveVectorsToCalculateMiddles[5].X);
                BjornsVector4[3].Y = (-2 * vFiveVectorsToCalculateMiddles[0].Y + 2 * vFiveVectorsToCalculateMiddles[5].Y);
                BjornsVector4[3].Z = (-2 * vFiveVectorsToCalculateMiddles[0].Z + 2 * vFiveVectorsToCalculateMiddles[5].Z);
                BjornsVector4[3].W = (vFiveVectorsToCalculateMiddles[0].X * vFiveVectorsToCalculateMiddles[0].X + vFiveVectorsToCalculateMiddles[0].Y * vFiveVectorsToCalculateMiddles[0].Y + vFiveVectorsToCalculateMiddles[0].Z * vFiveVectorsToCalculateMiddles[0].Z -
                                       vFiveVectorsToCalculateMiddles[5].X * vFiveVectorsToCalculateMiddles[5].X - vFiveVectorsToCalculateMiddles[5].Y * vFiveVectorsToCalculateMiddles[5].Y - vFiveVectorsToCalculateMiddles[5].Z * vFiveVectorsToCalculateMiddles[5].Z);

                //Edit the four rows store earlier (in Example ResultMatrix)
                dToMultiply = BjornsVector4[1].X / BjornsVector4[0].X;
                // Scaling row 0 by row1.X/row0.X makes its X equal row 1's, so the subtraction
                // below clears X from row 0; a zero X in row 0 gives infinity or NaN here.
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;

                //Substract the two rows ( one and two)
                BjornsVector4[0].X = BjornsVector4[0].X - BjornsVector4[1].X;
                BjornsVector4[0].Y = BjornsVector4[0].Y - BjornsVector4[1].Y;
                BjornsVector4[0].Z = BjornsVector4[0].Z - BjornsVector4[1].Z;
                BjornsVector4[0].W = BjornsVector4[0].W - BjornsVector4[1].W;

                //Edit the four rows 
                dToMultiply = BjornsVector4[3].X / BjornsVector4[2].X;
                // The same step for rows 2 and 3: after the subtraction, row 2 holds only Y, Z and
                // W, which is what fixes Y below.
                BjornsVector4[2].X = BjornsVector4[2].X * dToMultiply;
                BjornsVector4[2].Y = BjornsVector4[2].Y * dToMultiply;
                BjornsVector4[2].Z = BjornsVector4[2].Z * dToMultiply;
                BjornsVector4[2].W = BjornsVector4[2].W * dToMultiply;

                //Substract the two rows ( three and four)
                BjornsVector4[2].X = BjornsVector4[2].X - BjornsVector4[3].X;
                BjornsVector4[2].Y = BjornsVector4[2].Y - BjornsVector4[3].Y;
                BjornsVector4[2].Z = BjornsVector4[2].Z - BjornsVector4[3].Z;
                BjornsVector4[2].W = BjornsVector4[2].W - BjornsVector4[3].W;

                //Edit the the second last row, 
                dToMultiply = BjornsVector4[2].Y / BjornsVector4[0].Y;
                // Scales row 0 so its Y matches row 2's; the subtraction then clears Y from row 0
                // as well.
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;

                //Substract the two rows ( four and two)
                BjornsVector4[0].X = BjornsVector4[0].X - BjornsVector4[2].X;
                BjornsVector4[0].Y = BjornsVector4[0].Y - BjornsVector4[2].Y;
                BjornsVector4[0].Z = BjornsVector4[0].Z - BjornsVector4[2].Z;
                BjornsVector4[0].W = BjornsVector4[0].W - BjornsVector4[2].W;


                // Z is not solved; it is set to the mean Z of all stored points, including any
                // appended by ExpandVectorArray, and a single NaN slot makes the mean NaN.
                ZValue = 0;
                for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
                {
                    ZValue = vFiveVectorsToCalculateMiddles[i].Z + ZValue;
                }

                ZValue = ZValue / (vFiveVectorsToCalculateMiddles.Length);
                // With X cleared, row 2 reads Y2*y + Z2*z + W2 = 0, solved here for y using the
                // mean Z.
                YValue = (-BjornsVector4[2].Z * ZValue - BjornsVector4[2].W) / BjornsVector4[2].Y;

                // Row 0 is rebuilt from points 0 and 1 and scaled so that X is 1, which gives x =
                // -Y*y - Z*z - W. Example: row (2, 4, 0, -10) scales to (1, 2, 0, -5), and with y
                // = 1, x = -2 + 5 = 3.
                BjornsVector4[0].X = (-2 * vFiveVectorsToCalculateMiddles[0].X + 2 * vFiveVectorsToCalculateMiddles[1].X);
                BjornsVector4[0].Y = (-2 * vFiveVectorsToCalculateMiddles[0].Y + 2 * vFiveVectorsToCalculateMiddles[1].Y);
                BjornsVector4[0].Z = (-2 * vFiveVectorsToCalculateMiddles[0].Z + 2 * vFiveVectorsToCalculateMiddles[1].Z);
                BjornsVector4[0].W = (vFiveVectorsToCalculateMiddles[0].X * vFiveVectorsToCalculateMiddles[0].X + vFiveVectorsToCalculateMiddles[0].Y * vFiveVectorsToCalculateMiddles[0].Y + vFiveVectorsToCalculateMiddles[0].Z * vFiveVectorsToCalculateMiddles[0].Z -
                                       vFiveVectorsToCalculateMiddles[1].X * vFiveVectorsToCalculateMiddles[1].X - vFiveVectorsToCalculateMiddles[1].Y * vFiveVectorsToCalculateMiddles[1].Y - vFiveVectorsToCalculateMiddles[1].Z * vFiveVectorsToCalculateMiddles[1].Z);

                dToMultiply = 1 / BjornsVector4[0].X;
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;

                XValue = -BjornsVector4[0].Y * YValue - BjornsVector4[0].Z * ZValue - BjornsVector4[0].W;


                x0y0z0hat = new double[3] {XValue ,YValue ,ZValue };
            }
            else
            {
                // With a centre already found, the previous centre replaces the elimination as the
                // start guess.
                x0y0z0hat[0] = vPreviousCentreOfSpehere.X;
                x0y0z0hat[1] = vPreviousCentreOfSpehere.Y;
                x0y0z0hat[2] = vPreviousCentreOfSpehere.Z;
            }

            // The arrays are sized from the current slot count, so appended points also enter the
            // fit.
            Bjorns_XArray = new double[vFiveVectorsToCalculateMiddles.Length + 0];
            Bjorns_YArray = new double[vFiveVectorsToCalculateMiddles.Length + 0];
            Bjorns_ZArray = new double[vFiveVectorsToCalculateMiddles.Length + 0];

            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                Bjorns_XArray[i] = vFiveVectorsToCalculateMiddles[i].X;
                Bjorns_YArray[i] = vFiveVectorsToCalculateMiddles[i].Y;
                Bjorns_ZArray[i] = vFiveVectorsToCalculateMiddles[i].Z;
            }

            //3D computing's meaningless when distance between current position and x0y0z0
            // is much larger or smaller then radius
            if (Math.Abs((dVector3.Subtract(dNewestGPSPos, x0y0z0hat[0], x0y0z0hat[1], x0y0z0hat[2])).Length() - dKnownRadius) < dLimitBeforeComputing3d)
            {
                // The fit runs only if the newest position's distance to the start guess is within
                // 10 of the known radius. Example: radius 20 and distance 27 give 7, so the fit
                // runs; distance 35 gives 15, so vCentreOfSpehere keeps its old value. Results
                // return by reference into vCentreOfSpehere, alpha, beta and radius.
                NLLSQ_Circle.Compute3Dcircle(Bjorns_XArray, Bjorns_YArray, Bjorns_ZArray, x0y0z0hat, dKnownRadius, bRadiusKnown, n0hat, ref vCentreOfSpehere.X, ref vCentreOfSpehere.Y, ref vCentreOfSpehere.Z, ref alpha, ref beta, ref radius, 100);
            }
        }

        /// <summary>
        /// Called once per GPS position. It updates the arrival number and distances first, then
        /// fills or rotates slots while bCircleCentreFound is false, or runs the found-centre
        /// replacement otherwise.
        /// </summary>
        public void SetArraysToCalculateCentreWithNewestGPSPosition(dVector3 vNewGPSPosition)
        {
            iCounter++;
            dNewestGPSPos = vNewGPSPosition;
            // After more than 20000 positions the stamps are rebased so they keep their order, and
            // iCounter restarts at 1.
            if (iCounter > iMaximumAllowedToCount)
            {
                SetNumberReceivedToZeroOrLess();
            }

            // The distances must be fresh before any case below compares them.
            fCalculateDistanceFromVectorsInUse(vNewGPSPosition);

            if (!bCircleCentreFound)
            {
                switch (iCounterResetWhenMiddleFound)
                {
                    // The first point is taken without a spacing test.
                    case 0:
                        bReasonToCalculate = false;
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iCounterResetWhenMiddleFound++;
                        break;
                    case 1:
                        bReasonToCalculate = false;
                        // Cases 1 to 5 accept the point only if it lies farther than the minimum
                        // spacing from every filled slot; a rejected point is dropped and the
                        // state stays. Cases 0 to 2 clear bReasonToCalculate on every call, while
                        // cases 3 and 4 clear it only on acceptance.
                        if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors)
                        {
                            SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                            iCounterResetWhenMiddleFound++;
                        }
                        break;
                    case 2:
                        bReasonToCalculate = false;
                        if ((fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors))
                        {
                            SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                            iCounterResetWhenMiddleFound++;
                        }
                        break;
                    case 3:
                        if ((fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors))
                        {
                            bReasonToCalculate = false;

                            SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);

                            iCounterResetWhenMiddleFound++;
                        }
                        break;
                    case 4:
                        if ((fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[3] > dMinimumDistanceFromOtherVectors))
                        {
                            bReasonToCalculate = false;

                            SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                            iVectorToSwap = 0;

                            iCounterResetWhenMiddleFound++;
                        }
                        break;
                    case 5:
                        if ((fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[3] > dMinimumDistanceFromOtherVectors) &&
                                    (fDistanceFromNewGPSPoints[4] > dMinimumDistanceFromOtherVectors))
                        {
                            // Filling slot 5 is the first moment all six points exist, so the flag
                            // is raised here.
                            bReasonToCalculate = true;

                            SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                            iVectorToSwap = 0;
                            iCounterResetWhenMiddleFound++;
                        }
                        break;
                    case 6:
                        // All slots are full, so new points now replace slots in rotation.
                        bCircleCentreFound = false;

                        SwapWhenTryingToFindNewCentre(vNewGPSPosition);
                        break;
                }
            }
            else
            {
                // While a centre is marked found, the fill state resets to 0, so clearing
                // bCircleCentreFound later restarts the fill at slot 0 and overwrites the slots in
                // order.
                iCounterResetWhenMiddleFound = 0;
                SwapWhenCentreFound(vNewGPSPosition);
            }
        }

        /// <summary>
        /// Copies the coordinates into the slot in place and stamps it with the current iCounter so
        /// its age can be compared later.
        /// </summary>
        private void SetVectorArrayInUseWithVector(int iPositionToSwap, dVector3 vNewGPSPosition)
        {
            vFiveVectorsToCalculateMiddles[iPositionToSwap].X = vNewGPSPosition.X;
            vFiveVectorsToCalculateMiddles[iPositionToSwap].Y = vNewGPSPosition.Y;
            vFiveVectorsToCalculateMiddles[iPositionToSwap].Z = vNewGPSPosition.Z;
            iGPSPositionNumberInLines[iPositionToSwap] = iCounter;

           double dLowestValue = 1000;
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                for (int j = 0; j < vFiveVectorsToCalculateMiddles.Length; j++)
                {
                    if (i != j)
                    {
                        if (dLowestValue > dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vFiveVectorsToCalculateMiddles[j]).Length())
                        {
                            dLowestValue = dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vFiveVectorsToCalculateMiddles[j]).Length();
                        }
                    }
                }
                
            }
        
        }

        /// <summary>
        /// Overwrites slot iVectorToSwap if no other slot lies within the minimum spacing of the
        /// new point; being close to the slot being replaced is allowed. The pointer advances only
        /// on a swap and wraps from 6 back to 0. Example: with iVectorToSwap 2, a point close only
        /// to slot 2 is swapped in, but one close to slot 4 is refused.
        /// </summary>
        private void SwapWhenTryingToFindNewCentre(dVector3 vNewGPSPosition)
        {
            bool bOKToSwap = true;
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                if (fDistanceFromNewGPSPoints[i] < dMinimumDistanceFromOtherVectors)
                {
                    if (i != iVectorToSwap)
                    {
                        bOKToSwap = false;
                        break;
                    }
                }
            }


            if (bOKToSwap)
            {
                bReasonToCalculate = true;

                SetVectorArrayInUseWithVector(iVectorToSwap, vNewGPSPosition);
                iVectorToSwap++;
            }
            else
            {
                bReasonToCalculate = false;
            }
            if (iVectorToSwap > 5)
            {
                iVectorToSwap = 0;
            }
        }

        /// <summary>
        /// When a solution's found, do swap points?
        /// </summary>
        /// <param name="vNewGPSPosition"></param>
        private void SwapWhenCentreFound(dVector3 vNewGPSPosition)
        {
            //try to find whick point to swap:
            int iNumberInsideLimit = 0;
            int iPossibleNumberToSwap = 0;
            // CheckDistanceFromPoints counts the slots closer than the minimum spacing and reports
            // the last such index.
            iVectorToSwap = 0;
            CheckDistanceFromPoints(ref iNumberInsideLimit, ref iPossibleNumberToSwap);

            // No slot is close to the new point, so the point either extends the set or replaces
            // the oldest point.
            if (iNumberInsideLimit == 0)
            {
                //Swap the  oldest value
                bReasonToCalculate = true;

                if (mainMenuForm.bExpand)
                {
                    ExpandVectorArray(vNewGPSPosition);
                }
                else
                {
                    SwapTheOldestValueFourVectors(vNewGPSPosition);
                }
            }
            else if (iNumberInsideLimit == 1)
            {
                // With exactly one close slot, that slot is replaced unless it is the newest
                // stored point; with two or more close slots nothing changes and
                // bReasonToCalculate keeps its value.
                if (OKToSwap(iPossibleNumberToSwap))
                {
                    SetVectorArrayInUseWithVector(iPossibleNumberToSwap, vNewGPSPosition);
                }
            }
        }

        /// <summary>
        /// Returns true when some other slot has a strictly larger stamp, meaning the slot is not
        /// the newest. Example: with stamps {3, 9, 7}, index 0 gives true and index 1 gives false.
        /// </summary>
        private bool OKToSwap(int iNumberToSwap)
        {
            bool bOKToSwap = false;
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                if (iGPSPositionNumberInLines[iNumberToSwap] < iGPSPositionNumberInLines[i] && iNumberToSwap != i)
                {
                    bOKToSwap = true;
                    break;
                }
            }
            return bOKToSwap;
        }

        /// <summary>
        /// Grows the slot, stamp and distance arrays by one and appends the newest position with
        /// the current stamp; the new distance array holds zeros until the next call recalculates
        /// it.
        /// </summary>
        private void ExpandVectorArray(dVector3 dNewestGPSPosIncoming)
        {
            dVector3[] vVectorList = new dVector3[vFiveVectorsToCalculateMiddles.Length + 1];

            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                vVectorList[i] = vFiveVectorsToCalculateMiddles[i];
            }
            // Uses the field dNewestGPSPos, which holds the same value as the argument because it
            // is set at the start of each incoming call.
            vVectorList[vFiveVectorsToCalculateMiddles.Length] = dNewestGPSPos;
            vFiveVectorsToCalculateMiddles = vVectorList;


            fDistanceFromNewGPSPoints = new double[vFiveVectorsToCalculateMiddles.Length];
            int[] iTemp = new int[iGPSPositionNumberInLines.Length + 1];
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                iTemp[i] = iGPSPositionNumberInLines[i];
            }
            iTemp[iGPSPositionNumberInLines.Length] = iCounter;
            iGPSPositionNumberInLines = iTemp;
        }

        /// <summary>
        /// Counts slots closer than the minimum spacing to the newest point; iPossibleNumberToSwap
        /// ends as the highest such index and stays at the caller's 0 when none is close.
        /// </summary>
        private void CheckDistanceFromPoints(ref int iNumberInsideLimit, ref int iPossibleNumberToSwap)
        {
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                if (fDistanceFromNewGPSPoints[i] < dMinimumDistanceFromOtherVectors)
                {
                    iNumberInsideLimit++;
                    iPossibleNumberToSwap = i;
                }
            }
        }

        /// <summary>
        /// Replaces the slot with the smallest stamp, taking the first one on ties. The start value
        /// of 40000 exceeds any stamp, since stamps never pass 20000. Example: stamps {12, 5, 30}
        /// pick slot 1.
        /// </summary>
        private void SwapTheOldestValueFourVectors(dVector3 vNewestGPSPosition)
        {
            int iPositionToSwap = 0;
            int iHighesNumber = 40000;
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                if (iHighesNumber > iGPSPositionNumberInLines[i])
                {
                    iHighesNumber = iGPSPositionNumberInLines[i];
                    iPositionToSwap = i;
                }
            }

            SetVectorArrayInUseWithVector(iPositionToSwap, vNewestGPSPosition);
        }

        /// <summary>
        /// Shifts all stamps down by the largest one, so the newest becomes 0 and older ones
        /// negative, which keeps them below the new stamps that start from 1. Example: {19990,
        /// 20000, 19995} becomes {-10, 0, -5}. If no stamp is positive, the stamps stay as they
        /// are.
        /// </summary>
        private void SetNumberReceivedToZeroOrLess()
        {
            iCounter = 1;
            int iHighesNumber = 0;
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                if (iGPSPositionNumberInLines[i] > iHighesNumber)
                {
                    iHighesNumber = iGPSPositionNumberInLines[i];
                }
            }

            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                iGPSPositionNumberInLines[i] = iGPSPositionNumberInLines[i] - iHighesNumber;
            }
        }

        /// <summary>
        /// Sets each distance to the Euclidean distance from the given position to the matching
        /// slot; the loop runs over the distance array, which ResetVectorsToCalculate and
        /// ExpandVectorArray keep at the slot array's length.
        /// </summary>
        private void fCalculateDistanceFromVectorsInUse(dVector3 vVectorToCalculateDistanceFrom)
        {
            for (int i = 0; i < fDistanceFromNewGPSPoints.Length; i++)
            {
                fDistanceFromNewGPSPoints[i] = dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vVectorToCalculateDistanceFrom).Length();
            }
        }
    }
}
