/*
 * Builds a set of outline polygons in pixel coordinates for the machine chosen in the main menu
 * form. Depending on the mode, this is two sampled circles, one 23-point rounded band, or one
 * 4-corner rectangle. For each outline point it also precomputes the distance from the coordinate
 * origin and an angle measured against the pPosY vector. GetBeltValues writes the outlines into
 * the shared field pOriginalBeltDrawingPoints and sizes the companion fields pRotatedBeltPoints
 * and fBeltCurrentAngles to the same shape. It returns the distances and angles through its two
 * out parameters. It reads class state such as fMeterEqualsPixels, the boom and doser dimensions,
 * pPosY, fLengthPosY and iExcavatorModelNumber, so those must hold their values before the call.
 * Each call replaces the belt fields it touches.
 */
namespace ZalriVia.DrawingClasses
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using TorlaLin;
    using TorlaLin.Enums;
    using System.Collections;

    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Gets the belt original angles for the belt rendering.
        /// </summary>
        /// <param name="fBeltOriginalAngles">The belt original angles.</param>
        /// <param name="fLengthOriginalBeltPointsToBeltRotationPoint">The length original belt points to belt rotation point.</param>
        public void GetBeltValues(out float[][] fBeltOriginalAngles, out float[][] fLengthOriginalBeltPointsToBeltRotationPoint)
        {
            // X and Y are scratch buffers reused for every circle in the two circle modes. They
            // are given empty values here so the compiler accepts them as assigned on every
            // branch, including the modes that never use them.
            int[] X = new int[0], Y = new int[0];
            // An ArrayList built from an empty int array starts with no items. It grows by one
            // boxed int per sample until a circle is complete, and is then turned back into a
            // typed int array.
            ArrayList XValues = new ArrayList(X), YValues = new ArrayList(Y);
            // Angle is a float in radians. It is accumulated step by step, so its value after many
            // additions carries float rounding rather than exact multiples of the step.
            float Angle = 0;
            // Both out parameters get empty jagged arrays before the switch, so every path assigns
            // them as C# requires for out parameters. The inner default branch relies on this: it
            // leaves them empty, and the final loop then runs zero times.
            fLengthOriginalBeltPointsToBeltRotationPoint = new float[0][];
            fBeltOriginalAngles = new float[0][];

            // The mode selects both the shape and the dimension that scales it. BackHoe2D and the
            // two wheel loader modes build two rows (two circles). Every other listed mode builds
            // one row. Each demo mode shares geometry with its live counterpart. Modes not listed
            // fall through to the excavator model number.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.BackHoe2D:
                    // Two rows here match the two circles built below. These out arrays are
                    // replaced again further down, once each circle's point count is known.
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[2][];
                    fBeltOriginalAngles = new float[2][];

                    // The radii are fractions of the boom length converted to pixels. For example,
                    // fBoomLength 4 and fMeterEqualsPixels 10 give a big radius of 4 × 0.275 × 10
                    // = 11 and a small radius of 4 × 0.150 × 10 = 6. These fields are set only in
                    // this mode and the wheel loader modes, so other modes leave their earlier
                    // values in place.
                    fRadiusBackHoeWheelsBig = fBoomLength * 0.275f * fMeterEqualsPixels;
                    fRadiusBackHoeWheelsSmall = fBoomLength * 0.150f * fMeterEqualsPixels;

                    // Each circle starts from fresh empty lists and Angle reset to 0, so samples
                    // from one circle never end up in another circle's row.
                    X = new int[0];
                    Y = new int[0];
                    XValues = new ArrayList(X);
                    YValues = new ArrayList(Y);
                    Angle = 0;

                    // Samples are taken every 2π/32 radians from 0 up to 2π. Because Angle is a
                    // float summed one step at a time, whether a last sample near 2π passes the <=
                    // test depends on rounding. For that reason the row length is later taken from
                    // the list count and never assumed.
                    for (; Angle <= 2 * Math.PI; Angle += (2 * (float)Math.PI / 32))
                    {
                        // The centre sits at X = 0.1 × boom length in pixels and Y = −radius, so
                        // the circle spans Y from −2r to 0 and touches the Y = 0 line. With the
                        // numbers above, the centre is (4, −11) and the points span X −7 to 15 and
                        // Y −22 to 0. Math.Round with 0 digits rounds halves to even, so 2.5
                        // becomes 2 and 3.5 becomes 4.
                        XValues.Add((int)Math.Round((fBoomLength * 0.1f * fMeterEqualsPixels) + fRadiusBackHoeWheelsBig * Math.Cos(Angle), 0));
                        YValues.Add((int)Math.Round(-fRadiusBackHoeWheelsBig + (fRadiusBackHoeWheelsBig * Math.Sin(Angle)), 0));
                    }

                    // One more sample is added at the first step angle, repeating the second point
                    // of the circle. Drawn as a connected line, the outline therefore runs past
                    // its starting point and closes even if the loop stopped short of 2π.
                    Angle = (2 * (float)Math.PI / 32);
                    XValues.Add((int)Math.Round((fBoomLength * 0.1f * fMeterEqualsPixels) + fRadiusBackHoeWheelsBig * Math.Cos(Angle), 0));
                    YValues.Add((int)Math.Round(-fRadiusBackHoeWheelsBig + (fRadiusBackHoeWheelsBig * Math.Sin(Angle)), 0));

                    // ToArray with typeof(int) returns a typed array that can be cast to int[]. X
                    // and Y end up the same length because every iteration and the extra sample
                    // added one value to each list.
                    X = (int[])XValues.ToArray(typeof(int));
                    Y = (int[])YValues.ToArray(typeof(int));
                    // The outer array gets both rows now. Only row 0 is filled here; row 1 is
                    // filled after the second circle is sampled.
                    pOriginalBeltDrawingPoints = new System.Drawing.Point[2][];
                    pOriginalBeltDrawingPoints[0] = new Point[X.Length];
                    // X and Y values at the same index are paired into Points, so the row has
                    // exactly as many points as samples were taken.
                    for (int i = 0; i < pOriginalBeltDrawingPoints[0].Length; i++)
                    {
                        pOriginalBeltDrawingPoints[0][i] = new Point(X[i], Y[i]);
                    }

                    // The buffers and Angle are reset before sampling the second circle, so the
                    // second row holds only its own samples.
                    X = new int[0];
                    Y = new int[0];
                    XValues = new ArrayList(X);
                    YValues = new ArrayList(Y);
                    Angle = 0;

                    for (; Angle <= 2 * Math.PI; Angle += (2 * (float)Math.PI / 32))
                    {
                        // The small circle is centred at 0.75 × boom length in pixels and again
                        // sits on the Y = 0 line. With fBoomLength 4, scale 10 and radius 6, the
                        // centre is (30, −6), and the points span X 24 to 36 and Y −12 to 0.
                        XValues.Add((int)Math.Round((fBoomLength * 0.75f * fMeterEqualsPixels) + fRadiusBackHoeWheelsSmall * Math.Cos(Angle), 0));
                        YValues.Add((int)Math.Round(-fRadiusBackHoeWheelsSmall + (fRadiusBackHoeWheelsSmall * Math.Sin(Angle)), 0));
                    }

                    // As with the first circle, a repeat of the second sample is appended so the
                    // outline closes.
                    Angle = (2 * (float)Math.PI / 32);

                    XValues.Add((int)Math.Round((fBoomLength * 0.75f * fMeterEqualsPixels) + fRadiusBackHoeWheelsSmall * Math.Cos(Angle), 0));
                    YValues.Add((int)Math.Round(-fRadiusBackHoeWheelsSmall + (fRadiusBackHoeWheelsSmall * Math.Sin(Angle)), 0));

                    X = (int[])XValues.ToArray(typeof(int));
                    Y = (int[])YValues.ToArray(typeof(int));
                    // Row 1 is sized from its own sample count, which can differ from row 0's if
                    // float rounding lets a different number of loop passes through.
                    pOriginalBeltDrawingPoints[1] = new Point[X.Length];
                    for (int i = 0; i < pOriginalBeltDrawingPoints[1].Length; i++)
                    {
                        pOriginalBeltDrawingPoints[1][i] = new Point(X[i], Y[i]);
                    }

                    // pRotatedBeltPoints gets one row per outline row, each the same length as its
                    // source row. This method only sizes it; its points stay at their default (0,
                    // 0) values here.
                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];
                    pRotatedBeltPoints[1] = new Point[pOriginalBeltDrawingPoints[1].Length];

                    // The final loop indexes these rows with the lengths of
                    // pOriginalBeltDrawingPoints. Each row here must therefore be exactly as long
                    // as the matching outline row, or the loop would index past its end.
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fLengthOriginalBeltPointsToBeltRotationPoint[1] = new float[pOriginalBeltDrawingPoints[1].Length];

                    // fBeltCurrentAngles mirrors the outline's shape and is left at zeros. This
                    // method does not write any angle into it.
                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fBeltCurrentAngles[1] = new float[pOriginalBeltDrawingPoints[1].Length];

                    // The out array of original angles is allocated with the same row and column
                    // counts as the outline. It is filled by the final loop after the switch.
                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fBeltOriginalAngles[1] = new float[pOriginalBeltDrawingPoints[1].Length];
                    break;

                // The wheel loader modes reuse the two-circle procedure, with equal radii and both
                // circles centred at the same height, below the Y = 0 line.
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[2][];
                    fBeltOriginalAngles = new float[2][];

                    // Both radii are a quarter of fBoomOff_YLength in pixels. For example,
                    // fBoomOff_YLength 2 and scale 10 give r = 2 × 10 / 4 = 5 for both circles.
                    fRadiusBackHoeWheelsBig = fBoomOff_YLength * fMeterEqualsPixels / 4;
                    fRadiusBackHoeWheelsSmall = fBoomOff_YLength * fMeterEqualsPixels / 4;

                    X = new int[0];
                    Y = new int[0];
                    XValues = new ArrayList(X);
                    YValues = new ArrayList(Y);
                    Angle = 0;

                    for (; Angle <= 2 * Math.PI; Angle += (2 * (float)Math.PI / 32))
                    {
                        // The first circle is centred at X = −0.1 × boom length in pixels and Y =
                        // −fBoomOff_YLength × scale + r. With fBoomLength 4, fBoomOff_YLength 2,
                        // scale 10 and r = 5, the centre is (−4, −15), and Y spans −20 to −10.
                        XValues.Add((int)Math.Round(-(fBoomLength * 0.1f * fMeterEqualsPixels) + fRadiusBackHoeWheelsBig * Math.Cos(Angle), 0));
                        YValues.Add((int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fRadiusBackHoeWheelsBig + (fRadiusBackHoeWheelsBig * Math.Sin(Angle)), 0));
                    }

                    // A repeat of the second sample is appended so this circle's outline closes,
                    // as in the BackHoe2D branch.
                    Angle = (2 * (float)Math.PI / 32);
                    XValues.Add((int)Math.Round(-(fBoomLength * 0.1f * fMeterEqualsPixels) + fRadiusBackHoeWheelsBig * Math.Cos(Angle), 0));
                    YValues.Add((int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fRadiusBackHoeWheelsBig + (fRadiusBackHoeWheelsBig * Math.Sin(Angle)), 0));

                    X = (int[])XValues.ToArray(typeof(int));
                    Y = (int[])YValues.ToArray(typeof(int));
                    pOriginalBeltDrawingPoints = new System.Drawing.Point[2][];
                    pOriginalBeltDrawingPoints[0] = new Point[X.Length];
                    for (int i = 0; i < pOriginalBeltDrawingPoints[0].Length; i++)
                    {
                        pOriginalBeltDrawingPoints[0][i] = new Point(X[i], Y[i]);
                    }

                    // The scratch lists are cleared again so the second circle's samples start
                    // fresh.
                    X = new int[0];
                    Y = new int[0];
                    XValues = new ArrayList(X);
                    YValues = new ArrayList(Y);
                    Angle = 0;

                    for (; Angle <= 2 * Math.PI; Angle += (2 * (float)Math.PI / 32))
                    {
                        // The second circle is centred at the full boom length in pixels, at the
                        // same height as the first. With the numbers above, the centre is (40,
                        // −15).
                        XValues.Add((int)Math.Round((fBoomLength * fMeterEqualsPixels) + fRadiusBackHoeWheelsSmall * Math.Cos(Angle), 0));
                        YValues.Add((int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fRadiusBackHoeWheelsSmall + (fRadiusBackHoeWheelsSmall * Math.Sin(Angle)), 0));
                    }

                    Angle = (2 * (float)Math.PI / 32);

                    XValues.Add((int)Math.Round((fBoomLength * fMeterEqualsPixels) + fRadiusBackHoeWheelsSmall * Math.Cos(Angle), 0));
                    YValues.Add((int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fRadiusBackHoeWheelsSmall + (fRadiusBackHoeWheelsSmall * Math.Sin(Angle)), 0));

                    // At this point Y holds only the second circle's values. Its int array is what
                    // the lowest point below is computed from.
                    X = (int[])XValues.ToArray(typeof(int));
                    Y = (int[])YValues.ToArray(typeof(int));
                    // Row 1 is sized from the second circle's own sample count.
                    pOriginalBeltDrawingPoints[1] = new Point[X.Length];
                    for (int i = 0; i < pOriginalBeltDrawingPoints[1].Length; i++)
                    {
                        pOriginalBeltDrawingPoints[1][i] = new Point(X[i], Y[i]);
                    }

                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];
                    pRotatedBeltPoints[1] = new Point[pOriginalBeltDrawingPoints[1].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fLengthOriginalBeltPointsToBeltRotationPoint[1] = new float[pOriginalBeltDrawingPoints[1].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fBeltCurrentAngles[1] = new float[pOriginalBeltDrawingPoints[1].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];
                    fBeltOriginalAngles[1] = new float[pOriginalBeltDrawingPoints[1].Length];
                    // iLowestPointWheelLoader is computed from the second circle's Y values only.
                    // Both circles share radius and centre height, so the first circle's Y values
                    // span the same range. With the numbers above, the largest Y in that row is
                    // −10.
                    iLowestPointWheelLoader = UsefulArrayMethods.GetBiggestItem(Y);

                    break;

                // Roof-antenna doser modes build one closed outline of 23 points: a flat edge at Y
                // = 0, a rounded end, a flat top edge, and a second rounded end back to the start.
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                    fBeltOriginalAngles = new float[1][];
                    pOriginalBeltDrawingPoints = new Point[1][];
                    // The point count is fixed at 23. Index 22 repeats index 0, so a connected
                    // line through the row closes the shape.
                    pOriginalBeltDrawingPoints[0] = new Point[23];

                    // The companion arrays are sized from the outline row before its coordinates
                    // are written. Only lengths are read here, so this order does not affect the
                    // result.
                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    // Every X in this outline adds −0.1 × fLengthDoser in pixels, shifting the
                    // whole shape left of the origin. For example, fLengthDoser 5 and scale 10
                    // give an offset of −5, so index 0 has X = −5 + 0.2916666 × 50 ≈ 9.58, which
                    // rounds to 10, and Y = 0.
                    pOriginalBeltDrawingPoints[0][0] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.2916666f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    // Indices 0 to 1 form the flat edge along Y = 0. With the numbers above, index
                    // 1 has X ≈ −5 − 13.39 = −18.39, which rounds to −18.
                    pOriginalBeltDrawingPoints[0][1] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.26785716f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    // Indices 2 to 10 trace the left rounded end. Their Y values step away from 0
                    // toward the top edge, and their X values reach furthest left at index 6.
                    pOriginalBeltDrawingPoints[0][2] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.28769827f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][3] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.30555543f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][4] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.3214286f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][5] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.32936516f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    // Index 6 is the leftmost point. Its Y factor, −0.16041669, is half of the top
                    // edge's −0.32083333, so the end curve bulges out at mid height.
                    pOriginalBeltDrawingPoints[0][6] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.33333343f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][7] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.32936516f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][8] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.3214286f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][9] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.30555543f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.28769827f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    // Indices 11 and 12 share Y = −0.32083333 × fHeightDoser in pixels and form
                    // the straight top edge. With fHeightDoser 3 and scale 10, that is −9.625,
                    // which rounds to −10.
                    pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + -0.26785716f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.2916666f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    // Indices 13 to 21 trace the right rounded end back down toward Y = 0. Their Y
                    // factors mirror those of indices 10 down to 2.
                    pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.31150803f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.32936516f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.34523803f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.3531746f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    // Index 17 is the rightmost point, again at half the band's height.
                    pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.35714287f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.3531746f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.34523803f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.32936516f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.31150803f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    // Repeats index 0 so the outline ends where it began.
                    pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.2916666f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    break;

                // Dredger modes build a plain four-corner rectangle. Unlike the other one-row
                // outlines, its first corner is not repeated at the end.
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                    fBeltOriginalAngles = new float[1][];
                    pOriginalBeltDrawingPoints = new Point[1][];
                    // The row holds exactly four points, so the companion arrays below each get
                    // four entries.
                    pOriginalBeltDrawingPoints[0] = new Point[4];

                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    // The corners span X from −0.1 to 0.9 of fLengthDoser and Y from −0.1 to 0.2
                    // of fHeightDoser. For example, fLengthDoser 5, fHeightDoser 3 and scale 10
                    // give corners (45, 6), (45, −3), (−5, −3) and (−5, 6).
                    pOriginalBeltDrawingPoints[0][0] = new Point((int)Math.Round(0.9f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0.2f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][1] = new Point((int)Math.Round(0.9f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.1f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][2] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.1f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][3] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0.2f * fHeightDoser * fMeterEqualsPixels));
                    break;

                // These back-tool modes use the same 23-point rounded-band layout, but scale it by
                // fBoomLength horizontally and fBoomOff_YLength vertically.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                    fBeltOriginalAngles = new float[1][];
                    pOriginalBeltDrawingPoints = new Point[1][];
                    pOriginalBeltDrawingPoints[0] = new Point[23];

                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    // X is 0.5 × fBoomLength plus a per-point factor, both in pixels. For example,
                    // fBoomLength 4 and scale 10 give 20 + 0.5104165 × 40 ≈ 40.42, so index 0
                    // rounds to (40, 0). The leading zeros in the indices do not change their
                    // value.
                    pOriginalBeltDrawingPoints[0][00] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.5104165f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][01] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.46875f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][02] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.503472f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.020833336f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][03] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.534722f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.06250001f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][04] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.5625f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.14583333f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][05] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.576389f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.23958328f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][06] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.5833335f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.34375006f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][07] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.576389f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.44791666f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][08] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.5625f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.5416666f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][09] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.534722f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.503472f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.66666657f * fBoomOff_YLength * fMeterEqualsPixels));
                    // The top edge lies at −0.6875 × fBoomOff_YLength in pixels. For example,
                    // fBoomOff_YLength 2 and scale 10 place it at −13.75, which rounds to −14.
                    pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + -0.46875f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.6875f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.5104165f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.6875f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.545139f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.66666657f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.576389f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.6041665f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.5416666f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.6180555f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.44791666f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.625f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.34375006f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.6180555f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.23958328f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.6041665f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.14583333f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.576389f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.06250001f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.545139f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.020833336f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(0.5f * fBoomLength * fMeterEqualsPixels + 0.5104165f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                    break;

                // Plain doser modes use the same band as the roof-antenna doser, with wider X
                // factors and a shift of +0.6 × fLengthDoser.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                    fBeltOriginalAngles = new float[1][];
                    pOriginalBeltDrawingPoints = new Point[1][];
                    pOriginalBeltDrawingPoints[0] = new Point[23];

                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    // For example, with fLengthDoser 5 and scale 10, the offset is 30. Index 0 has
                    // X = 30 + 0.4083332 × 50 ≈ 50.42, which rounds to 50. Index 1 has X = 30 −
                    // 18.75 = 11.25, which rounds to 11.
                    pOriginalBeltDrawingPoints[0][00] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][01] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.375f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][02] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.40277758f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][03] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.4277776f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][04] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.45000002f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][05] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][06] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.4666668f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][07] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][08] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.45000002f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][09] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.4277776f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.40277758f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + -0.375f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4361112f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4833332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.49444443f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    // Index 17 sets the rightmost extent at 0.6 + 0.5 = 1.1 × fLengthDoser from
                    // the origin.
                    pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.5f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.49444443f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4833332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4361112f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(0.6f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    break;

                // Back-tool antenna doser modes reuse the plain doser's factors, but shift the
                // whole shape by −0.7 × fLengthDoser.
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                    fBeltOriginalAngles = new float[1][];
                    pOriginalBeltDrawingPoints = new Point[1][];
                    pOriginalBeltDrawingPoints[0] = new Point[23];

                    pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                    pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                    fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                    fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                    // For example, with fLengthDoser 5 and scale 10, the offset is −35. Index 0
                    // has X = −35 + 20.42 ≈ −14.58, which rounds to −15. Index 1 has X = −35 −
                    // 18.75 = −53.75, which rounds to −54.
                    pOriginalBeltDrawingPoints[0][00] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][01] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.375f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][02] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.40277758f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][03] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.4277776f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][04] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.45000002f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][05] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][06] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.4666668f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][07] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][08] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.45000002f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][09] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.4277776f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.40277758f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + -0.375f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.32083333f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4361112f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.31111106f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.2916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4833332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.25277776f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.49444443f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.20902777f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.5f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.16041669f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.49444443f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.111805536f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4833332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.06805555f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.46111122f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.02916667f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4361112f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(-0.009722223f * fHeightDoser * fMeterEqualsPixels));
                    pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(-0.7f * fLengthDoser * fMeterEqualsPixels + 0.4083332f * fLengthDoser * fMeterEqualsPixels), (int)Math.Round(0 * fHeightDoser * fMeterEqualsPixels));
                    break;

                default:
                    // Only model numbers 0 and 1 get an outline here. Any other value gets empty
                    // arrays.
                    switch (iExcavatorModelNumber)
                    {
                        // Model 0 builds a band with no shift, scaling both axes by
                        // fBoomOff_YLength alone.
                        case 0:
                            fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                            fBeltOriginalAngles = new float[1][];
                            pOriginalBeltDrawingPoints = new Point[1][];
                            pOriginalBeltDrawingPoints[0] = new Point[23];

                            pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                            pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                            fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            // For example, fBoomOff_YLength 2 and scale 10 make index 0 (1.020833
                            // × 20 ≈ 20.42, which rounds to 20; Y 0) and index 1 (−18.75, which
                            // rounds to −19; Y 0). The top edge is at −0.4583333 × 20 ≈ −9.17,
                            // which rounds to −9.
                            pOriginalBeltDrawingPoints[0][00] = new Point((int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][01] = new Point((int)Math.Round(-0.9375f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][02] = new Point((int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][03] = new Point((int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][04] = new Point((int)Math.Round(-1.125f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][05] = new Point((int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][06] = new Point((int)Math.Round(-1.166667f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][07] = new Point((int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][08] = new Point((int)Math.Round(-1.125f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][09] = new Point((int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(-0.9375f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(1.090278f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(1.208333f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(1.236111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(1.25f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(1.236111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(1.208333f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(1.090278f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            break;

                        // Model 1 builds the same 23-point band, but takes its horizontal scale
                        // from fBoomOff_ZLength and its vertical scale from fBoomOff_YLength.
                        case 1:
                            fLengthOriginalBeltPointsToBeltRotationPoint = new float[1][];
                            fBeltOriginalAngles = new float[1][];
                            pOriginalBeltDrawingPoints = new Point[1][];
                            pOriginalBeltDrawingPoints[0] = new Point[23];

                            pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.GetLength(0)][];
                            pRotatedBeltPoints[0] = new Point[pOriginalBeltDrawingPoints[0].Length];

                            fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fLengthOriginalBeltPointsToBeltRotationPoint[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fBeltCurrentAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.GetLength(0)][];
                            fBeltOriginalAngles[0] = new float[pOriginalBeltDrawingPoints[0].Length];

                            // For example, fBoomOff_ZLength 1, fBoomOff_YLength 2 and scale 10
                            // make index 0 (1.340517 × 10 ≈ 13.41, which rounds to 13; Y 0). The
                            // top edge is at −0.4827586 × 20 ≈ −9.66, which rounds to −10.
                            pOriginalBeltDrawingPoints[0][00] = new Point((int)Math.Round(1.340517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][01] = new Point((int)Math.Round(-1.189655f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][02] = new Point((int)Math.Round(-1.318966f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.01231527f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][03] = new Point((int)Math.Round(-1.439655f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.04679803f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][04] = new Point((int)Math.Round(-1.530172f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.09852216f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][05] = new Point((int)Math.Round(-1.590517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.1674877f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][06] = new Point((int)Math.Round(-1.612069f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.2413793f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][07] = new Point((int)Math.Round(-1.590517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.3152709f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][08] = new Point((int)Math.Round(-1.530172f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.3842365f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][09] = new Point((int)Math.Round(-1.439655f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4359606f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][10] = new Point((int)Math.Round(-1.318966f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4704433f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][11] = new Point((int)Math.Round(-1.189655f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4827586f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][12] = new Point((int)Math.Round(1.340517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4827586f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][13] = new Point((int)Math.Round(1.469828f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4704433f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][14] = new Point((int)Math.Round(1.590517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4359606f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][15] = new Point((int)Math.Round(1.681034f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.3842365f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][16] = new Point((int)Math.Round(1.741379f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.3152709f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][17] = new Point((int)Math.Round(1.762931f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.2413793f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][18] = new Point((int)Math.Round(1.741379f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.1674877f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][19] = new Point((int)Math.Round(1.681034f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.09852216f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][20] = new Point((int)Math.Round(1.590517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.04679803f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][21] = new Point((int)Math.Round(1.469828f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.01231527f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalBeltDrawingPoints[0][22] = new Point((int)Math.Round(1.340517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(0 * fBoomOff_YLength * fMeterEqualsPixels));
                            break;

                        // Any other model number empties the outline and its two companion fields.
                        // The out arrays keep the empty values from the top of the method. The
                        // radii and iLowestPointWheelLoader are not touched, so they keep whatever
                        // an earlier call left in them.
                        default:
                            pOriginalBeltDrawingPoints = new Point[0][];
                            pRotatedBeltPoints = new Point[0][];
                            fBeltCurrentAngles = new float[0][];
                            break;
                    }
                    break;
            }

            // This pass runs over every row the chosen branch built and derives polar data from
            // each point. It runs after the switch, so it uses whichever outline was just stored.
            for (int i = 0; i < pOriginalBeltDrawingPoints.GetLength(0); i++)
            {
                for (int j = 0; j < pOriginalBeltDrawingPoints[i].Length; j++)
                {
                    // The distance is measured from the origin (0, 0), which is the point the
                    // outline coordinates are relative to. For example, point (3, 4) gives √(9 +
                    // 16) = 5. The squares are summed as ints before the square root.
                    fLengthOriginalBeltPointsToBeltRotationPoint[i][j] = (float)Math.Sqrt((pOriginalBeltDrawingPoints[i][j].X * pOriginalBeltDrawingPoints[i][j].X) + (pOriginalBeltDrawingPoints[i][j].Y * pOriginalBeltDrawingPoints[i][j].Y));

                    // Acos only returns 0 to π, so it cannot tell one side from the other. The
                    // sign of the point's X chooses between that angle and its complement to 2π,
                    // spreading the results over the full circle.
                    if ((pOriginalBeltDrawingPoints[i][j].X) < 0)
                    {
                        // The cosine is the dot product with pPosY divided by both lengths,
                        // rounded to 5 decimals. Rounding turns float error such as 1.0000001 into
                        // 1, which keeps the value in Acos's valid range. For instance, with pPosY
                        // (0, 10) and fLengthPosY 10, point (−3, 4) gives 40 / 50 = 0.8, Acos ≈
                        // 0.6435, stored as 2π − 0.6435 ≈ 5.6397.
                        fBeltOriginalAngles[i][j] = (2 * (float)Math.PI) - (float)Math.Acos(Math.Round((pOriginalBeltDrawingPoints[i][j].X * pPosY.X + pOriginalBeltDrawingPoints[i][j].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[i][j]), 5));
                    }
                    else
                    {
                        // Points with X of 0 or more keep the raw Acos result. With the same
                        // pPosY, point (3, 4) stores about 0.6435.
                        fBeltOriginalAngles[i][j] = (float)Math.Acos(Math.Round((pOriginalBeltDrawingPoints[i][j].X * pPosY.X + pOriginalBeltDrawingPoints[i][j].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[i][j]), 5));
                    }

                    // A point at the origin, or a zero fLengthPosY, makes the division 0/0 or
                    // infinite, and Acos then returns NaN. Such angles are stored as 0, so later
                    // trigonometry on this array never receives NaN.
                    if (float.IsNaN(fBeltOriginalAngles[i][j]))
                    {
                        fBeltOriginalAngles[i][j] = 0;
                    }
                }
            }
        }
    }
}
