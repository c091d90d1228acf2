/*
 * Builds a boom outline as pixel offsets around the boom's rotation point and gives each point in
 * polar form for later rotation. GetBoomValues chooses a point set from the main menu's selected
 * mode. Wheel loader and dredger modes share a six-point shape. The listed doser modes get an
 * empty set. Every other mode gets either a six-point or a 68-point outline, depending on a
 * boolean from mainMenuForm.ex. Each X is a fixed fraction of fBoomLength and each Y a fixed
 * fraction of fBoomHeightAdjusted, both times fMeterEqualsPixels, so those fields, along with
 * pPosY and fLengthPosY for the angles, must be set before the call.
 */
using System;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using Enums = TorlaLin.Enums;


//HELP
//For easier implementation, it is best to present your excavator boom in a way that represents the Zalrivia default boom.
//Where the center of the base (b) is the origo. From B (b) to the tip of the bucket (0) should, when straight. Form a straight vertical line.
//
//MORE HELP
//First, find the center of your boom (k1)

//Second, find out what coordinates represents the outer line edges (e.g. 1:a to 1:b)

//Third, repeat the same thing for the inner side (e.g. 2:a to 2:b)

//Fourth, repeat for remaining core points marked with X

//Fifth, connect the points, closing the outline with the first point.

//The provided values are based on original excavator measurements, please change them for your excavator.
namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Fills the two out arrays with one angle and one distance per outline point, in the same
        /// order as pOriginalBoomDrawingPoints. Each branch creates both out arrays,
        /// pOriginalBoomDrawingPoints, pRotatedBoomPoints and fBoomCurrentAngles with one length,
        /// so index i names the same point in all five.
        /// </summary>
        public void GetBoomValues(out float[] fBoomOriginalAngles, out float[] fLengthOriginalBoomPointsToBoomRotationPoint)
        {

            // Every branch must size the shared arrays and both out parameters before the loop at
            // the end reads them. The branches differ only in the point values and in how
            // fBoomHeightAdjusted is derived from fBoomLength.
            switch (mainMenuForm.SelectedMode)
            {
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // The six points run along the upper edge from index 0 to 2, across the short
                    // end at X = 0 from 2 to 3, and back along the lower edge from 3 to 5. Point 5
                    // mirrors point 0 across the X axis instead of repeating it.
                    pOriginalBoomDrawingPoints = new Point[6];

                    // The Y fractions scale with three quarters of the boom length. With
                    // fBoomLength 5, Y is based on 3.75 while X is still based on 5.
                    fBoomHeightAdjusted = fBoomLength * 0.75f;

                    // These two fields are only sized here to match the outline; this method never
                    // writes their contents.
                    pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                    fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                    fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];

                    // The angle array starts as all zeros; the loop at the end of the method
                    // writes every entry.
                    fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];

                    // With fBoomLength 5 and fMeterEqualsPixels 10, X = round(-1.087149 × 5 × 10)
                    // = round(-54.357) = -54 and Y = round(0.05096012 × 3.75 × 10) = round(1.911)
                    // = 2, so point 0 is (-54, 2) pixels. Math.Round sends exact halves to the
                    // even integer, so 2.5 becomes 2.
                    pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    // The -.5 literal is a double, so this X is computed in double arithmetic,
                    // while the float literals on the other lines keep their products in float.
                    pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-.5 * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.15096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(0.0f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(.05f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(0.0f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.05f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-.5f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1552068f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    break;

                // Dredger modes use exactly the same six points and the same height factor as the
                // wheel loader branch above.
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    pOriginalBoomDrawingPoints = new Point[6];

                    fBoomHeightAdjusted = fBoomLength * 0.75f;

                    pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                    fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                    fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];

                    fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];

                    pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-.5 * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.15096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(0.0f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(.05f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(0.0f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.05f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-.5f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1552068f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    break;

                // These doser modes get no boom. Every array has length zero, so the loop at the
                // end does nothing, and fBoomHeightAdjusted keeps whatever value it held before.
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    pOriginalBoomDrawingPoints = new Point[0];

                    pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                    fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                    fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];

                    fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];
                    break;

                default:

                    // The boolean returned for the current excavator, given the main menu form,
                    // decides between the six-point outline and the 68-point outline.
                    if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                    {
                        pOriginalBoomDrawingPoints = new Point[6];

                        // Same three-quarter height factor as the wheel loader and dredger shapes.
                        fBoomHeightAdjusted = fBoomLength * 0.75f;

                        pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                        fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                        fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];

                        fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];

                        // Unlike the wheel loader shape, this outline reaches past the origin into
                        // positive X, up to 0.2123338 × fBoomLength at index 2. Index 5 repeats
                        // index 0, so the point list ends where it started.
                        pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-.04459011f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.2781573f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(0.2123338f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.04034343f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(.1082903f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1167836f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-1.078656f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.0552068f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    }
                    else
                    {
                        // The 68 points trace the profile in small steps. Index 67 repeats index
                        // 0, closing the outline as the HELP notes above describe.
                        pOriginalBoomDrawingPoints = new Point[68];

                        // Here the Y base is 0.384 × 3.5 = 1.344 times the boom length. With
                        // fBoomLength 5, the Y fractions are applied to 6.72 rather than 3.75, so
                        // this profile's Y values grow faster with boom length than in the other
                        // shapes.
                        fBoomHeightAdjusted = fBoomLength * 0.384f * 3.5f;

                        pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                        fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                        fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];

                        fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];

                        // With fBoomLength 5 and fMeterEqualsPixels 10, this gives X =
                        // round(-50.013) = -50 and Y = round(0.02038145 × 6.72 × 10) =
                        // round(1.370) = 1, so the point is (-50, 1).
                        pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.000259f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-.9830131f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02194926f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(-.967335f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(-.9610639f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02116535f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-.9320595f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.009406824f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        // Between index 4 and 5 the outline jumps about 0.36 × fBoomLength in X as
                        // one straight edge. Indices 5 to 26 then follow a curve below the X axis
                        // in small steps.
                        pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-.5738162f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.07290289f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[6] = new Point((int)Math.Round(-.5636255f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.07447069f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[7] = new Point((int)Math.Round(-.551867f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.0776063f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[8] = new Point((int)Math.Round(-.5393246f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.07995801f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[9] = new Point((int)Math.Round(-.5267822f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08230971f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[10] = new Point((int)Math.Round(-.5158075f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08387751f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[11] = new Point((int)Math.Round(-.5009134f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08622922f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[12] = new Point((int)Math.Round(-.488371f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08779702f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[13] = new Point((int)Math.Round(-.4758285f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08936483f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[14] = new Point((int)Math.Round(-.4601505f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09093263f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[15] = new Point((int)Math.Round(-.4452563f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[16] = new Point((int)Math.Round(-.4311461f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[17] = new Point((int)Math.Round(-.4139003f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09250043f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[18] = new Point((int)Math.Round(-.3950866f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[19] = new Point((int)Math.Round(-.3786246f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09093263f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[20] = new Point((int)Math.Round(-.3582432f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.09014873f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[21] = new Point((int)Math.Round(-.3370779f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08701312f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[22] = new Point((int)Math.Round(-.3174803f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.08230971f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[23] = new Point((int)Math.Round(-.2970988f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.0783902f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[24] = new Point((int)Math.Round(-.279853f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.07368679f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[25] = new Point((int)Math.Round(-.2586876f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.06663167f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[26] = new Point((int)Math.Round(-.239874f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.05957655f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        // Index 27 jumps back close to X = 0. Indices 27 to 37 wrap around the
                        // origin end, reaching positive X (at most 0.03449169 × fBoomLength at 33
                        // and 34) and crossing from positive to negative Y.
                        pOriginalBoomDrawingPoints[27] = new Point((int)Math.Round(-.03292388f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[28] = new Point((int)Math.Round(-.01724584f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[29] = new Point((int)Math.Round(-.005487314f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.03605949f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[30] = new Point((int)Math.Round(0.004703412f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.03684339f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[31] = new Point((int)Math.Round(0.01802975f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[32] = new Point((int)Math.Round(0.02978828f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02194926f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[33] = new Point((int)Math.Round(0.03449169f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.01175853f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[34] = new Point((int)Math.Round(0.03449169f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.002351706f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[35] = new Point((int)Math.Round(0.02508486f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.02116535f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[36] = new Point((int)Math.Round(0.01254243f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[37] = new Point((int)Math.Round(-.001567804f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.0384112f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        // From index 38 the outline heads back toward negative X along the lower
                        // curve. It reaches its lowest Y, -0.2461452 × fBoomHeightAdjusted, at
                        // indices 48 and 49.
                        pOriginalBoomDrawingPoints[38] = new Point((int)Math.Round(-.2414418f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1897043f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[39] = new Point((int)Math.Round(-.2626072f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.199895f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[40] = new Point((int)Math.Round(-.2829886f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2100857f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[41] = new Point((int)Math.Round(-.3002345f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2179248f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[42] = new Point((int)Math.Round(-.3143447f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.224196f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[43] = new Point((int)Math.Round(-.3253193f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2273316f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[44] = new Point((int)Math.Round(-.3409974f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2328189f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[45] = new Point((int)Math.Round(-.3582432f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2375223f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[46] = new Point((int)Math.Round(-.3809764f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2422257f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[47] = new Point((int)Math.Round(-.3982222f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2445774f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[48] = new Point((int)Math.Round(-.4154681f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2461452f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[49] = new Point((int)Math.Round(-.4374173f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2461452f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[50] = new Point((int)Math.Round(-.4609344f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2453613f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[51] = new Point((int)Math.Round(-.4805319f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2437935f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[52] = new Point((int)Math.Round(-.4985617f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2406579f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[53] = new Point((int)Math.Round(-.519727f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2367384f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[54] = new Point((int)Math.Round(-.5416763f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2304672f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[55] = new Point((int)Math.Round(-.5659772f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2234121f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[56] = new Point((int)Math.Round(-.5855748f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.2171409f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[57] = new Point((int)Math.Round(-.6130114f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.207734f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[58] = new Point((int)Math.Round(-.6349606f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1991111f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[59] = new Point((int)Math.Round(-.656126f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1904882f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[60] = new Point((int)Math.Round(-.6812108f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.1787297f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        // Indices 61 to 67 round off the far end near -1 × fBoomLength. The most
                        // negative X is -1.015153 at index 65.
                        pOriginalBoomDrawingPoints[61] = new Point((int)Math.Round(-.9485214f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.04625022f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[62] = new Point((int)Math.Round(-.9806614f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.03684339f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[63] = new Point((int)Math.Round(-1.01045f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.01411024f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[64] = new Point((int)Math.Round(-1.013585f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(-.00783902f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[65] = new Point((int)Math.Round(-1.015153f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.003135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[66] = new Point((int)Math.Round(-1.009666f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.01332633f * fBoomHeightAdjusted * fMeterEqualsPixels));
                        pOriginalBoomDrawingPoints[67] = new Point((int)Math.Round(-1.000259f * fBoomLength * fMeterEqualsPixels), (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                    }
                    break;
            }

            // Converts each outline point to polar form around the origin, the boom's rotation
            // point. It reads only the pixel offsets set above, so it has to run after the switch.
            for (int i = 0; i < pOriginalBoomDrawingPoints.Length; i++)
            {
                // The distance comes from Pythagoras: (-54, 2) gives sqrt(2916 + 4) = sqrt(2920) ≈
                // 54.04. The squares are products of the Point's int coordinates.
                fLengthOriginalBoomPointsToBoomRotationPoint[i] = (float)Math.Sqrt(pOriginalBoomDrawingPoints[i].X * pOriginalBoomDrawingPoints[i].X + pOriginalBoomDrawingPoints[i].Y * pOriginalBoomDrawingPoints[i].Y);
                // Acos returns only 0 to π and cannot tell which side of pPosY a point lies on.
                // Points with negative X are therefore stored as 2π minus that angle, which keeps
                // the angles between 0 and 2π.
                if (pOriginalBoomDrawingPoints[i].X < 0)
                {
                    // With pPosY = (0, 1) and fLengthPosY 1, the point (-3, 4) has length 5 and
                    // cosine 4 / 5 = 0.8. Acos gives 0.6435, and the stored angle is 2π − 0.6435 ≈
                    // 5.6397.
                    fBoomOriginalAngles[i] = 2*((float)Math.PI) - (float)Math.Acos(Math.Round((pOriginalBoomDrawingPoints[i].X * pPosY.X + pOriginalBoomDrawingPoints[i].Y * pPosY.Y) / (double)(fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[i]), 5));
                }
                else
                {
                    // Rounding the cosine to 5 decimals pulls a value such as 1.0000001 back to 1,
                    // which Acos accepts. A point lying the same way as pPosY gets 0, and one
                    // lying the opposite way gets π.
                    fBoomOriginalAngles[i] = (float)Math.Acos(Math.Round((pOriginalBoomDrawingPoints[i].X * pPosY.X + pOriginalBoomDrawingPoints[i].Y * pPosY.Y) / (double)(fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[i]), 5));
                }
                // A point at the origin has length 0, so its cosine is 0 / 0, which is NaN, and
                // Acos of NaN is NaN. Such a point is given angle 0 instead.
                if (float.IsNaN(fBoomOriginalAngles[i]))
                {
                    fBoomOriginalAngles[i] = 0.0f;
                }
            }
        }
    }
}
