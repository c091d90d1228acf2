/*
 * Builds the bucket outline that the bucket view draws, in pixels around a (0,0) rotation point,
 * and returns each outline point's distance and angle from that point so the outline can be
 * rotated every frame without rebuilding it. The first switch sizes the shared
 * pBucketViewOriginalBucketDrawingPoints array from the selected mode and bucket type. The scale
 * in pixels per meter is then chosen from the screen layout setting, capped against the bucket
 * front, adjusted to the screen size and offset by the stored zoom. The second switch fills the
 * array with the outline, and the final loop turns each point into a length and an angle. Both
 * switches must agree on the point count, because the second writes every index the first one
 * allotted. As a side effect fFontChangeBucketView ends up holding the ratio of the zoomed scale
 * to the unzoomed scale.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Linq;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// This is the values of the bucketview used to draw it every frame
        /// </summary>
        /// <param name="fBucketViewOriginalAngles"></param>
        /// <param name="fLengthOriginalBucketViewPointsToRotationPoint"></param>
        /// <param name="fMeterEqualsPixelsBucketView"></param>
        /// <param name="fBucketViewHeight"></param>
        public void GetBucketViewBucketValues(out float[] fBucketViewOriginalAngles, out float[] fLengthOriginalBucketViewPointsToRotationPoint, out float fMeterEqualsPixelsBucketView, out float fBucketViewHeight)
        {
            //The amount of points(arrays) neeeded depends of the bucket connected (excavator or dredger bucket)
            switch (mainMenuForm.SelectedMode)
            {
                #region Doser
                // All six doser modes get a four-corner rectangle. The second switch splits them
                // into two case groups, but both fill the same four points.
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    {
                        pBucketViewOriginalBucketDrawingPoints = new Point[4];
                        break;
                    }
                #endregion
                #region Dredger
                // The dredger also gets four points. In the second switch they form a square sized
                // by the bucket front alone.
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    {
                        pBucketViewOriginalBucketDrawingPoints = new Point[4];
                        break;
                    }
                #endregion
                default:
                    {
                        // Inside the default branch a drill gets a four-point bar, and any other
                        // bucket gets the 29-point outline with notches along one edge.
                        if (typeOfBucket == ZalriVia.TypeOfBucketEnum.drill)
                        {
                            pBucketViewOriginalBucketDrawingPoints = new Point[4];
                        }
                        else
                        {
                            pBucketViewOriginalBucketDrawingPoints = new Point[29];
                        }

                        break;
                    }
            }

            // The output arrays are sized from the point array, so index i in all three arrays
            // refers to the same outline point.
            fBucketViewOriginalAngles = new float[pBucketViewOriginalBucketDrawingPoints.Length];
            fLengthOriginalBucketViewPointsToRotationPoint = new float[pBucketViewOriginalBucketDrawingPoints.Length];

            // Setting 22 is read as a string through ex. C# evaluates arguments left to right, so
            // the inner ReturnPath call fills the bLengthMeasurement out field before that field
            // is passed as the second argument.
            var er = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(22, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

            //Split screen size
            if (er == mainMenuForm.ex.DiggingSettingsSplitScreen)
            {
                // In split-screen layout the bucket width is stretched across 213.33 pixels. For
                // example, a width of 2 m gives 106.67 px/m.
                fMeterEqualsPixelsBucketView = 213.33333f / fBucketWidth;

                // The scale is lowered so that the bucket front is drawn at 100 pixels or less.
                // With width 2 m and front 1.2 m, 106.67 × 1.2 = 128, so the loop below runs.
                if (fMeterEqualsPixelsBucketView * fBucketFront > 100f)
                {
                    // Each pass subtracts 2. In the example, twelve passes give 82.67, and 82.67 ×
                    // 1.2 = 99.2 ≤ 100. The second condition ends the loop once subtracting 2 no
                    // longer changes the float. That happens for huge values and for infinity,
                    // which a zero width produces.
                    while (fMeterEqualsPixelsBucketView * fBucketFront > 100f && fMeterEqualsPixelsBucketView - 2 != fMeterEqualsPixelsBucketView)
                    {
                        fMeterEqualsPixelsBucketView = fMeterEqualsPixelsBucketView - 2;
                    }
                }
            }
            //Whole screen size
            else
            {
                // In whole-screen layout the width spans 66.67 pixels and the front is capped at
                // 80 pixels, using the same step-down loop.
                fMeterEqualsPixelsBucketView = 66.666664f / fBucketWidth;

                if (fMeterEqualsPixelsBucketView * fBucketFront > 80f)
                {
                    while (fMeterEqualsPixelsBucketView * fBucketFront > 80f && fMeterEqualsPixelsBucketView - 2 != fMeterEqualsPixelsBucketView)
                    {
                        fMeterEqualsPixelsBucketView = fMeterEqualsPixelsBucketView - 2;
                    }
                }
            }
            // fFontChangeBucketView briefly holds the screen-adjusted scale before the zoom is
            // added. It is then turned into the ratio of zoomed to unzoomed scale. For example, 50
            // px/m plus a zoom of 10 gives 60, so the ratio is 1.2.
            fMeterEqualsPixelsBucketView = SizeAndLocationClass.AdjustToScreenSize(fMeterEqualsPixelsBucketView, false);
            fFontChangeBucketView = fMeterEqualsPixelsBucketView;
            fMeterEqualsPixelsBucketView = fMeterEqualsPixelsBucketView + mainMenuForm.ex.ReadZoomAdjustMent(mainMenuForm.ex.ReadCurrentBucket());
            fFontChangeBucketView = fMeterEqualsPixelsBucketView / fFontChangeBucketView;
            // The outline height equals the bucket front. So doser and excavator outlines are
            // fBucketWidth wide and fBucketFront tall, both multiplied by the scale.
            fBucketViewHeight = fBucketFront;

            //The point on the bucket switch
            switch (mainMenuForm.SelectedMode)
            {
                #region Doser
                // This is a rectangle from y = 0 up to the full height, centered on x = 0. With
                // width 2 m, front 1 m and 80 px/m, the corners are (-80,0), (-80,80), (80,80) and
                // (80,0), in that order around the outline.
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                    {
                        pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        break;
                    }
                #endregion
                #region Doser with antennas on roof
                // This gives exactly the same rectangle as the case group above.
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    {
                        pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        break;
                    }
                #endregion
                #region Dredger
                // The bucket front sets both the width and the height here, so fBucketWidth has no
                // effect on the dredger outline.
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    {
                        pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.5f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketFront * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.5f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketFront * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.5f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketFront * fMeterEqualsPixelsBucketView));
                        pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0.5f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketFront * fMeterEqualsPixelsBucketView));
                        break;
                    }
                #endregion
                default:
                    {
                        // This branch matches the first switch's default branch, which allotted 29
                        // points to every non-drill bucket.
                        if (typeOfBucket != ZalriVia.TypeOfBucketEnum.drill)
                        {

                            // Points 0 and 1 run up the left side from y = 0 to the full height.
                            // Points 2 to 25 then walk right along the top edge.
                            pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            // Each group of four points cuts a rectangular notch 0.085 of the
                            // width wide, dropping from full height to 0.85 of it. The flat
                            // stretches between notches are 0.07 of the width. This gives six
                            // notches placed symmetrically about x = 0.
                            pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(-0.43f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(-0.43f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[4] = new Point((int)Math.Round(-0.345f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[5] = new Point((int)Math.Round(-0.345f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            pBucketViewOriginalBucketDrawingPoints[6] = new Point((int)Math.Round(-0.275f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[7] = new Point((int)Math.Round(-0.275f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[8] = new Point((int)Math.Round(-0.19f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[9] = new Point((int)Math.Round(-0.19f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            pBucketViewOriginalBucketDrawingPoints[10] = new Point((int)Math.Round(-0.12f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[11] = new Point((int)Math.Round(-0.12f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[12] = new Point((int)Math.Round(-0.035f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[13] = new Point((int)Math.Round(-0.035f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            // The middle flat stretch runs from -0.035 to 0.035 of the width, so
                            // it is centered on the rotation point.
                            pBucketViewOriginalBucketDrawingPoints[14] = new Point((int)Math.Round(0.035f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[15] = new Point((int)Math.Round(0.035f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[16] = new Point((int)Math.Round(0.12f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[17] = new Point((int)Math.Round(0.12f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[18] = new Point((int)Math.Round(0.19f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[19] = new Point((int)Math.Round(0.19f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            pBucketViewOriginalBucketDrawingPoints[20] = new Point((int)Math.Round(0.275f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[21] = new Point((int)Math.Round(0.275f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[22] = new Point((int)Math.Round(0.345f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[23] = new Point((int)Math.Round(0.345f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[24] = new Point((int)Math.Round(0.43f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0.85f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[25] = new Point((int)Math.Round(0.43f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1f * fBucketViewHeight * fMeterEqualsPixelsBucketView));

                            // Points 26 and 27 form the right side. Point 28 repeats point 0 so
                            // that the outline closes when its consecutive points are joined.
                            pBucketViewOriginalBucketDrawingPoints[26] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[27] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[28] = new Point((int)Math.Round(-0.5f * fBucketWidth * fMeterEqualsPixelsBucketView), (int)Math.Round(0f * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                        }
                        else
                        {
                            // The drill is drawn as a bar one tenth of the front wide. It runs
                            // from one front below the rotation point to one front above it.
                            // fBucketViewHeight equals fBucketFront here, so the bar is symmetric.
                            pBucketViewOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.05f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(-1f * fBucketFront * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.05f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.05f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(1 * fBucketViewHeight * fMeterEqualsPixelsBucketView));
                            pBucketViewOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0.05f * fBucketFront * fMeterEqualsPixelsBucketView), (int)Math.Round(-1f * fBucketFront * fMeterEqualsPixelsBucketView));
                        }

                        break;
                    }
            }
            // Each outline point is stored in polar form, as its distance and angle from the (0,0)
            // rotation point. The drawing code can then rotate the outline by adding to the
            // angles.
            for (int i = 0; i < pBucketViewOriginalBucketDrawingPoints.Length; i++)
            {
                //Need the length from (0,0) rotation point and vector from $BKBP in geoloading not in calculateangles
                fLengthOriginalBucketViewPointsToRotationPoint[i] = (float)Math.Sqrt(pBucketViewOriginalBucketDrawingPoints[i].X * pBucketViewOriginalBucketDrawingPoints[i].X + pBucketViewOriginalBucketDrawingPoints[i].Y * pBucketViewOriginalBucketDrawingPoints[i].Y);

                #region Calculating angle
                // The angle comes from the arccosine of the dot product with pPosY divided by both
                // lengths, which only yields 0 to π. For points with negative X, the angle is
                // mirrored to 2π minus it, so the sign of X picks which half of the full turn the
                // angle falls in.
                if (pBucketViewOriginalBucketDrawingPoints[i].X < 0)
                {
                    // The cosine ratio is rounded to five decimals before Math.Acos. A float
                    // overshoot such as 1.0000001 then becomes 1, instead of falling outside [-1,
                    // 1] where Math.Acos returns NaN.
                    fBucketViewOriginalAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(Math.Round((pBucketViewOriginalBucketDrawingPoints[i].X * pPosY.X + pBucketViewOriginalBucketDrawingPoints[i].Y * pPosY.Y) / (double)(fLengthPosY * fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
                else
                {
                    // Points with X of zero or more take the arccosine directly, which gives an
                    // angle between 0 and π.
                    fBucketViewOriginalAngles[i] = (float)Math.Acos(Math.Round((pBucketViewOriginalBucketDrawingPoints[i].X * pPosY.X + pBucketViewOriginalBucketDrawingPoints[i].Y * pPosY.Y) / (double)(fLengthPosY * fLengthOriginalBucketViewPointsToRotationPoint[i]), 5));
                }
                #endregion
            }
        }
    }
}
