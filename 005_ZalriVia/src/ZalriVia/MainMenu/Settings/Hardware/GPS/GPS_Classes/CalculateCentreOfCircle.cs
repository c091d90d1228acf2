/*
 * Estimates the centre of a circle traced by successive GPS positions. Each position enters
 * through SetArraysToCalculateCentreWithNewestGPSPosition, which measures its distance to every
 * stored sample. A fill state and swap rules then store it only when it lies at least a minimum
 * spacing from the other samples, and each stored slot is stamped with an arrival count. Once six
 * samples are held, bReasonToCalculate is raised. CalculateCircleCentre then builds a starting
 * centre, either by solving linear equations from the samples or from vPreviousCentreOfSpehere,
 * and hands samples and guess to Compute3Dcircle, whose results land in vCentreOfSpehere, alpha,
 * beta and radius.
 */
using System;
using IxraVo.Vector;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    class CalculateCentreOfCircle
    {
        /// <summary>
        /// One row of a linear equation in the centre coordinates: X, Y and Z are the coefficients
        /// and W is the constant term, so a row means X*x + Y*y + Z*z + W = 0.
        /// </summary>
        private struct dVector4
        {
            internal double X, Y, Z, W;
        }
        /// <summary>
        /// alpha and beta only receive outputs of Compute3Dcircle through ref; nothing in this
        /// class reads them.
        /// </summary>
        private double alpha;
        private double beta;
        /// <summary>
        /// Radius returned by the fitter, as distinct from dKnownRadius, which is passed in.
        /// </summary>
        internal double radius;
        /// <summary>
        /// True after a call that stored a new sample once all six slots were filled; rejected
        /// points in fill states 3 to 5 leave the previous value in place.
        /// </summary>
        internal bool bReasonToCalculate;
        /// <summary>
        /// Sample slots, six after a reset and one longer for each ExpandVectorArray call; unfilled
        /// slots hold NaN.
        /// </summary>
        internal dVector3[] vFiveVectorsToCalculateMiddles;
        internal dVector3 vCentreOfSpehere = new dVector3();
        /// <summary>
        /// Arrival stamp (value of iCounter) for each slot, kept parallel to the sample slots;
        /// higher means newer.
        /// </summary>
        private int[] iGPSPositionNumberInLines;
        /// <summary>
        /// Distance from the latest position to each slot, refreshed at the start of every new
        /// position, before any rule reads it.
        /// </summary>
        private double[] fDistanceFromNewGPSPoints;

        /// <summary>
        /// Only ever cleared in this class; while true, new positions go through
        /// SwapWhenCentreFound and the fit starts from vPreviousCentreOfSpehere.
        /// </summary>
        internal bool bCircleCentreFound;
        /// <summary>
        /// Counts positions received; it is rebased to 1 once it passes iMaximumAllowedToCount.
        /// </summary>
        int iCounter;
        /// <summary>
        /// Fill state: 0 to 5 is the next slot to fill, 6 means all slots are full and round-robin
        /// replacement is used.
        /// </summary>
        internal int iCounterResetWhenMiddleFound;
        /// <summary>
        /// Next slot to replace in round-robin mode, wrapping from 5 back to 0.
        /// </summary>
        internal int iVectorToSwap;
        /// <summary>
        /// Starting centre handed to the fitter.
        /// </summary>
        double[] x0y0z0hat = new double[3];
        dVector3 dNewestGPSPos;
        private double dKnownRadius;
        private double[] Bjorns_XArray;
        private double[] Bjorns_YArray;
        private double[] Bjorns_ZArray;

        double dToMultiply;
        /// <summary>
        /// Four scratch equation rows reused on every calculation.
        /// </summary>
        dVector4[] BjornsVector4;
        double[] n0hat = { 0, 0, 1 };
        double ZValue = 0;

        double YValue = 0;
        double XValue = 0;

        /// <summary>
        /// Largest allowed gap between dKnownRadius and the newest position's distance from the
        /// starting centre before the fitter is skipped.
        /// </summary>
        double dLimitBeforeComputing3d = 10;
        /// <summary>
        /// Always overwritten by the constructor.
        /// </summary>
        internal double dMinimumDistanceFromOtherVectors = 0.2f;
        internal dVector3 vPreviousCentreOfSpehere = new dVector3();

        private MainMenuForm mainMenuForm;
        internal bool bRadiusKnown = true;
        /// <summary>
        /// Threshold that triggers SetNumberReceivedToZeroOrLess; because of it, stamps stay well
        /// below the 40000 start value used when searching for the oldest slot.
        /// </summary>
        int iMaximumAllowedToCount = 20000;
        
        internal CalculateCentreOfCircle(double dKnownRadiusIncoming, MainMenuForm mainMenuFormIncoming)
        {
            this.dKnownRadius = dKnownRadiusIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            // Minimum spacing is one thirtieth of the circumference; for a radius of 5 that gives
            // 2*pi*5/30, about 1.047.
            dMinimumDistanceFromOtherVectors = dKnownRadiusIncoming * Math.PI * 2 / 30;
            // Must run before any position arrives, because every later method indexes the arrays
            // it creates.
            ResetVectorsToCalculate();
            BjornsVector4 = new dVector4[4];
            BjornsVector4[0] = new dVector4();
            BjornsVector4[1] = new dVector4();
            BjornsVector4[2] = new dVector4();
            BjornsVector4[3] = new dVector4();
        }
        /// <summary>
        /// Clears slots to NaN, stamps and distances to zero, and resets the centre, while leaving
        /// iCounter, the fill state and bCircleCentreFound unchanged.
        /// </summary>
        internal void ResetVectorsToCalculate()
        {
            iGPSPositionNumberInLines = new int[6];
            iGPSPositionNumberInLines[0] = 0;
            iGPSPositionNumberInLines[1] = 0;
            iGPSPositionNumberInLines[2] = 0;
            iGPSPositionNumberInLines[3] = 0;
            iGPSPositionNumberInLines[4] = 0;
            iGPSPositionNumberInLines[5] = 0;
            fDistanceFromNewGPSPoints = new double[6];
            fDistanceFromNewGPSPoints[0] = 0;
            fDistanceFromNewGPSPoints[1] = 0;
            fDistanceFromNewGPSPoints[2] = 0;
            fDistanceFromNewGPSPoints[3] = 0;
            fDistanceFromNewGPSPoints[4] = 0;
            fDistanceFromNewGPSPoints[5] = 0;
            vFiveVectorsToCalculateMiddles = new dVector3[6];
            // NaN marks a slot as empty; the fill state only compares distances for slots that
            // were already filled.
            vFiveVectorsToCalculateMiddles[0] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vFiveVectorsToCalculateMiddles[1] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vFiveVectorsToCalculateMiddles[2] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vFiveVectorsToCalculateMiddles[3] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vFiveVectorsToCalculateMiddles[4] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vFiveVectorsToCalculateMiddles[5] = new dVector3(Double.NaN, Double.NaN, Double.NaN);
            vCentreOfSpehere = new dVector3();
        }
        /// <summary>
        /// Builds a starting centre, then runs the fitter only if the newest position lies within
        /// dLimitBeforeComputing3d of the known radius around that start.
        /// </summary>
        internal void CalculateCircleCentre()
        {
            if (!bCircleCentreFound)
            {
                // Each row comes from equal distance to sample 0 and sample k: 2*(pk - p0)·c +
                // |p0|² - |pk|² = 0. For example, p0 = (1,0,0) and p3 = (0,1,0) give -2x + 2y + 0
                // = 0, so x = y.
                BjornsVector4[0].X = (-2 * this.vFiveVectorsToCalculateMiddles[0].X + 2 * this.vFiveVectorsToCalculateMiddles[3].X); ;
                BjornsVector4[0].Y = (-2 * this.vFiveVectorsToCalculateMiddles[0].Y + 2 * this.vFiveVectorsToCalculateMiddles[3].Y); ;
                BjornsVector4[0].Z = (-2 * this.vFiveVectorsToCalculateMiddles[0].Z + 2 * this.vFiveVectorsToCalculateMiddles[3].Z); ;
                BjornsVector4[0].W = (this.vFiveVectorsToCalculateMiddles[0].X * this.vFiveVectorsToCalculateMiddles[0].X + this.vFiveVectorsToCalculateMiddles[0].Y * this.vFiveVectorsToCalculateMiddles[0].Y + this.vFiveVectorsToCalculateMiddles[0].Z * this.vFiveVectorsToCalculateMiddles[0].Z - this.vFiveVectorsToCalculateMiddles[3].X * this.vFiveVectorsToCalculateMiddles[3].X - this.vFiveVectorsToCalculateMiddles[3].Y * this.vFiveVectorsToCalculateMiddles[3].Y - this.vFiveVectorsToCalculateMiddles[3].Z * this.vFiveVectorsToCalculateMiddles[3].Z);
                // Second row pairs sample 0 with sample 2.
                BjornsVector4[1].X = (-2 * this.vFiveVectorsToCalculateMiddles[0].X + 2 * this.vFiveVectorsToCalculateMiddles[2].X); ;
                BjornsVector4[1].Y = (-2 * this.vFiveVectorsToCalculateMiddles[0].Y + 2 * this.vFiveVectorsToCalculateMiddles[2].Y); ;
                BjornsVector4[1].Z = (-2 * this.vFiveVectorsToCalculateMiddles[0].Z + 2 * this.vFiveVectorsToCalculateMiddles[2].Z); ;
                BjornsVector4[1].W = (this.vFiveVectorsToCalculateMiddles[0].X * this.vFiveVectorsToCalculateMiddles[0].X + this.vFiveVectorsToCalculateMiddles[0].Y * this.vFiveVectorsToCalculateMiddles[0].Y + this.vFiveVectorsToCalculateMiddles[0].Z * this.vFiveVectorsToCalculateMiddles[0].Z - this.vFiveVectorsToCalculateMiddles[2].X * this.vFiveVectorsToCalculateMiddles[2].X - this.vFiveVectorsToCalculateMiddles[2].Y * this.vFiveVectorsToCalculateMiddles[2].Y - this.vFiveVectorsToCalculateMiddles[2].Z * this.vFiveVectorsToCalculateMiddles[2].Z);
                // Rows 2 and 3 form a second pair, using samples 3 and 5, which is reduced the
                // same way as rows 0 and 1.
                BjornsVector4[2].X = (-2 * this.vFiveVectorsToCalculateMiddles[0].X + 2 * this.vFiveVectorsToCalculateMiddles[3].X); ;
                BjornsVector4[2].Y = (-2 * this.vFiveVectorsToCalculateMiddles[0].Y + 2 * this.vFiveVectorsToCalculateMiddles[3].Y); ;
                BjornsVector4[2].Z = (-2 * this.vFiveVectorsToCalculateMiddles[0].Z + 2 * this.vFiveVectorsToCalculateMiddles[3].Z); ;
                BjornsVector4[2].W = (this.vFiveVectorsToCalculateMiddles[0].X * this.vFiveVectorsToCalculateMiddles[0].X + this.vFiveVectorsToCalculateMiddles[0].Y * this.vFiveVectorsToCalculateMiddles[0].Y + this.vFiveVectorsToCalculateMiddles[0].Z * this.vFiveVectorsToCalculateMiddles[0].Z - this.vFiveVectorsToCalculateMiddles[3].X * this.vFiveVectorsToCalculateMiddles[3].X - this.vFiveVectorsToCalculateMiddles[3].Y * this.vFiveVectorsToCalculateMiddles[3].Y - this.vFiveVectorsToCalculateMiddles[3].Z * this.vFiveVectorsToCalculateMiddles[3].Z);
                BjornsVector4[3].X = (-2 * this.vFiveVectorsToCalculateMiddles[0].X + 2 * this.vFiveVectorsToCalculateMiddles[5].X); ;
                BjornsVector4[3].Y = (-2 * this.vFiveVectorsToCalculateMiddles[0].Y + 2 * this.vFiveVectorsToCalculateMiddles[5].Y); ;
                BjornsVector4[3].Z = (-2 * this.vFiveVectorsToCalculateMiddles[0].Z + 2 * this.vFiveVectorsToCalculateMiddles[5].Z); ;
                BjornsVector4[3].W = (this.vFiveVectorsToCalculateMiddles[0].X * this.vFiveVectorsToCalculateMiddles[0].X + this.vFiveVectorsToCalculateMiddles[0].Y * this.vFiveVectorsToCalculateMiddles[0].Y + this.vFiveVectorsToCalculateMiddles[0].Z * this.vFiveVectorsToCalculateMiddles[0].Z - this.vFiveVectorsToCalculateMiddles[5].X * this.vFiveVectorsToCalculateMiddles[5].X - this.vFiveVectorsToCalculateMiddles[5].Y * this.vFiveVectorsToCalculateMiddles[5].Y - this.vFiveVectorsToCalculateMiddles[5].Z * this.vFiveVectorsToCalculateMiddles[5].Z);

                // Scales row 0 so that its X coefficient matches row 1, then subtracts, leaving
                // row 0 with X equal to 0; a zero X coefficient gives an infinite or NaN factor
                // instead of an exception.
                dToMultiply = BjornsVector4[1].X / BjornsVector4[0].X;
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;
                BjornsVector4[0].X = BjornsVector4[0].X - BjornsVector4[1].X;
                BjornsVector4[0].Y = BjornsVector4[0].Y - BjornsVector4[1].Y;
                BjornsVector4[0].Z = BjornsVector4[0].Z - BjornsVector4[1].Z;
                BjornsVector4[0].W = BjornsVector4[0].W - BjornsVector4[1].W;

                // Same X elimination on rows 2 and 3, leaving row 2 free of X so that it links
                // only Y and Z.
                dToMultiply = BjornsVector4[3].X / BjornsVector4[2].X;
                BjornsVector4[2].X = BjornsVector4[2].X * dToMultiply;
                BjornsVector4[2].Y = BjornsVector4[2].Y * dToMultiply;
                BjornsVector4[2].Z = BjornsVector4[2].Z * dToMultiply;
                BjornsVector4[2].W = BjornsVector4[2].W * dToMultiply;
                BjornsVector4[2].X = BjornsVector4[2].X - BjornsVector4[3].X;
                BjornsVector4[2].Y = BjornsVector4[2].Y - BjornsVector4[3].Y;
                BjornsVector4[2].Z = BjornsVector4[2].Z - BjornsVector4[3].Z;
                BjornsVector4[2].W = BjornsVector4[2].W - BjornsVector4[3].W;

                // Removes Y from row 0 using row 2; the Y solve below reads row 2, not this row.
                dToMultiply = BjornsVector4[2].Y / BjornsVector4[0].Y;
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;
                BjornsVector4[0].X = BjornsVector4[0].X - BjornsVector4[2].X;
                BjornsVector4[0].Y = BjornsVector4[0].Y - BjornsVector4[2].Y;
                BjornsVector4[0].Z = BjornsVector4[0].Z - BjornsVector4[2].Z;
                BjornsVector4[0].W = BjornsVector4[0].W - BjornsVector4[2].W;

                // Z is not solved but taken as the mean height of all samples, so the system only
                // has to fix X and Y.
                ZValue = 0;
                for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
                {
                    ZValue = vFiveVectorsToCalculateMiddles[i].Z + ZValue;
                }
                ZValue = ZValue / vFiveVectorsToCalculateMiddles.Length;
                // Solves row 2 (Y*y + Z*z + W = 0) for y with z set to the mean height.
                YValue = (-BjornsVector4[2].Z * ZValue - BjornsVector4[2].W) / (BjornsVector4[2].Y);


                // Row 0 is rebuilt from samples 0 and 1 to recover X once Y and Z are known.
                BjornsVector4[0].X = (-2 * this.vFiveVectorsToCalculateMiddles[0].X + 2 * this.vFiveVectorsToCalculateMiddles[1].X); ;
                BjornsVector4[0].Y = (-2 * this.vFiveVectorsToCalculateMiddles[0].Y + 2 * this.vFiveVectorsToCalculateMiddles[1].Y); ;
                BjornsVector4[0].Z = (-2 * this.vFiveVectorsToCalculateMiddles[0].Z + 2 * this.vFiveVectorsToCalculateMiddles[1].Z); ;
                BjornsVector4[0].W = (this.vFiveVectorsToCalculateMiddles[0].X * this.vFiveVectorsToCalculateMiddles[0].X + this.vFiveVectorsToCalculateMiddles[0].Y * this.vFiveVectorsToCalculateMiddles[0].Y + this.vFiveVectorsToCalculateMiddles[0].Z * this.vFiveVectorsToCalculateMiddles[0].Z - this.vFiveVectorsToCalculateMiddles[1].X * this.vFiveVectorsToCalculateMiddles[1].X - this.vFiveVectorsToCalculateMiddles[1].Y * this.vFiveVectorsToCalculateMiddles[1].Y - this.vFiveVectorsToCalculateMiddles[1].Z * this.vFiveVectorsToCalculateMiddles[1].Z);

                // Normalises the row so its X coefficient is 1, which lets x be read off directly.
                dToMultiply = 1 / BjornsVector4[0].X;
                BjornsVector4[0].X = BjornsVector4[0].X * dToMultiply;
                BjornsVector4[0].Y = BjornsVector4[0].Y * dToMultiply;
                BjornsVector4[0].Z = BjornsVector4[0].Z * dToMultiply;
                BjornsVector4[0].W = BjornsVector4[0].W * dToMultiply;
                // x = -(Y*y + Z*z + W) on the normalised row.
                XValue = (-BjornsVector4[0].Y * YValue - BjornsVector4[0].Z * ZValue - BjornsVector4[0].W);

                x0y0z0hat = new double[3];
                x0y0z0hat[0] = XValue;
                x0y0z0hat[1] = YValue;
                x0y0z0hat[2] = ZValue;
            }
            else
            {
                // Once a centre has been found, the previous centre is used as the start instead
                // of solving again.
                x0y0z0hat[0] = vPreviousCentreOfSpehere.X;
                x0y0z0hat[1] = vPreviousCentreOfSpehere.Y;
                x0y0z0hat[2] = vPreviousCentreOfSpehere.Z;
            }
            // Splits the samples into separate coordinate arrays, sized to the current slot count,
            // for the fitter.
            Bjorns_XArray = new double[vFiveVectorsToCalculateMiddles.Length];
            Bjorns_YArray = new double[vFiveVectorsToCalculateMiddles.Length];
            Bjorns_ZArray = new double[vFiveVectorsToCalculateMiddles.Length];
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                Bjorns_XArray[i] = vFiveVectorsToCalculateMiddles[i].X;
                Bjorns_YArray[i] = vFiveVectorsToCalculateMiddles[i].Y;
                Bjorns_ZArray[i] = vFiveVectorsToCalculateMiddles[i].Z;
            }
            // Example: with dKnownRadius 5 and the newest position 12 from the start, |12 - 5| = 7
            // < 10, so the fit runs; at 16 it is skipped and the previous result is kept.
            if(Math.Abs((dVector3.Subtract(dNewestGPSPos, x0y0z0hat[0], x0y0z0hat[1], x0y0z0hat[2]).Length())-dKnownRadius) < dLimitBeforeComputing3d)
            {
                // The fitter receives the sample arrays, the start, the known radius, bRadiusKnown
                // and n0hat, plus the fixed argument 100, and writes centre, alpha, beta and
                // radius back through ref.
                ZalriVia.Sensor.MathLibrary.NLLSQ_Circle.Compute3Dcircle(Bjorns_XArray, Bjorns_YArray, Bjorns_ZArray, x0y0z0hat, dKnownRadius, bRadiusKnown, n0hat, ref vCentreOfSpehere.X, ref vCentreOfSpehere.Y, ref vCentreOfSpehere.Z, ref alpha, ref beta, ref radius, 100);
            }
        }
        /// <summary>
        /// Entry point for each GPS position; it decides whether and where the position is stored
        /// and sets bReasonToCalculate, but does not itself run the fit.
        /// </summary>
        internal void SetArraysToCalculateCentreWithNewestGPSPosition(dVector3 vNewGPSPosition)
        {
            // Stamps are taken from this count, so it is increased before any slot can be written.
            iCounter++;
            dNewestGPSPos = vNewGPSPosition;
            // Rebase happens before storing, so a point stored in this call gets stamp 1, newer
            // than every rebased stamp.
            if (iCounter > iMaximumAllowedToCount)
            {
                SetNumberReceivedToZeroOrLess();
            }
            // Distances must be fresh before any of the rules below read them.
            fCalculateDistanceFromVectorsInUse(vNewGPSPosition);
            // Zeroing the fill state here means that once bCircleCentreFound is cleared, filling
            // restarts from slot 0.
            if (bCircleCentreFound)
            {
                iCounterResetWhenMiddleFound = 0;
                SwapWhenCentreFound(vNewGPSPosition);
                return;
            }
            switch (iCounterResetWhenMiddleFound)
            {
                // The first point is always stored, since there is nothing yet to be near.
                case 0:
                    bReasonToCalculate = false;
                    SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                    iCounterResetWhenMiddleFound++;
                    break;
                // States 1 to 5 store the point only when it is farther than the minimum spacing
                // from every slot already filled; otherwise the state stays and the next position
                // is tried.
                case 1:
                    bReasonToCalculate = false;
                    if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors)
                    {
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iCounterResetWhenMiddleFound++;
                    }
                    break;
                case 2:
                    bReasonToCalculate = false;
                    if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors)
                    {
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iCounterResetWhenMiddleFound++;
                    }
                    break;
                case 3:
                    if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors)
                    {
                        bReasonToCalculate = false;
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iCounterResetWhenMiddleFound++;
                    }
                    break;
                case 4:
                    if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[3] > dMinimumDistanceFromOtherVectors)
                    {
                        bReasonToCalculate = false;
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iVectorToSwap = 0;
                        iCounterResetWhenMiddleFound++;
                    }
                    break;
                // Storing the sixth sample is the first moment all slots hold data, so a
                // calculation is requested.
                case 5:
                    if (fDistanceFromNewGPSPoints[0] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[1] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[2] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[3] > dMinimumDistanceFromOtherVectors && fDistanceFromNewGPSPoints[4] > dMinimumDistanceFromOtherVectors)
                    {
                        bReasonToCalculate = true;
                        SetVectorArrayInUseWithVector(iCounterResetWhenMiddleFound, vNewGPSPosition);
                        iVectorToSwap = 0;
                        iCounterResetWhenMiddleFound++;
                    }
                    break;
                // All slots are full: replace one slot in turn instead of filling.
                case 6:
                    bCircleCentreFound = false;
                    SwapWhenTryingToFindNewCentre(vNewGPSPosition);
                    break;
            }
        }
        /// <summary>
        /// Copies the coordinates into the slot and stamps it with the current count.
        /// </summary>
        void SetVectorArrayInUseWithVector(int iPositionToSwap, dVector3 vNewGPSPosition)
        {
            vFiveVectorsToCalculateMiddles[iPositionToSwap].X = vNewGPSPosition.X;
            vFiveVectorsToCalculateMiddles[iPositionToSwap].Y = vNewGPSPosition.Y;
            vFiveVectorsToCalculateMiddles[iPositionToSwap].Z = vNewGPSPosition.Z;
            iGPSPositionNumberInLines[iPositionToSwap] = iCounter;
            double dMinLength = 1000; 
	        for (int i=0;i<vFiveVectorsToCalculateMiddles.Length;i++)
	        {
                for (int j = 0; j < vFiveVectorsToCalculateMiddles.Length; j++)
                {
                    if (i != j)
                    {
                        if (dMinLength > dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vFiveVectorsToCalculateMiddles[j]).Length())
                        {
                            dMinLength = dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vFiveVectorsToCalculateMiddles[j]).Length();
                        }
                    }
		        }
        	}
        }
        /// <summary>
        /// Replaces slot iVectorToSwap only if the new point keeps the minimum spacing from every
        /// other slot; the slot being replaced is exempt because it is about to go.
        /// </summary>
        void SwapWhenTryingToFindNewCentre(dVector3 vNewGPSPosition)
        {
            bool bOKToSwap = true;
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                // The first close slot other than the target is enough to reject the point.
                if (fDistanceFromNewGPSPoints[i] < dMinimumDistanceFromOtherVectors && i != iVectorToSwap)
                {
                    bOKToSwap = false;
                    break;
                }
            }
            if (bOKToSwap)
            {
                bReasonToCalculate = true;
                SetVectorArrayInUseWithVector(iVectorToSwap, vNewGPSPosition);
                // The target only advances on a successful swap, so a rejected point retries the
                // same slot next time.
                iVectorToSwap++;
            }
            else
            {
                bReasonToCalculate = false;
            }
            // Wraps after slot 5; with six slots the order is 0,1,2,3,4,5,0.
            if (iVectorToSwap > 5)
            {
                iVectorToSwap = 0;
            }
        }
        /// <summary>
        /// With a centre found, a point far from all samples is added (or replaces the oldest), a
        /// point near exactly one sample may replace that sample, and a point near two or more
        /// changes nothing.
        /// </summary>
        void SwapWhenCentreFound(dVector3 vNewGPSPosition)
        {
            int iNumberInsideLimit = 0;
            int iPossibleNumberToSwap = 0;
            // Round-robin restarts from slot 0 each call in this mode.
            iVectorToSwap = 0;
            CheckDistanceFromPoints(ref iNumberInsideLimit, ref iPossibleNumberToSwap);
            if (iNumberInsideLimit == 0)
            {
                bReasonToCalculate = true;
                // Let us expand the vector array to be counted in the circle
                if (mainMenuForm.bExpand)
                {
                    // The new point becomes an extra slot, so the sample set grows with every
                    // accepted point.
                    ExpandVectorArray(vNewGPSPosition);
                }
                else
                {
                    // Otherwise the sample count stays fixed and the oldest stamp is overwritten.
                    SwapTheOldestValueFourVectors(vNewGPSPosition);
                }
            }
            else
                if (iNumberInsideLimit == 1)
                {
                    // The near sample is only replaced if it is not the newest, which stops one
                    // area from repeatedly rewriting its latest slot.
                    if (OKToSwap(iPossibleNumberToSwap))
                    {
                        SetVectorArrayInUseWithVector(iPossibleNumberToSwap, vNewGPSPosition);
                    }
                }
        }
        /// <summary>
        /// Returns true when any other slot has a larger stamp than iNumberToSwap, that is, when
        /// the given slot is not the newest. Stamps {3,7,5} with index 1 return false.
        /// </summary>
        bool OKToSwap(int iNumberToSwap)
        {
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                if (iGPSPositionNumberInLines[iNumberToSwap] < iGPSPositionNumberInLines[i] && iNumberToSwap != i)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Grows the slot array and stamp array by one, appending dNewestGPSPos, which the caller
        /// set to the same position just before.
        /// </summary>
        void ExpandVectorArray(dVector3 dNewestGPSPosIncoming)
        {
            dVector3[] vNewArray = new dVector3[vFiveVectorsToCalculateMiddles.Length + 1];
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                vNewArray[i] = vFiveVectorsToCalculateMiddles[i];
            }
            vNewArray[vFiveVectorsToCalculateMiddles.Length] = this.dNewestGPSPos;
            this.vFiveVectorsToCalculateMiddles = vNewArray;
            // Resized to the new slot count, filled with zeros; it is recomputed at the start of
            // the next position before being read.
            this.fDistanceFromNewGPSPoints = new double[vFiveVectorsToCalculateMiddles.Length];
            int[] iNewIntArray = new int[iGPSPositionNumberInLines.Length+1];
            for (int i=0;i<iGPSPositionNumberInLines.Length;i++)
            {
                iNewIntArray[i] = iGPSPositionNumberInLines[i];
            }
            // The appended sample is stamped like any stored sample so that age comparisons still
            // work.
            iNewIntArray[iGPSPositionNumberInLines.Length] = iCounter;
            iGPSPositionNumberInLines = iNewIntArray;
        }
        /// <summary>
        /// Counts slots closer than the minimum spacing to the newest point; the ref index ends up
        /// as the last such slot, which only matters when the count is 1.
        /// </summary>
        void CheckDistanceFromPoints(ref int iNumberInsideLimit, ref int iPossibleNumberToSwap)
        {
            for (int i = 0; i < vFiveVectorsToCalculateMiddles.Length; i++)
            {
                if (fDistanceFromNewGPSPoints[i] < dMinimumDistanceFromOtherVectors)
                {
                    iNumberInsideLimit += 1;
                    iPossibleNumberToSwap = i;
                }
            }
        }
        /// <summary>
        /// Finds the smallest stamp; strict comparison keeps the first index on ties, so stamps
        /// {5,3,9,3} pick index 1.
        /// </summary>
        void SwapTheOldestValueFourVectors(dVector3 vNewestGPSPosition)
        {
            int iNumberToSwap = 0;
            // Start value above any stamp, since stamps never exceed iMaximumAllowedToCount plus
            // one before rebasing.
            int iOldestReading = 40000;
            for (int i = 0; i < iGPSPositionNumberInLines.Length; i++)
            {
                if (iOldestReading > iGPSPositionNumberInLines[i])
                {
                    iOldestReading = iGPSPositionNumberInLines[i];
                    iNumberToSwap = i;
                }
            }
            SetVectorArrayInUseWithVector(iNumberToSwap, vNewestGPSPosition);
        }
        /// <summary>
        /// Rebases stamps so that the newest becomes 0 and the others negative while keeping their
        /// order; stamps {19990,20000,19995} become {-10,0,-5}, and new points then continue from
        /// 1.
        /// </summary>
        void SetNumberReceivedToZeroOrLess()
        {
            iCounter = 1;
            // Starting at 0 means all-nonpositive stamps stay unchanged, which is already the
            // rebased form.
            int iBiggestValue = 0;
            for (int i=0;i<this.iGPSPositionNumberInLines.Length;i++)
            {
                if (this.iGPSPositionNumberInLines[i] > iBiggestValue)
                {
                    iBiggestValue = iGPSPositionNumberInLines[i];
                }
            }
            for (int i = 0; i < this.iGPSPositionNumberInLines.Length; i++)
            {
                this.iGPSPositionNumberInLines[i] = this.iGPSPositionNumberInLines[i] - iBiggestValue;
            }
        }
        /// <summary>
        /// Euclidean distance from the given position to every slot, written into
        /// fDistanceFromNewGPSPoints at the same index.
        /// </summary>
        void fCalculateDistanceFromVectorsInUse(dVector3 vVectorToCalculateDistanceFrom)
        {
            for (int i = 0; i < fDistanceFromNewGPSPoints.Length; i++)
            {
                fDistanceFromNewGPSPoints[i] = dVector3.Subtract(vFiveVectorsToCalculateMiddles[i], vVectorToCalculateDistanceFrom).Length();
            }
        }
    }
}
