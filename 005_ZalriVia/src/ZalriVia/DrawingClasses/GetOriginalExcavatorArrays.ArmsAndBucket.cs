/*
 * Builds the outline polygons of the excavator's articulated boom, arm, articulated arm and bucket
 * as integer pixel points, each positioned relative to that part's own rotation point. Each method
 * fills a point array, then computes every point's distance from the rotation point and its angle
 * to the reference vector pPosY, returning both through out parameters. It also allocates, at the
 * same length, the rotated-point and current-angle arrays in the shared class fields, so all
 * per-point arrays line up by index. Every method reads fMeterEqualsPixels, pPosY and fLengthPosY,
 * so these must be set before any of them is called.
 */
using System;
using System.Drawing;
using ZalriVia.Common.Utilities;
using ZalriVia.Geodesy;
using System.Media;


namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Builds an 11-point closed outline from fixed fractions of fArticBoomLength, already
        /// relative to the rotation point at (0,0), and returns each point's polar length and
        /// angle. The returned arrays are new on every call, and the point and rotated-point fields
        /// are reallocated too, so any earlier arrays are replaced rather than reused.
        /// </summary>
        public void GetArticBoomValues(out float[] fArticBoomOriginalAngles,
           out float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint)
        {

            pOriginalArticBoomDrawingPoints = new Point[11];

            // Vertical fractions are scaled by three quarters of the boom length rather than the
            // length itself, so the outline's thickness grows with the boom length.
            fArticBoomHeightAdjusted = fArticBoomLength * 0.75f;

            // Rotated points and current angles are only allocated here at the point count; the
            // same index refers to the same outline point in all of these arrays.
            pRotatedArticBoomPoints = new Point[pOriginalArticBoomDrawingPoints.Length];

            fLengthOriginalArticBoomPointsToArticBoomRotationPoint = new float[pOriginalArticBoomDrawingPoints.Length];

            fArticBoomCurrentAngles = new float[pOriginalArticBoomDrawingPoints.Length];

            fArticBoomOriginalAngles = new float[pOriginalArticBoomDrawingPoints.Length];





            //set drawing points for articBoom
            pOriginalArticBoomDrawingPoints[0] = new Point((int)Math.Round(-1.030529f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.003923336f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[1] = new Point((int)Math.Round(-1.020067f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.02877113f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[2] = new Point((int)Math.Round(-0.9259072f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.05361892f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[3] = new Point((int)Math.Round(-0.8801349f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.05231114f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[4] = new Point((int)Math.Round(-0.08762116f * fArticBoomLength * fMeterEqualsPixels),
               (int)Math.Round(0.1974746f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[5] = new Point((int)Math.Round(0.06931226f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.01177001f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[6] = new Point((int)Math.Round(-0.03923336f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.09546784f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[7] = new Point((int)Math.Round(-0.8199772f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.04315669f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[8] = new Point((int)Math.Round(-0.9402928f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.0549267f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[9] = new Point((int)Math.Round(-1.022683f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.02223223f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            // Repeats point 0 so the outline closes when drawn as a polyline. Worked example with
            // fArticBoomLength 2 and fMeterEqualsPixels 50: X = round(-1.030529 * 2 * 50) = -103,
            // Y = round(-0.003923336 * 1.5 * 50) = 0.
            pOriginalArticBoomDrawingPoints[10] = new Point((int)Math.Round(-1.030529f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.003923336f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            // The points are already offsets from the rotation point, so the length is taken
            // straight from X and Y.
            for (int i = 0; i < pOriginalArticBoomDrawingPoints.Length; i++)
            {
                //set the lengths
                fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i] = (float)Math.Sqrt
                    (pOriginalArticBoomDrawingPoints[i].X * pOriginalArticBoomDrawingPoints[i].X +
                    pOriginalArticBoomDrawingPoints[i].Y * pOriginalArticBoomDrawingPoints[i].Y);

                //set the angles
                if (pOriginalArticBoomDrawingPoints[i].X < 0)//if x coordinate of the Point is negative set angle > pi
                {
                    // Acos alone gives only 0 to pi, so points with negative X are mirrored to
                    // 2*pi minus that value to cover the full turn. For example, if pPosY were
                    // (0,1) with fLengthPosY 1, the point (-3,4) has length 5 and cosine 0.8, so
                    // acos is about 0.6435 and the stored angle is about 5.6397.
                    fArticBoomOriginalAngles[i] = 2 * (float)Math.PI -
                                                  (float)Math.Acos(Math.Round((pOriginalArticBoomDrawingPoints[i].X * pPosY.X +
                                                                               pOriginalArticBoomDrawingPoints[i].Y * pPosY.Y) /
                                                      (double)(fLengthPosY *
                                                       fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i]), 5));
                }
                else
                {
                    fArticBoomOriginalAngles[i] =
                        (float)Math.Acos(Math.Round((pOriginalArticBoomDrawingPoints[i].X * pPosY.X +
                                                     pOriginalArticBoomDrawingPoints[i].Y * pPosY.Y) /
                            (double)(fLengthPosY *
                             fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i]), 5));
                }


                // A point at the rotation point has length 0, so the division yields NaN or
                // infinity and Acos returns NaN; such points get angle 0 instead.
                if (float.IsNaN(fArticBoomOriginalAngles[i]))
                {
                    fArticBoomOriginalAngles[i] = 0;
                }
            }
        }

        /// <summary>
        /// Same scheme as the boom method but with a 16-point closed outline. X fractions are
        /// scaled by the adjusted width and Y fractions by fArmLength, so the outline runs from
        /// about -0.19 to about 1.016 arm lengths along Y around the rotation point.
        /// </summary>
        public void GetArmValues(out float[] fArmOriginalAngles,
           out float[] fLengthOriginalArmPointsToArmRotationPoint)
        {

            pOriginalArmDrawingPoints = new Point[16];

            // Width is 0.768 times the arm length, so for a 3 m arm the X fractions are applied to
            // 2.304 m.
            fArmWidthAdjusted = fArmLength * 0.384f * 2;

            pRotatedArmPoints = new Point[pOriginalArmDrawingPoints.Length];

            fLengthOriginalArmPointsToArmRotationPoint = new float[pOriginalArmDrawingPoints.Length];

            fArmCurrentAngles = new float[pOriginalArmDrawingPoints.Length];

            fArmOriginalAngles = new float[pOriginalArmDrawingPoints.Length];





            //set drawing points for Arm
            pOriginalArmDrawingPoints[0] = new Point((int)Math.Round(-0.1569176f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[1] = new Point((int)Math.Round(-0.1348941f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1651765f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[2] = new Point((int)Math.Round(-0.1266353f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[3] = new Point((int)Math.Round(-0.1238823f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1844471f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[4] = new Point((int)Math.Round(-0.1128706f * fArmWidthAdjusted * fMeterEqualsPixels),
               (int)Math.Round(-0.1899529f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[5] = new Point((int)Math.Round(-0.09910587f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1872f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[6] = new Point((int)Math.Round(-0.08534117f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1734353f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[7] = new Point((int)Math.Round(-0.01101176f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.04955294f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[8] = new Point((int)Math.Round(0.02752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.01651764f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[9] = new Point((int)Math.Round(0.03028235f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(0.9965646f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[10] = new Point((int)Math.Round(0.01651764f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.007576f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[11] = new Point((int)Math.Round(0.002752941f * fArmWidthAdjusted * fMeterEqualsPixels),
               (int)Math.Round(1.015835f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[12] = new Point((int)Math.Round(-0.0137647f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.013082f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[13] = new Point((int)Math.Round(-0.02752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.002071f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[14] = new Point((int)Math.Round(-0.2422588f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.02752941f * fArmLength * fMeterEqualsPixels));

            // Repeats point 0 so the outline closes.
            pOriginalArmDrawingPoints[15] = new Point((int)Math.Round(-0.1569176f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));


            // Lengths and angles are computed exactly as for the boom, with the same negative-X
            // mirroring and NaN fallback.
            for (int i = 0; i < pOriginalArmDrawingPoints.Length; i++)
            {
                //set the lengths
                fLengthOriginalArmPointsToArmRotationPoint[i] = (float)Math.Sqrt
                    (pOriginalArmDrawingPoints[i].X * pOriginalArmDrawingPoints[i].X +
                    pOriginalArmDrawingPoints[i].Y * pOriginalArmDrawingPoints[i].Y);

                //set the angles
                if (pOriginalArmDrawingPoints[i].X < 0)//if x coordinate of the Point is negative set angle > pi
                {
                    fArmOriginalAngles[i] = 2 * (float)Math.PI -
                                                 (float)Math.Acos(Math.Round((pOriginalArmDrawingPoints[i].X * pPosY.X +
                                                                              pOriginalArmDrawingPoints[i].Y * pPosY.Y) /
                                                     (double)(fLengthPosY *
                                                      fLengthOriginalArmPointsToArmRotationPoint[i]), 5));
                }
                else
                {
                    fArmOriginalAngles[i] =
                        (float)Math.Acos(Math.Round((pOriginalArmDrawingPoints[i].X * pPosY.X +
                                                     pOriginalArmDrawingPoints[i].Y * pPosY.Y) /
                            (double)(fLengthPosY *
                             fLengthOriginalArmPointsToArmRotationPoint[i]), 5));
                }


                if (float.IsNaN(fArmOriginalAngles[i]))
                {
                    fArmOriginalAngles[i] = 0;
                }
            }
        }

        /// <summary>
        /// Unlike the other parts, this outline is built around pOriginalArticArmRotationPoint in
        /// absolute pixels and only then turned into offsets from it. Both that point and
        /// iArticArmLengthPixel are read but not set here, so they must hold their values before
        /// the call. The width in meters is one seventh of fBoomLength.
        /// </summary>
        public void GetArticArmValues(out float[] fArticArmOriginalAngles, out float[] fLengthOriginalArticArmPointsToArticArmRotationPoint)
        {

            //set default value for widthMeter and convert it to pixel
            fArticArmWidthMeter = fBoomLength *3 / 21;
            fArticArmHeightPixel = fArticArmWidthMeter * fMeterEqualsPixels;
            // The pixel width is rounded to a whole number, and all offsets below are derived from
            // this integer.
            iArticArmWidthPixel = (int)Math.Round(fArticArmHeightPixel);
            int pointCount = 6;
            pOriginalArticArmDrawingPoints = new Point[pointCount];
            pOriginalArticArmPointsToRotationPoint = new Point[pointCount];
            pRotatedArticArmPoints = new Point[pointCount];

            fLengthOriginalArticArmPointsToArticArmRotationPoint =
               new float[pointCount];

            fArticArmCurrentAngles = new float[pointCount];

            fArticArmOriginalAngles = new float[pointCount];

            //set coordinates for drawing points
            pOriginalArticArmDrawingPoints[0].X =
                pOriginalArticArmRotationPoint.X +
                (int)Math.Round((double)(iArticArmWidthPixel / 2));
            // iArticArmWidthPixel / 2 is integer division done before the cast, so Math.Round has
            // nothing left to round and odd widths truncate. With width 14 and rotation point
            // (100,200), point 0 is (107,193).
            pOriginalArticArmDrawingPoints[0].Y =
                pOriginalArticArmRotationPoint.Y -
                (int)Math.Round((double)(iArticArmWidthPixel / 2));

            pOriginalArticArmDrawingPoints[1].X =
                pOriginalArticArmRotationPoint.X;
            // Point 1 sits on the rotation axis one full width above point 0, forming a peak. In
            // the example it is (100,179).
            pOriginalArticArmDrawingPoints[1].Y =
                pOriginalArticArmDrawingPoints[0].Y - iArticArmWidthPixel;

            // Point 2 mirrors point 0 to the left, at (93,193) in the example.
            pOriginalArticArmDrawingPoints[2].X =
                pOriginalArticArmRotationPoint.X -
                (int)Math.Round((double)(iArticArmWidthPixel / 2));
            pOriginalArticArmDrawingPoints[2].Y =
                pOriginalArticArmDrawingPoints[0].Y;

            pOriginalArticArmDrawingPoints[3].X =
                pOriginalArticArmRotationPoint.X -
                (int)Math.Round((double)(iArticArmWidthPixel / 3));
            // The two lower points sit iArticArmLengthPixel plus half a width below the rotation
            // point and narrow to a third of the width. With length 70 in the example, points 3
            // and 4 are (96,277) and (104,277).
            pOriginalArticArmDrawingPoints[3].Y =
                pOriginalArticArmRotationPoint.Y +
                (int)Math.Round((double)(iArticArmWidthPixel / 2)) +
                iArticArmLengthPixel;

            pOriginalArticArmDrawingPoints[4].X =
                pOriginalArticArmRotationPoint.X +
                (int)Math.Round((double)(iArticArmWidthPixel / 3));
            pOriginalArticArmDrawingPoints[4].Y =
                pOriginalArticArmRotationPoint.Y
                + (int)Math.Round((double)(iArticArmWidthPixel / 2)) +
                iArticArmLengthPixel;

            // Point is a value type, so this copies point 0's coordinates to close the outline.
            pOriginalArticArmDrawingPoints[5] = pOriginalArticArmDrawingPoints[0];

            for (int i = 0; i < pOriginalArticArmDrawingPoints.Length; i++)
            {
                // Converts each absolute point into an offset from the rotation point so that the
                // length and angle math matches the other parts.
                pOriginalArticArmPointsToRotationPoint[i].X =
                    pOriginalArticArmDrawingPoints[i].X -
                    pOriginalArticArmRotationPoint.X;

                pOriginalArticArmPointsToRotationPoint[i].Y =
                    pOriginalArticArmDrawingPoints[i].Y -
                    pOriginalArticArmRotationPoint.Y;

                //set the lengths
                fLengthOriginalArticArmPointsToArticArmRotationPoint[i] = (float)Math.Sqrt
                    (pOriginalArticArmPointsToRotationPoint[i].X * pOriginalArticArmPointsToRotationPoint[i].X +
                     pOriginalArticArmPointsToRotationPoint[i].Y *
                     pOriginalArticArmPointsToRotationPoint[i].Y);

                //set the angles
                //original angle is needed to calculate the azimuth, 
                //added Math.Round due to floatingpoint rounding behaviour on some PC
                if (pOriginalArticArmPointsToRotationPoint[i].X < 0)//set angle > 180°
                {
                    // Same mirroring as the other parts, applied to the offsets. Rounding the
                    // cosine to five decimals also keeps values that drift just past plus or minus
                    // one from making Acos return NaN.
                    fArticArmOriginalAngles[i] = 2 * (float)Math.PI -
                                                 (float)Math.Acos(Math.Round(
                                                     (pOriginalArticArmPointsToRotationPoint[i].X * pPosY.X +
                                                      pOriginalArticArmPointsToRotationPoint[i].Y * pPosY.Y) /
                                                     (double)(fLengthPosY *
                                                      fLengthOriginalArticArmPointsToArticArmRotationPoint[i]), 5));
                }
                else
                {

                    fArticArmOriginalAngles[i] =
                        (float)Math.Acos(Math.Round(
                            (pOriginalArticArmPointsToRotationPoint[i].X * pPosY.X +
                             pOriginalArticArmPointsToRotationPoint[i].Y * pPosY.Y) /
                            (double)(fLengthPosY *
                             fLengthOriginalArticArmPointsToArticArmRotationPoint[i]), 5));
                }


                if (float.IsNaN(fArticArmOriginalAngles[i]))
                {
                    fArticArmOriginalAngles[i] = 0;
                }
            }
        }

        /// <summary>
        /// SetBucketPoints must leave pOriginalBucketDrawingPoints filled with points relative to
        /// the bucket rotation point, because every array here is sized from it and the lengths are
        /// read directly from its X and Y. The offset argument is only passed through to that call.
        /// </summary>
        public void GetBucketValues(out float[] fBucketOriginalAngles,
           out float[] fLengthOriginalBucketPointsToBucketRotationPoint, float fOffsetBucketBottomBucketFront)
        {
            SetBucketPoints(fOffsetBucketBottomBucketFront);

            // The rotated-point, length and angle arrays take their size from whatever point count
            // SetBucketPoints produced.
            pRotatedBucketPoints = new Point[pOriginalBucketDrawingPoints.Length];

            fLengthOriginalBucketPointsToBucketRotationPoint = new float[pOriginalBucketDrawingPoints.Length];

            fBucketCurrentAngles = new float[pOriginalBucketDrawingPoints.Length];

            fBucketOriginalAngles = new float[pOriginalBucketDrawingPoints.Length];

            //set the lengths and the original angles
            for (int i = 0; i < pOriginalBucketDrawingPoints.Length; i++)
            {
                //set the lengths
                fLengthOriginalBucketPointsToBucketRotationPoint[i] = (float)Math.Sqrt
                    (pOriginalBucketDrawingPoints[i].X * pOriginalBucketDrawingPoints[i].X +
                     pOriginalBucketDrawingPoints[i].Y * pOriginalBucketDrawingPoints[i].Y);

                //set the angles
                //original angle is needed to calculate the azimuth, 
                //added Math.Round due to floatingpoint rounding behaviour on some PC
                if (pOriginalBucketDrawingPoints[i].X < 0) //set angle > 180°
                {
                    // A negative X gives an angle above pi, using the same formula and
                    // five-decimal rounding as the other parts.
                    fBucketOriginalAngles[i] = 2 * (float)Math.PI -
                                               (float)Math.Acos(Math.Round((pOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                                            pOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                                                   (double)(fLengthPosY *
                                                    fLengthOriginalBucketPointsToBucketRotationPoint[i]), 5));
                }
                else
                {
                    fBucketOriginalAngles[i] =
                        (float)Math.Acos(Math.Round((pOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                     pOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                            (double)(fLengthPosY *
                             fLengthOriginalBucketPointsToBucketRotationPoint[i]), 5));
                }


                // A zero-length point, such as one placed on the rotation point, falls back to
                // angle 0.
                if (float.IsNaN(fBucketOriginalAngles[i]))
                {
                    fBucketOriginalAngles[i] = 0;
                }
            }
        }

    }
}
