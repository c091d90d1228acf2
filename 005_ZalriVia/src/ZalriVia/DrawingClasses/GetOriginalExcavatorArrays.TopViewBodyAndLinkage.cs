/*
 * Builds the top-view outlines of an excavator in pixel coordinates, along with distances and
 * angles of points measured from the belt rotation point. Every method multiplies metre-based
 * dimensions by fMeterEqualsPixelsTopView. They also read machine sizes, offsets,
 * pTopViewBeltRotationPoint and the reference vector pPosY from fields of the partial class, so
 * those fields must hold values before any call. The body method keeps its points in the field
 * pTopViewOriginalBodyDrawingPoints and returns a length and an angle for each point. The boom,
 * ArticBoom, arm and bucket methods return closed point arrays together with pixel sizes. The
 * rotation-point methods place each joint by offsetting the belt rotation point, then return its
 * distance and angle from that point.
 */
using System;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Builds the body outline around the origin (0,0) and stores it in
        /// pTopViewOriginalBodyDrawingPoints. It returns each vertex's distance from the origin and
        /// its angle from pPosY. fTopViewBodyCurrentAngles is reallocated to the same length and is
        /// left all zero here.
        /// </summary>
        public void GetTopViewBodyValues(out float[] fTopViewBodyOriginalAngles, out float[] fLengthOriginalTopViewBodyPointsToBeltRotationPoint)
        {
            // BackHoe2D mode gets 13 points: a square upper body followed by a nine-point polyline
            // that depends on boom length. Any other mode gets a closed six-sided outline sized by
            // machine width only.
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                // Example: with fMeterEqualsPixelsTopView 50, points 0 to 3 are the corners (±10,
                // ±10), since 0.2 * 50 = 10.
                pTopViewOriginalBodyDrawingPoints = new Point[13];
                // All three arrays share the point count, so index i always refers to the same
                // vertex in each of them.
                fLengthOriginalTopViewBodyPointsToBeltRotationPoint = new float[pTopViewOriginalBodyDrawingPoints.Length];
                fTopViewBodyCurrentAngles = new float[pTopViewOriginalBodyDrawingPoints.Length];
                fTopViewBodyOriginalAngles = new float[pTopViewOriginalBodyDrawingPoints.Length];
                //Machines upper body
                pTopViewOriginalBodyDrawingPoints[0] = new Point((int)Math.Round(0.2 * fMeterEqualsPixelsTopView), (int)Math.Round(0.2 * fMeterEqualsPixelsTopView));
                pTopViewOriginalBodyDrawingPoints[1] = new Point((int)Math.Round(0.2 * fMeterEqualsPixelsTopView), (int)Math.Round(-0.2 * fMeterEqualsPixelsTopView));
                pTopViewOriginalBodyDrawingPoints[2] = new Point((int)Math.Round(-0.2 * fMeterEqualsPixelsTopView), (int)Math.Round(-0.2 * fMeterEqualsPixelsTopView));
                pTopViewOriginalBodyDrawingPoints[3] = new Point((int)Math.Round(-0.2 * fMeterEqualsPixelsTopView), (int)Math.Round(0.2 * fMeterEqualsPixelsTopView));
                //track
                pTopViewOriginalBodyDrawingPoints[4] = new Point((int)Math.Round((-fMachineWidth * 0.8f * fMeterEqualsPixelsTopView)), (int)Math.Round(0.2 * fMeterEqualsPixelsTopView));
                // -(-0.2 - L/2) equals 0.2 + L/2, so these points lie on positive Y. With
                // fMachineWidth 2, fBoomLength 4 and scale 50, point 4 is (-80, 10), points 5 and
                // 6 reach Y = 110, points 7 and 9 reach Y = 310, and point 8 peaks at (0, 315).
                pTopViewOriginalBodyDrawingPoints[5] = new Point((int)Math.Round((-fMachineWidth * 0.8f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength / 2.0f) * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[6] = new Point((int)Math.Round((-fMachineWidth * 0.4f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength / 2.0f) * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[7] = new Point((int)Math.Round((-fMachineWidth * 0.3f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength * 1.5f) * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[8] = new Point((int)Math.Round((0.0f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.3 - fBoomLength * 1.5f) * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[9] = new Point((int)Math.Round((fMachineWidth * 0.3f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength * 1.5f) * fMeterEqualsPixelsTopView)));
                // Points 10 to 12 mirror points 6 to 4 across X = 0. For example, point 11 is (80,
                // 110) against point 5 at (-80, 110).
                pTopViewOriginalBodyDrawingPoints[10] = new Point((int)Math.Round((fMachineWidth * 0.4f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength / 2.0f) * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[11] = new Point((int)Math.Round((fMachineWidth * 0.8f * fMeterEqualsPixelsTopView)), (int)Math.Round((-(-0.2 - fBoomLength / 2.0f) * fMeterEqualsPixelsTopView)));
                // The polyline ends at point 12 and is not closed back to point 4.
                pTopViewOriginalBodyDrawingPoints[12] = new Point((int)Math.Round((fMachineWidth * 0.8f * fMeterEqualsPixelsTopView)), (int)Math.Round(0.2 * fMeterEqualsPixelsTopView));
            }
            else
            {
                // Seven slots hold six distinct vertices; slot 6 repeats slot 0 so the outline
                // ends where it starts.
                pTopViewOriginalBodyDrawingPoints = new Point[7];
                fLengthOriginalTopViewBodyPointsToBeltRotationPoint = new float[pTopViewOriginalBodyDrawingPoints.Length];
                fTopViewBodyCurrentAngles = new float[pTopViewOriginalBodyDrawingPoints.Length];
                fTopViewBodyOriginalAngles = new float[pTopViewOriginalBodyDrawingPoints.Length];
                // Every coordinate scales with fMachineWidth alone, and the Y values come in ±
                // pairs, so the outline is symmetric about the X axis. With fMachineWidth 2 and
                // scale 10, point 0 is (round(-7.79), round(-12.67)) = (-8, -13).
                pTopViewOriginalBodyDrawingPoints[0] = new Point((int)Math.Round((-0.3896551f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((-0.6336815f * fMachineWidth * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[1] = new Point((int)Math.Round((-0.3896551f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((0.6336815f * fMachineWidth * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[2] = new Point((int)Math.Round((0.7399511f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((0.6336815f * fMachineWidth * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[3] = new Point((int)Math.Round((0.9446183f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((0.4014628f * fMachineWidth * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[4] = new Point((int)Math.Round((0.9446183f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((-0.4014628f * fMachineWidth * fMeterEqualsPixelsTopView)));
                pTopViewOriginalBodyDrawingPoints[5] = new Point((int)Math.Round((0.7399511f * fMachineWidth * fMeterEqualsPixelsTopView)), (int)Math.Round((-0.6336815f * fMachineWidth * fMeterEqualsPixelsTopView)));
                // Point is a struct, so this copies the value; a later change to slot 0 would not
                // move slot 6.
                pTopViewOriginalBodyDrawingPoints[6] = pTopViewOriginalBodyDrawingPoints[0];
            }


            // Converts each vertex to a length and an angle relative to the origin. In the
            // non-BackHoe2D branch the closing vertex gets the same values as vertex 0.
            for (int i = 0; i < pTopViewOriginalBodyDrawingPoints.Length; i++)
            {
                // The squares and their sum are computed in int before Math.Sqrt. Example: (-8,
                // -13) gives sqrt(64 + 169) = sqrt(233) ≈ 15.26.
                fLengthOriginalTopViewBodyPointsToBeltRotationPoint[i] =
                (float)Math.Sqrt(pTopViewOriginalBodyDrawingPoints[i].X * pTopViewOriginalBodyDrawingPoints[i].X +
                pTopViewOriginalBodyDrawingPoints[i].Y * pTopViewOriginalBodyDrawingPoints[i].Y);

                // Math.Acos returns only 0 to π, so the sign of X picks the half-turn. For
                // negative X the angle becomes 2π minus the Acos value, which gives a full range
                // of 0 to 2π.
                if (pTopViewOriginalBodyDrawingPoints[i].X < 0)
                {
                    // The cosine is the dot product with pPosY divided by both lengths. Rounding
                    // it to five decimals keeps float error from pushing it just past ±1, where
                    // Math.Acos returns NaN.
                    fTopViewBodyOriginalAngles[i] = 2f * (float)Math.PI - (float)Math.Acos(Math.Round((pTopViewOriginalBodyDrawingPoints[i].X * pPosY.X
                        + pTopViewOriginalBodyDrawingPoints[i].Y * pPosY.Y) /
                    (double)(fLengthPosY * fLengthOriginalTopViewBodyPointsToBeltRotationPoint[i]), 5));
                }
                else
                {
                    // Non-negative X, including X = 0, takes the plain Acos value in the 0 to π
                    // range.
                    fTopViewBodyOriginalAngles[i] = (float)(Math.Acos(Math.Round((pTopViewOriginalBodyDrawingPoints[i].X * pPosY.X +
                        pTopViewOriginalBodyDrawingPoints[i].Y * pPosY.Y) /
                    (double)(fLengthPosY * fLengthOriginalTopViewBodyPointsToBeltRotationPoint[i]), 5)));
                }
            }
        }


        #region Boom
        /// <summary>
        /// Returns a closed five-point boom rectangle running from X = -boom length to X = 0 in
        /// pixels, ±0.1 * fMachineWidth across. It also returns a side offset of 0.3 *
        /// fMachineWidth and the boom length, both in pixels.
        /// </summary>
        public void GetTopViewBoomValues(out Point[] pTopViewOriginalBoomDrawingPoints, out int iTopViewBoomSidePixelToAdd, out int iTopViewBoomLength)
        {
            pTopViewOriginalBoomDrawingPoints = new Point[5];
            // Stored in a field, not a local, so this width stays set on the instance after the
            // call.
            fBoomHeightAdjustedTopView = 1f * fMachineWidth;
            iTopViewBoomSidePixelToAdd = (int)Math.Round(fMachineWidth * fMeterEqualsPixelsTopView * 0.3f);
            // Example: fBoomLength 4, fMachineWidth 2 and scale 10 give a length of 40 px and a
            // side offset of 6 px. The rectangle corners lie at X -40 and 0 and at Y -2 and 2.
            iTopViewBoomLength = (int)Math.Round(fBoomLength * fMeterEqualsPixelsTopView);
            //0.3 represent 1/3 of boom machine width

            //boom
            pTopViewOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1f * fBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-1f * fBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(0f * fBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(0f * fBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            // Repeats point 0 so the array ends where it starts and the rectangle is closed.
            pTopViewOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-1f * fBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
        }
        
        /// <summary>
        /// Same construction as the boom rectangle, using fArticBoomLength for the length and
        /// setting the field fArticBoomHeightAdjustedTopView for the width.
        /// </summary>
        public void GetTopViewArticBoomValues(out Point[] pTopViewOriginalArticBoomDrawingPoints, out int iTopViewArticBoomSidePixelToAdd, out int iTopViewArticBoomLength)
        {
            pTopViewOriginalArticBoomDrawingPoints = new Point[5];
            fArticBoomHeightAdjustedTopView = 1f * fMachineWidth;
            iTopViewArticBoomSidePixelToAdd = (int)Math.Round(fMachineWidth * fMeterEqualsPixelsTopView * 0.3f);
            // With fArticBoomLength 2.5 and scale 10 this is 25 px, and the rectangle spans X -25
            // to 0.
            iTopViewArticBoomLength = (int)Math.Round(fArticBoomLength * fMeterEqualsPixelsTopView);

            //boom
            pTopViewOriginalArticBoomDrawingPoints[0] = new Point((int)Math.Round(-1f * fArticBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArticBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArticBoomDrawingPoints[1] = new Point((int)Math.Round(-1f * fArticBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fArticBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArticBoomDrawingPoints[2] = new Point((int)Math.Round(0f * fArticBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fArticBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArticBoomDrawingPoints[3] = new Point((int)Math.Round(0f * fArticBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArticBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArticBoomDrawingPoints[4] = new Point((int)Math.Round(-1f * fArticBoomLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArticBoomHeightAdjustedTopView * fMeterEqualsPixelsTopView));
        }

        /// <summary>
        /// Same rectangle again for the arm, built from fArmLength and setting the field
        /// fArmWidthAdjustedTopView.
        /// </summary>
        public void GetTopViewArmValues(out Point[] pTopViewOriginalArmDrawingPoints, out int iTopViewArmSidePixelToAdd, out int iTopViewArmLength)
        {
            pTopViewOriginalArmDrawingPoints = new Point[5];
            fArmWidthAdjustedTopView = 1f * fMachineWidth;
            iTopViewArmSidePixelToAdd = (int)Math.Round(fMachineWidth * fMeterEqualsPixelsTopView * 0.3f);
            iTopViewArmLength = (int)Math.Round(fArmLength * fMeterEqualsPixelsTopView);

            pTopViewOriginalArmDrawingPoints[0] = new Point((int)Math.Round(-1f * fArmLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArmWidthAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArmDrawingPoints[1] = new Point((int)Math.Round(-1f * fArmLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fArmWidthAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArmDrawingPoints[2] = new Point((int)Math.Round(0f * fArmLength * fMeterEqualsPixelsTopView), (int)Math.Round(0.1f * fArmWidthAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArmDrawingPoints[3] = new Point((int)Math.Round(0f * fArmLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArmWidthAdjustedTopView * fMeterEqualsPixelsTopView));
            pTopViewOriginalArmDrawingPoints[4] = new Point((int)Math.Round(-1f * fArmLength * fMeterEqualsPixelsTopView), (int)Math.Round(-0.1f * fArmWidthAdjustedTopView * fMeterEqualsPixelsTopView));
        } 
        #endregion

        /// <summary>
        /// Builds a closed 21-point bucket outline: back edge at X = 0, width ±0.5 * fBucketWidth.
        /// The front edge alternates between full depth (-fBucketFront) and 0.8 of it, giving five
        /// full-depth sections with four recesses between them.
        /// </summary>
        public void GetTopViewBucketValues(out Point[] pTopViewOriginalBucketDrawingPoints, out int iTopViewBucketSidePixelToAdd, out int iTopViewBucketLength)
        {
            pTopViewOriginalBucketDrawingPoints = new Point[21];
            iTopViewBucketSidePixelToAdd = (int)Math.Round(fMachineWidth * fMeterEqualsPixelsTopView * 0.3f);//0.3 represent 1/3 of boom machine width
            // The returned length uses fBucketFront only. With fBucketFront 1.2 and scale 10 it is
            // 12 px, and the recesses sit at X = round(-9.6) = -10.
            iTopViewBucketLength = (int)Math.Round(fBucketFront * fMeterEqualsPixelsTopView);

            // Points run from the back corner at -Y to the front, across the front from -Y to +Y,
            // then to the +Y back corner. Point 20 repeats point 0 to close the outline.
            pTopViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(0 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.4f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.4f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[4] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.275f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[5] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.275f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[6] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.175f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[7] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.175f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[8] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.05f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[9] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.05f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[10] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.05f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[11] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.05f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[12] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.175f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[13] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.175f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[14] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.275f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[15] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.275f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[16] = new Point((int)Math.Round(-0.8f * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.4f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[17] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.4f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[18] = new Point((int)Math.Round(-1 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.5 * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[19] = new Point((int)Math.Round(0 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsTopView));
            pTopViewOriginalBucketDrawingPoints[20] = new Point((int)Math.Round(0 * fBucketFront * fMeterEqualsPixelsTopView), (int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsTopView));
        }

        #region Rotation points
        //boom
        public void GetOriginalTopViewBoomRotationPointValues(out Point pOriginalTopViewBoomRotationPoint, out float fLengthTopViewBoomRotationPointToBeltRotationPoint, out float fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint)
        {
            pOriginalTopViewBoomRotationPoint = new Point();
            // Places the joint by subtracting pixel offsets from pTopViewBeltRotationPoint:
            // fBoomOff_ZLength shifts X and fBoomOff_XLength shifts Y. Each offset is rounded to
            // whole pixels on its own.
            pOriginalTopViewBoomRotationPoint.X = pTopViewBeltRotationPoint.X - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_ZLength);
            pOriginalTopViewBoomRotationPoint.Y = pTopViewBeltRotationPoint.Y - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_XLength);
            // With both offsets exactly zero, the joint sits on the belt rotation point and both
            // outputs are 0. Without this branch, Atan2(0, 0) returns 0 and the angle would come
            // out as π/2.
            if (fBoomOff_XLength == 0.0f && fBoomOff_ZLength == 0.0f)
            {
                fLengthTopViewBoomRotationPointToBeltRotationPoint = 0.0f;
                fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint = 0.0f;
            }
            else
            {
                // The distance uses the rounded pixel offsets, so offsets smaller than half a
                // pixel give a length of 0 here even though the branch above was skipped.
                fLengthTopViewBoomRotationPointToBeltRotationPoint = (float)Math.Sqrt((pOriginalTopViewBoomRotationPoint.X - pTopViewBeltRotationPoint.X) *
                (pOriginalTopViewBoomRotationPoint.X - pTopViewBeltRotationPoint.X) +
                (pOriginalTopViewBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y) *
                (pOriginalTopViewBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y));

                // Atan2 gives -π to π, and adding π/2 shifts the range to -π/2 to 3π/2. Example:
                // fBoomOff_ZLength 1, fBoomOff_XLength 0 and scale 10 give dx = -10, dy = 0, so
                // Atan2 = π and the angle is 3π/2.
                fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint = 0.5f * (float)Math.PI + (float)Math.Atan2(pOriginalTopViewBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y,
                        pOriginalTopViewBoomRotationPoint.X - pTopViewBeltRotationPoint.X);
            }
        }

        // boomarm
        public void GetOriginalTopViewArticBoomRotationPointValues(out Point pOriginalTopViewArticBoomRotationPoint, out float fLengthTopViewArticBoomRotationPointToBeltRotationPoint, out float fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint)
        {
            pOriginalTopViewArticBoomRotationPoint = new Point();
            // The ArticBoom joint is placed with the boom offsets, so it lands on the same pixel
            // as the boom rotation point.
            pOriginalTopViewArticBoomRotationPoint.X = pTopViewBeltRotationPoint.X - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_ZLength);
            pOriginalTopViewArticBoomRotationPoint.Y = pTopViewBeltRotationPoint.Y - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_XLength);
            // Same zero-offset guard as the boom: both outputs become 0 and the angle formula is
            // not reached.
            if (fBoomOff_XLength == 0.0f && fBoomOff_ZLength == 0.0f)
            {
                fLengthTopViewArticBoomRotationPointToBeltRotationPoint = 0.0f;
                fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint = 0.0f;
            }
            else
            {
                fLengthTopViewArticBoomRotationPointToBeltRotationPoint = (float)Math.Sqrt((pOriginalTopViewArticBoomRotationPoint.X - pTopViewBeltRotationPoint.X) *
                (pOriginalTopViewArticBoomRotationPoint.X - pTopViewBeltRotationPoint.X) +
                (pOriginalTopViewArticBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y) *
                (pOriginalTopViewArticBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y));


                // Pixel offsets from the belt rotation point go into the pPosY-based Acos formula
                // used for the body points. This angle therefore uses the body's 0 to 2π
                // convention, not the Atan2 form of the boom method.
                int iX = pOriginalTopViewArticBoomRotationPoint.X - pTopViewBeltRotationPoint.X;
                int iY = pOriginalTopViewArticBoomRotationPoint.Y - pTopViewBeltRotationPoint.Y;

                // Negative X mirrors the Acos value to 2π minus it, as in the body loop.
                if (iX < 0)
                {
                    fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint = 2f * (float)Math.PI - (float)Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewArticBoomRotationPointToBeltRotationPoint), 5));
                }
                else
                {
                    fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint = (float)(Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewArticBoomRotationPointToBeltRotationPoint), 5)));
                }

            }
        }

        public void GetOriginalTopViewArmRotationPointValues(out Point pOriginalTopViewArmRotationPoint, out float fLengthTopViewArmRotationPointToBeltRotationPoint, out float fOriginalAngleTopViewArmRotationPointToBeltRotationPoint)
        {
            pOriginalTopViewArmRotationPoint = new Point();
            // The arm joint lies one boom length further along X than the boom joint. Example:
            // fBoomOff_ZLength 0.5, fBoomLength 4 and scale 10 give X = belt X - 45.
            pOriginalTopViewArmRotationPoint.X = pTopViewBeltRotationPoint.X - (int)Math.Round(fMeterEqualsPixelsTopView * (fBoomOff_ZLength + fBoomLength));
            pOriginalTopViewArmRotationPoint.Y = pTopViewBeltRotationPoint.Y - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_XLength);

            // Unlike the boom methods, there is no zero-offset branch here; the distance always
            // includes the boom length.
            fLengthTopViewArmRotationPointToBeltRotationPoint = (float)Math.Sqrt((pOriginalTopViewArmRotationPoint.X - pTopViewBeltRotationPoint.X) *
            (pOriginalTopViewArmRotationPoint.X - pTopViewBeltRotationPoint.X) +
            (pOriginalTopViewArmRotationPoint.Y - pTopViewBeltRotationPoint.Y) *
            (pOriginalTopViewArmRotationPoint.Y - pTopViewBeltRotationPoint.Y));

            // These integer offsets feed the same pPosY dot-product formula as the body points.
            // Example: iX = -45 takes the negative-X branch, so the angle is 2π minus the Acos
            // value.
            int iX = pOriginalTopViewArmRotationPoint.X - pTopViewBeltRotationPoint.X;
            int iY = pOriginalTopViewArmRotationPoint.Y - pTopViewBeltRotationPoint.Y;

            if (iX < 0)
            {
                fOriginalAngleTopViewArmRotationPointToBeltRotationPoint = 2f * (float)Math.PI - (float)Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewArmRotationPointToBeltRotationPoint), 5));
            }
            else
            {
                fOriginalAngleTopViewArmRotationPointToBeltRotationPoint = (float)(Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewArmRotationPointToBeltRotationPoint), 5)));
            }
        }

        // default buccket
        public void GetOriginalTopViewBucketRotationPointValues(out Point pOriginalTopViewBucketRotationPoint, out float fLengthTopViewBucketRotationPointToBeltRotationPoint, out float fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint)
        {
            // Computed exactly like the arm rotation point, so the bucket joint starts on the same
            // pixel and gets the same length and angle.
            pOriginalTopViewBucketRotationPoint = new Point();
            pOriginalTopViewBucketRotationPoint.X = pTopViewBeltRotationPoint.X - (int)Math.Round(fMeterEqualsPixelsTopView * (fBoomOff_ZLength + fBoomLength));
            pOriginalTopViewBucketRotationPoint.Y = pTopViewBeltRotationPoint.Y - (int)Math.Round(fMeterEqualsPixelsTopView * fBoomOff_XLength);

            fLengthTopViewBucketRotationPointToBeltRotationPoint = (float)Math.Sqrt((pOriginalTopViewBucketRotationPoint.X - pTopViewBeltRotationPoint.X) *
            (pOriginalTopViewBucketRotationPoint.X - pTopViewBeltRotationPoint.X) +
            (pOriginalTopViewBucketRotationPoint.Y - pTopViewBeltRotationPoint.Y) *
            (pOriginalTopViewBucketRotationPoint.Y - pTopViewBeltRotationPoint.Y));

            int iX = pOriginalTopViewBucketRotationPoint.X - pTopViewBeltRotationPoint.X;
            int iY = pOriginalTopViewBucketRotationPoint.Y - pTopViewBeltRotationPoint.Y;

            if (iX < 0)
            {
                fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint = 2f * (float)Math.PI - (float)Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewBucketRotationPointToBeltRotationPoint), 5));
            }
            else
            {
                fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint = (float)(Math.Acos(Math.Round((iX * pPosY.X + iY * pPosY.Y) / (double)(fLengthPosY * fLengthTopViewBucketRotationPointToBeltRotationPoint), 5)));
            }
        }
        #endregion

        /// <summary>
        /// Scales the float returned by DigSet_ReturnFloatValue by fMeterEqualsPixelsTopView and
        /// rounds it to whole pixels.
        /// </summary>
        public int GetTrenchWidthPixelsTopSide()
        {
            // C# evaluates arguments left to right, so ReturnPath_TrenchDigging runs first and
            // writes bLengthMeasurement through its out parameter before the second argument reads
            // that field.
            return (int)Math.Round(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * fMeterEqualsPixelsTopView);
        }

        /// <summary>
        /// Read-only access to the scale factor that every method here multiplies lengths by.
        /// </summary>
        public float MeterEqualsPixelsTopView
        {
            get { return fMeterEqualsPixelsTopView; }
        }
    }
}
