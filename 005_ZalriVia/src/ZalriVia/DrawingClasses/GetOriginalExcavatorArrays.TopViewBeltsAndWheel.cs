/*
 * Builds the outline points for parts of an excavator drawing from machine dimensions and
 * metre-to-pixel scales: a boom rotation point, two top-view belts, a top-view slew wheel and a
 * top-view boom plate, plus a helper that mirrors bucket points. Each Get method stores its points
 * in a class field and returns, through out arrays, each point's distance from the origin and its
 * angle from the reference vector pPosY, with the angle in the range 0 to 2π. The same method also
 * allocates the matching current-angle array field at the same length. The scale fields,
 * fMachineWidth, the boom offsets, pPosY, fLengthPosY, mainMenuForm and pBeltRotationPoint must be
 * set before these methods run. The selected mode changes how many points the belts and the slew
 * wheel get.
 */
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Negates the X of every bucket drawing point when the current bucket reads as turned 180
        /// degrees, mirroring the outline across the Y axis; nothing records that this was done, so
        /// each call on a turned bucket flips the points again.
        /// </summary>
        private void TurnBucket180()
        {
            // If bucket is turned 180 degrees, let's mirror some values
            if (mainMenuForm.ex.ReadBoolTurned180(mainMenuForm.ex.ReadCurrentBucket()))
            {
                for (int i = 0; i < pOriginalBucketDrawingPoints.Length; i++)
                {
                    // Example: a point at (25, -10) becomes (-25, -10); a point with X = 0 stays
                    // where it is.
                    pOriginalBucketDrawingPoints[i].X = -pOriginalBucketDrawingPoints[i].X;
                }
            }
        }

        /// <summary>
        /// Sets only the Y of the point passed by ref, from its unchanged X and the angle, which
        /// Math.Sin takes in radians; the result is the tip height minus the rounded vertical drop
        /// along that angle.
        /// </summary>
        private void RecalculateBucketPointAfterCalibration(float fBucketAngleWhenBucketBottomLevelIncoming, ref Point pPointToChangeIncoming, int iBucketTipHeight)
        {
            // Example: tip height 100, X = 40 and an angle of 0.5 rad give sin 0.4794 × 40 =
            // 19.18, which rounds to 19, so Y = 81; an angle of 0 leaves Y equal to the tip
            // height.
            pPointToChangeIncoming.Y = iBucketTipHeight - (int)Math.Round(Math.Sin(fBucketAngleWhenBucketBottomLevelIncoming) * pPointToChangeIncoming.X, 0);
        }

        /// <summary>
        /// Places the boom rotation point by offsetting from pBeltRotationPoint, so the belt
        /// rotation point must be set first. The offset's length and its angle from pPosY are then
        /// derived with the same cosine formula the top-view methods below use.
        /// </summary>
        public void GetOriginalBoomRotationPointValues(out Point pOriginalBoomRotationPoint, out float fLengthBoomRotationPointToBeltRotationPoint, out float fOriginalAngleBoomRotationPointToBeltRotationPoint)
        {
            // The length between boomrotation and beltrotation is considered as constant, not changing 
            pOriginalBoomRotationPoint = new Point();
            // Each offset is scaled to pixels and rounded to a whole pixel before it is
            // subtracted. Example: scale 50 px per metre and fBoomOff_XLength 0.6 give 30, so X =
            // belt X − 30.
            pOriginalBoomRotationPoint.X = pBeltRotationPoint.X - (int)Math.Round(fMeterEqualsPixels * fBoomOff_XLength);
            pOriginalBoomRotationPoint.Y = pBeltRotationPoint.Y - (int)Math.Round(fMeterEqualsPixels * fBoomOff_YLength);
            // The length comes from the already rounded pixel offsets. If both offsets round to 0
            // the length is 0, and the division below becomes 0/0, which makes the angle NaN.
            fLengthBoomRotationPointToBeltRotationPoint = (float)Math.Sqrt((pOriginalBoomRotationPoint.X - pBeltRotationPoint.X) * (pOriginalBoomRotationPoint.X - pBeltRotationPoint.X) + (pOriginalBoomRotationPoint.Y - pBeltRotationPoint.Y) * (pOriginalBoomRotationPoint.Y - pBeltRotationPoint.Y));
            int tempX = pOriginalBoomRotationPoint.X - pBeltRotationPoint.X;
            int tempY = pOriginalBoomRotationPoint.Y - pBeltRotationPoint.Y;
            // Acos alone only returns 0 to π, so the sign of the X offset picks the side. A
            // negative X uses the mirrored angle, which extends the result to the full circle.
            if (tempX < 0)
            {
                // Rounding the cosine to 5 decimals absorbs small floating error, such as
                // 1.0000001, that would make Math.Acos return NaN. Example: offset (−30, 40) with
                // pPosY = (0, 1) and length 1 gives 40/50 = 0.8, acos = 0.6435, and the angle is
                // 2π − 0.6435 = 5.6397.
                fOriginalAngleBoomRotationPointToBeltRotationPoint = (2 * (float)Math.PI) - (float)Math.Acos((Math.Round((double)(tempX * pPosY.X + tempY * pPosY.Y) / (fLengthPosY * fLengthBoomRotationPointToBeltRotationPoint), 5)));
            }
            else
            {
                fOriginalAngleBoomRotationPointToBeltRotationPoint = (float)Math.Acos(Math.Round((double)(tempX * pPosY.X + tempY * pPosY.Y) / (fLengthPosY * fLengthBoomRotationPointToBeltRotationPoint), 5));
            }
        }

        /// <summary>
        /// Point is a struct, so the getter hands out a copy; changing X on the returned value does
        /// not move the stored point, and only a full assignment through the setter does.
        /// </summary>
        public Point BeltRotationPoint
        {
            get
            { return pBeltRotationPoint; }
            set
            { pBeltRotationPoint = value; }
        }

        public Point TopViewBeltRotationPoint
        {
            get
            { return pTopViewBeltRotationPoint; }
            set
            { pTopViewBeltRotationPoint = value; }
        }

        public Point BucketRotationPointWhenFocusBucket
        {
            get
            { return pBucketRotationPointWhenFocusBucket; }
            set
            { pBucketRotationPointWhenFocusBucket = value; }
        }

        /// <summary>
        /// Builds the first top-view belt outline, then converts each point to a length and angle.
        /// Coordinates are fractions of fMachineWidth scaled by fMeterEqualsPixelsTopView, and they
        /// are measured from the origin, which the length and angle treat as the rotation centre.
        /// </summary>
        public void GetFirstTopViewBeltValues(out float[] fFirstTopViewBeltOriginalAngles, out float[] fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint)
        {
            // BackHoe2D draws a nine-point outline on the positive X side, and any other mode
            // draws a five-point rectangle, so callers must not assume a fixed array length.
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                pFirstTopViewOriginalBeltDrawingPoints = new Point[9];
                fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];
                // The current-angle field is allocated to match the point count but left at zeros
                // here. It must be reallocated whenever the point count changes, or indexing by
                // point will go out of range.
                fFirstTopViewBeltCurrentAngles = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];
                fFirstTopViewBeltOriginalAngles = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];

                // Example: fMachineWidth 2 and fMeterEqualsPixelsTopView 10 give 20 px per unit,
                // so point 0 is (36, 18) and its length is √(36² + 18²) = 40.25.
                pFirstTopViewOriginalBeltDrawingPoints[0] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[1] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[2] = new Point((int)Math.Round(1.6f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[3] = new Point((int)Math.Round(1.6f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[4] = new Point((int)Math.Round(1.4f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[5] = new Point((int)Math.Round(1.4f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[6] = new Point((int)Math.Round(1.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[7] = new Point((int)Math.Round(1.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
                // The last point repeats point 0, so the outline closes when the points are drawn
                // in order.
                pFirstTopViewOriginalBeltDrawingPoints[8] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
            }
            else
            {
                // Five-point rectangle whose last point repeats the first; it spans negative to
                // positive X, so both angle branches below are used.
                pFirstTopViewOriginalBeltDrawingPoints = new Point[5];
                fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];
                fFirstTopViewBeltCurrentAngles = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];
                fFirstTopViewBeltOriginalAngles = new float[pFirstTopViewOriginalBeltDrawingPoints.Length];

                // With 20 px per unit, −0.8186693 × 20 = −16.37 rounds to −16 and 0.4605015 × 20 =
                // 9.21 rounds to 9, giving (−16, 9). Math.Round rounds halves to even by default,
                // so 2.5 becomes 2.
                pFirstTopViewOriginalBeltDrawingPoints[0] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[1] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.7005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[2] = new Point((int)Math.Round(0.6927201f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.7005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[3] = new Point((int)Math.Round(0.6927201f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
                pFirstTopViewOriginalBeltDrawingPoints[4] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
            }

            // Points with X exactly 0 take the else branch and get an angle between 0 and π. A
            // point at the origin would have length 0, and its angle would be NaN.
            for (int i = 0; i < pFirstTopViewOriginalBeltDrawingPoints.Length; i++)
            {
                // Length is measured from (0, 0), not from pBeltRotationPoint, because the outline
                // points are already relative to the rotation centre.
                fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pFirstTopViewOriginalBeltDrawingPoints[i].X * pFirstTopViewOriginalBeltDrawingPoints[i].X + pFirstTopViewOriginalBeltDrawingPoints[i].Y * pFirstTopViewOriginalBeltDrawingPoints[i].Y);
                if (pFirstTopViewOriginalBeltDrawingPoints[i].X < 0)
                {
                    // Same cosine and side test as the boom rotation point. Example: (−16, 9) with
                    // pPosY = (0, 1) and length 1 gives 9/18.36 = 0.49025, acos = 1.0583, and the
                    // angle is 2π − 1.0583 = 5.2249.
                    fFirstTopViewBeltOriginalAngles[i] = (2 * (float)Math.PI) - (float)Math.Acos((Math.Round((double)(pFirstTopViewOriginalBeltDrawingPoints[i].X * pPosY.X + pFirstTopViewOriginalBeltDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint[i]), 5)));
                }
                else
                {
                    fFirstTopViewBeltOriginalAngles[i] = (float)Math.Acos(Math.Round((double)(pFirstTopViewOriginalBeltDrawingPoints[i].X * pPosY.X + pFirstTopViewOriginalBeltDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalFirstTopViewBeltPointsToBeltRotationPoint[i]), 5));
                }
            }
        }

        /// <summary>
        /// Builds the second top-view belt exactly like the first, with every Y negated, so the two
        /// outlines mirror each other across the X axis; the point counts match the first belt for
        /// the same mode.
        /// </summary>
        public void GetSecondTopViewBeltValues(out float[] fSecondTopViewBeltOriginalAngles, out float[] fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint)
        {
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                pSecondTopViewOriginalBeltDrawingPoints = new Point[9];
                fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];
                fSecondTopViewBeltCurrentAngles = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];
                fSecondTopViewBeltOriginalAngles = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];

                // Example at 20 px per unit: (36, −18), the reflection of the first belt's (36,
                // 18).
                pSecondTopViewOriginalBeltDrawingPoints[0] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[1] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[2] = new Point((int)Math.Round(1.6f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                // −0f times the scale rounds to 0, so this Y equals the first belt's Y here.
                pSecondTopViewOriginalBeltDrawingPoints[3] = new Point((int)Math.Round(1.6f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[4] = new Point((int)Math.Round(1.4f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[5] = new Point((int)Math.Round(1.4f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[6] = new Point((int)Math.Round(1.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.6005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[7] = new Point((int)Math.Round(1.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[8] = new Point((int)Math.Round(1.8f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.9f * fMachineWidth * fMeterEqualsPixelsTopView));
            }
            else
            {
                // Five-point closed rectangle on the negative Y side, the reflection of the first
                // belt's rectangle.
                pSecondTopViewOriginalBeltDrawingPoints = new Point[5];
                fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];
                fSecondTopViewBeltCurrentAngles = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];
                fSecondTopViewBeltOriginalAngles = new float[pSecondTopViewOriginalBeltDrawingPoints.Length];

                pSecondTopViewOriginalBeltDrawingPoints[0] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[1] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.7005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[2] = new Point((int)Math.Round(0.6927201f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.7005919f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[3] = new Point((int)Math.Round(0.6927201f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
                pSecondTopViewOriginalBeltDrawingPoints[4] = new Point((int)Math.Round(-0.8186693f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.4605015f * fMachineWidth * fMeterEqualsPixelsTopView));
            }

            // Same length and angle conversion as the first belt; negating Y changes the cosine's
            // sign only through pPosY.Y, while the side test still uses X alone.
            for (int i = 0; i < pSecondTopViewOriginalBeltDrawingPoints.Length; i++)
            {
                fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pSecondTopViewOriginalBeltDrawingPoints[i].X * pSecondTopViewOriginalBeltDrawingPoints[i].X + pSecondTopViewOriginalBeltDrawingPoints[i].Y * pSecondTopViewOriginalBeltDrawingPoints[i].Y);
                if (pSecondTopViewOriginalBeltDrawingPoints[i].X < 0)
                {
                    fSecondTopViewBeltOriginalAngles[i] = (2 * (float)Math.PI) - (float)Math.Acos((Math.Round((double)(pSecondTopViewOriginalBeltDrawingPoints[i].X * pPosY.X + pSecondTopViewOriginalBeltDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint[i]), 5)));
                }
                else
                {
                    fSecondTopViewBeltOriginalAngles[i] = (float)Math.Acos(Math.Round((double)(pSecondTopViewOriginalBeltDrawingPoints[i].X * pPosY.X + pSecondTopViewOriginalBeltDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalSecondTopViewBeltPointsToBeltRotationPoint[i]), 5));
                }
            }
        }

        /// <summary>
        /// Builds the top-view slew wheel outline from fractions of fMachineWidth and converts it
        /// to lengths and angles about the origin. The shape and point count depend on the selected
        /// mode.
        /// </summary>
        public void GetTopViewSlewWheelValues(out float[] fTopViewSlewWheelOriginalAngles, out float[] fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint)
        {
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                // Twelve points in BackHoe2D; the last point (−0.2, −0.5) differs from point 0
                // (−0.2, −1), so the array does not repeat its first point the way the other
                // outlines do.
                pTopViewOriginalSlewWheelDrawingPoints = new Point[12];
                fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];
                fTopViewSlewWheelCurrentAngles = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];
                fTopViewSlewWheelOriginalAngles = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];

                // Example at 20 px per unit: (−0.2 × 20, −1 × 20) = (−4, −20), with length √(16 +
                // 400) = 20.40.
                pTopViewOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-1f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-1f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(0f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                // This point and point 3 have X = 0, so they take the acos-only branch: with pPosY
                // = (0, 1) this one at (0, 10) gets angle 0 and point 3 at (0, −10) gets π.
                pTopViewOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(0f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[5] = new Point((int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[6] = new Point((int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[7] = new Point((int)Math.Round(-0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(1f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[8] = new Point((int)Math.Round(-0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[9] = new Point((int)Math.Round(0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[10] = new Point((int)Math.Round(0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[11] = new Point((int)Math.Round(-0.2f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fMachineWidth * fMeterEqualsPixelsTopView));
            }
            else
            {
                // Nine points in other modes; the last repeats point 0, closing the outline.
                pTopViewOriginalSlewWheelDrawingPoints = new Point[9];
                fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];
                fTopViewSlewWheelCurrentAngles = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];
                fTopViewSlewWheelOriginalAngles = new float[pTopViewOriginalSlewWheelDrawingPoints.Length];

                // Example at 20 px per unit: −0.1535005 × 20 = −3.07 rounds to −3 and −0.3699755 ×
                // 20 = −7.40 rounds to −7, giving (−3, −7).
                pTopViewOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.1535005f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.3699755f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(0.1889237f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.09052593f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(0.1889237f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.1849878f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(-0.1535005f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.566771f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(0.6730406f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.566771f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[5] = new Point((int)Math.Round(0.4683733f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(0.1849878f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[6] = new Point((int)Math.Round(0.4683733f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.09052593f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[7] = new Point((int)Math.Round(0.6730406f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.3699755f * fMachineWidth * fMeterEqualsPixelsTopView));
                pTopViewOriginalSlewWheelDrawingPoints[8] = new Point((int)Math.Round(-0.1535005f * fMachineWidth * fMeterEqualsPixelsTopView), (int)Math.Round(-0.3699755f * fMachineWidth * fMeterEqualsPixelsTopView));
            }

            // Same length and angle conversion as the belts, so all these outlines share one angle
            // convention measured from pPosY.
            for (int i = 0; i < pTopViewOriginalSlewWheelDrawingPoints.Length; i++)
            {
                fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pTopViewOriginalSlewWheelDrawingPoints[i].X * pTopViewOriginalSlewWheelDrawingPoints[i].X + pTopViewOriginalSlewWheelDrawingPoints[i].Y * pTopViewOriginalSlewWheelDrawingPoints[i].Y);
                if (pTopViewOriginalSlewWheelDrawingPoints[i].X < 0)
                {
                    fTopViewSlewWheelOriginalAngles[i] = (2 * (float)Math.PI) - (float)Math.Acos((Math.Round((double)(pTopViewOriginalSlewWheelDrawingPoints[i].X * pPosY.X + pTopViewOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint[i]), 5)));
                }
                else
                {
                    fTopViewSlewWheelOriginalAngles[i] = (float)Math.Acos(Math.Round((double)(pTopViewOriginalSlewWheelDrawingPoints[i].X * pPosY.X + pTopViewOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalTopViewSlewWheelPointsToBeltRotationPoint[i]), 5));
                }
            }
        }

        /// <summary>
        /// Builds the top-view boom plate as four corners sized in metres, not in machine widths:
        /// 0.3 m beyond the boom offset on X, and from 0.1 m down to −fBoomOff_ZLength on Y. It
        /// then converts the corners to lengths and angles.
        /// </summary>
        public void GetTopViewBoomPlateValues(out float[] fTopViewBoomPlateOriginalAngles, out float[] fLengthOriginalTopViewBoomPlatePointsToBeltRotationPoint)
        {
            // The plate always has four points, whatever the selected mode.
            pTopViewOriginalBoomPlateDrawingPoints = new Point[4];
            fLengthOriginalTopViewBoomPlatePointsToBeltRotationPoint = new float[pTopViewOriginalBoomPlateDrawingPoints.Length];
            fTopViewBoomPlateCurrentAngles = new float[pTopViewOriginalBoomPlateDrawingPoints.Length];
            fTopViewBoomPlateOriginalAngles = new float[pTopViewOriginalBoomPlateDrawingPoints.Length];

            // The sign of the X offset decides which side grows, so the rectangle always covers
            // both −0.3 m and 0.3 m and stretches out to the offset.
            if (fBoomOff_XLength >= 0)
            {
                // Example: fBoomOff_XLength 1, fBoomOff_ZLength 0.5 and 10 px per metre give
                // corners (−3, 1), (−3, −5), (13, −5) and (13, 1).
                pTopViewOriginalBoomPlateDrawingPoints[0] = new Point((int)Math.Round(-0.3f * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[1] = new Point((int)Math.Round(-0.3f * fMeterEqualsPixelsTopView), (int)Math.Round(-fBoomOff_ZLength * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[2] = new Point((int)Math.Round((0.3f + fBoomOff_XLength) * fMeterEqualsPixelsTopView), (int)Math.Round(-fBoomOff_ZLength * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[3] = new Point((int)Math.Round((0.3f + fBoomOff_XLength) * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fMeterEqualsPixelsTopView));
            }
            else
            {
                // Example: fBoomOff_XLength −1 with the same Z and scale gives (−13, 1), (−13,
                // −5), (3, −5) and (3, 1), the reflection of the positive case.
                pTopViewOriginalBoomPlateDrawingPoints[0] = new Point((int)Math.Round((-0.3f + fBoomOff_XLength) * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[1] = new Point((int)Math.Round((-0.3f + fBoomOff_XLength) * fMeterEqualsPixelsTopView), (int)Math.Round(-fBoomOff_ZLength * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[2] = new Point((int)Math.Round(0.3f * fMeterEqualsPixelsTopView), (int)Math.Round(-fBoomOff_ZLength * fMeterEqualsPixelsTopView));
                pTopViewOriginalBoomPlateDrawingPoints[3] = new Point((int)Math.Round(0.3f * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fMeterEqualsPixelsTopView));
            }

            // The corners take the same length and angle conversion, so a zero scale puts every
            // corner at the origin and makes every angle NaN.
            for (int i = 0; i < pTopViewOriginalBoomPlateDrawingPoints.Length; i++)
            {
                fLengthOriginalTopViewBoomPlatePointsToBeltRotationPoint[i] = (float)Math.Sqrt(pTopViewOriginalBoomPlateDrawingPoints[i].X * pTopViewOriginalBoomPlateDrawingPoints[i].X + pTopViewOriginalBoomPlateDrawingPoints[i].Y * pTopViewOriginalBoomPlateDrawingPoints[i].Y);
                // Corners left of the Y axis get angles from π to 2π, and the others get angles
                // from 0 to π, measured from pPosY.
                if (pTopViewOriginalBoomPlateDrawingPoints[i].X < 0)
                {
                    fTopViewBoomPlateOriginalAngles[i] = (2 * (float)Math.PI) - (float)Math.Acos((Math.Round((double)(pTopViewOriginalBoomPlateDrawingPoints[i].X * pPosY.X + pTopViewOriginalBoomPlateDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalTopViewBoomPlatePointsToBeltRotationPoint[i]), 5)));
                }
                else
                {
                    fTopViewBoomPlateOriginalAngles[i] = (float)Math.Acos(Math.Round((double)(pTopViewOriginalBoomPlateDrawingPoints[i].X * pPosY.X + pTopViewOriginalBoomPlateDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalTopViewBoomPlatePointsToBeltRotationPoint[i]), 5));
                }
            }
        }
    }
}
