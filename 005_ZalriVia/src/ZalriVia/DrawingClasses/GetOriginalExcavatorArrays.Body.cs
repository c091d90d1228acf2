/*
 * Builds the body outline for the selected machine mode as pixel offsets from the rotation centre,
 * then turns each offset into a distance and an angle. GetBodyValues reads the mode from
 * mainMenuForm.SelectedMode. In its fallback branch it also reads iExcavatorModelNumber. Each
 * coordinate is a fixed fraction of a stored dimension, multiplied by fMeterEqualsPixels and
 * rounded to a whole pixel. Each branch resizes the shared fields pRotatedBodyPoints and
 * fBodyCurrentAngles to the outline's point count, so those buffers match the outline just built.
 * The angles are measured against the reference vector pPosY and its length fLengthPosY, and the
 * two out arrays return the angle and distance lists.
 */
using System;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Construct the array of the excavators body relative to the excavators position for each machine. 
    /// The position of the excavator, the position of the belt rotation point, physical information about the excavator such as:
    /// length, width and height up to the boom attachment point are using to calculate the small vectors/lines between the machines body spots.
    /// </summary>
    public partial class GetOriginalExcavatorArrays
    {












         // [m]    
         // [m]

        /// <summary>
        /// Calculate the vector-vectors between the belt rotation point and the excavators body spots.
        /// </summary>
        /// <param name="fBodyOriginalAngles">Initial angles between the belt rotation point and the excavators body spots </param>
        /// <param name="fLengthOriginalBodyPointsToBeltRotationPoint">Distances between the belt rotation point and the excavators body spots</param>
        public void GetBodyValues(out float[] fBodyOriginalAngles, out float[] fLengthOriginalBodyPointsToBeltRotationPoint)
        {
            // C# requires out parameters to be assigned on every path. Starting them as empty
            // arrays means the unknown-model branch, which never reassigns them, returns two
            // zero-length arrays.
            fBodyOriginalAngles = new float[0];
            fLengthOriginalBodyPointsToBeltRotationPoint = new float[0];

            // The mode picks the outline shape. Most live modes share a case with their demo mode,
            // so both get the same points. Any mode not listed falls through to the excavator
            // model switch at the bottom.
            switch (this.mainMenuForm.SelectedMode)
            {
                // 2D backhoe outline of nine points, built from the boom offsets fBoomOff_ZLength
                // and fBoomOff_YLength and the boom length fBoomLength, all in metres before
                // scaling. With both offsets 1, fBoomLength 2 and 10 pixels per metre, point 0 is
                // (-12, -9): X = (-0.2 - 1) * 10 and Y = (-1 + 0.1) * 10. Point 8 is (15, -9).
                case GNSSMode.BackHoe2D:
                    {
                        // All five arrays are sized from this one count, so the final loop,
                        // pRotatedBodyPoints and fBodyCurrentAngles all index the same positions.
                        // Changing the number of points only needs this size and the assignments
                        // below to agree.
                        pOriginalBodyDrawingPoints = new Point[9]; 
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];


                        // body --> vectors

                        //Excavator
                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round((-0.2f - fBoomOff_ZLength) * fMeterEqualsPixels),
                        (int)Math.Round((-fBoomOff_YLength + 0.1f) * fMeterEqualsPixels));

                        // Math.Round gets the float widened to double and rounds exact halves to
                        // the nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4. Every
                        // coordinate in this method is rounded that way. Points 1 and 2 share the
                        // row (-0.2 * fBoomOff_ZLength - 1) metres. With the numbers above both
                        // sit at Y = -12, and X moves from -12 to -8.
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round((-0.2f - fBoomOff_ZLength) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - 1) * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round((0.2f - fBoomOff_ZLength) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - 1) * fMeterEqualsPixels));

                        // Points 3 to 7 bring fBoomLength into the coordinates, so a longer boom
                        // stretches this part of the outline. The literals 0.35, 0.6, 0.2 and 0.15
                        // have no f suffix, so those Y sums are computed in double before
                        // rounding.
                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round((0.25f - fBoomOff_ZLength) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - fBoomLength * 0.35 - 1) * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round((0.3f - fBoomOff_ZLength) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - fBoomLength * 0.6 - 1) * fMeterEqualsPixels));

                        // With the example numbers point 5 is (1, -24): X = (0.5 - 1 + 2 * 0.3) *
                        // 10 and Y = (-0.2 - 2 * 0.6 - 1) * 10.
                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round((0.5f - fBoomOff_ZLength + (fBoomLength) * 0.3f) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - fBoomLength * 0.6 - 1) * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[6] = new Point(
                        (int)Math.Round((0.25f - fBoomOff_ZLength + (fBoomLength) * 0.55f) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - fBoomLength * 0.2 - 1) * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[7] = new Point(
                        (int)Math.Round((0.5f - fBoomOff_ZLength + (fBoomLength) * 0.95f) * fMeterEqualsPixels),
                        (int)Math.Round((-0.2f * fBoomOff_ZLength - fBoomLength * 0.15 - 1) * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[8] = new Point(
                        (int)Math.Round((0.5f - fBoomOff_ZLength + (fBoomLength) * 1.0f) * fMeterEqualsPixels),
                        (int)Math.Round((-fBoomOff_YLength + 0.1f) * fMeterEqualsPixels));

                    }break;

                // Doser with roof antennas and a back tool. Length comes from fBoomLength and
                // height from fBoomOff_YLength, not from the doser dimensions. The X factors
                // simplify to 0.6, 0.3, 0.25, 0 and -0.1 times fBoomLength. The Y forms
                // (-1/3)*h*3, (-2/3)*h*3 and -h*3 reduce to -1, -2 and -3 times fBoomOff_YLength,
                // all in pixels.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {
                        pOriginalBodyDrawingPoints = new Point[7];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        //Doser
                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        // Example with fBoomOff_YLength = 0.5 and 20 pixels per metre: this
                        // point's Y is (-2/3) * 0.5 * 3 * 20 = -20 pixels.
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 0.6f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 0.65f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        // Point 4 has X = 0.9 - 0.9 = 0 pixels because both products are computed
                        // the same way. Its Y is still -3 * fBoomOff_YLength, so the final loop
                        // treats it as the origin only when that offset is 0.
                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 0.9f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round(0.9f * fBoomLength * fMeterEqualsPixels - fBoomLength * 1f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fBoomOff_YLength * 3 * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[6] = pOriginalBodyDrawingPoints[0];  // This is the last index, causes the drawing to complete the line
                    } break;

                // Doser with roof antennas only. Each X is fLengthDoser times (-0.6 + 0.8333333 *
                // f) for f of 0.3, 0.6, 0.65, 0.9 and 1. That gives about -0.35, -0.1, -0.058,
                // 0.15 and 0.233 lengths, so this outline straddles the rotation centre. Heights
                // are one, two and three thirds of fHeightDoser on the negative Y side.
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    {
                        pOriginalBodyDrawingPoints = new Point[7];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        //Doser
                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        // Example with fLengthDoser = 6 and 10 pixels per metre: X = -36 + 6 *
                        // 0.8333333 * 0.3 * 10, which is about -36 + 15 and rounds to -21 pixels.
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 0.6f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 0.65f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 0.9f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round(-0.6f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.8333333f * 1f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        // Repeating point 0 as the last entry closes the outline, the same as in
                        // the back-tool branch above.
                        pOriginalBodyDrawingPoints[6] = pOriginalBodyDrawingPoints[0];

                    } break;

                // Wheel loader outline of eight points, scaled by fBoomLength along X and
                // fBoomOff_YLength along Y. The Y sums reduce to -1.8, -0.8 and -0.6 times
                // fBoomOff_YLength in pixels. The result is two points on the farthest row and the
                // rest on two nearer rows.
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    {
                        pOriginalBodyDrawingPoints = new Point[8];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round((fBoomLength * 0.1f) * fMeterEqualsPixels),
                    0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels - (fBoomOff_YLength * fMeterEqualsPixels * 0.8f))));

                        // Example with fBoomLength = 2, fBoomOff_YLength = 1 and 10 pixels per
                        // metre: this point is (10, -18), since Y = -10 - 8. Point 3 becomes (28,
                        // -8), since Y = -10 + 8 - 6.
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round((fBoomLength * 0.5f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels - (fBoomOff_YLength * fMeterEqualsPixels * 0.8f))));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round((fBoomLength * 0.55f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels + (fBoomOff_YLength * fMeterEqualsPixels * 0.8f) - (fBoomOff_YLength * fMeterEqualsPixels * 0.6f))));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round((fBoomLength * 1.4f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels + (fBoomOff_YLength * fMeterEqualsPixels * 0.8f) - (fBoomOff_YLength * fMeterEqualsPixels * 0.6f))));

                        // Points 4 to 6 share the row at -0.6 times fBoomOff_YLength. Point 6 has
                        // X = -0.05 * fBoomLength, so the outline reaches slightly past the
                        // rotation centre on the negative X side; with the example numbers that is
                        // -1 pixel.
                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round((fBoomLength * 1.45f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels + (fBoomOff_YLength * fMeterEqualsPixels * 0.8f) - (fBoomOff_YLength * fMeterEqualsPixels * 0.4f))));
                        
                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round((fBoomLength * 0.25f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels + (fBoomOff_YLength * fMeterEqualsPixels * 0.8f) - (fBoomOff_YLength * fMeterEqualsPixels * 0.4f))));

                        pOriginalBodyDrawingPoints[6] = new Point(
                        (int)Math.Round((fBoomLength * -0.05f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fBoomOff_YLength * fMeterEqualsPixels + (fBoomOff_YLength * fMeterEqualsPixels * 0.8f) - (fBoomOff_YLength * fMeterEqualsPixels * 0.4f))));

                        // Repeating point 0 closes the eight-point outline, so point 7 gets the
                        // same distance and angle as point 0 in the loop below.
                        pOriginalBodyDrawingPoints[7] = pOriginalBodyDrawingPoints[0];
                    } break;

                // Dredger outline of six points, scaled by fLengthDoser and fHeightDoser. X runs
                // between 0 and 0.9 lengths. Y runs from 0.1 heights on the positive side to -1.2
                // heights on the negative side.
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    {
                        pOriginalBodyDrawingPoints = new Point[6];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round((0.9f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((0.1f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round((0.9f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((-0.5f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round((0.35f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((-0.5f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round((0.35f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.2f) * fHeightDoser * fMeterEqualsPixels));

                        // Point 4 has X = 0 for any fLengthDoser. With fHeightDoser = 2 and 10
                        // pixels per metre it is (0, -24), not the origin, so it still gets a
                        // distance and an angle.
                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round((0f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.2f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round((0.1f) * fLengthDoser * fMeterEqualsPixels),
                        0 + (int)Math.Round((0.1f) * fHeightDoser * fMeterEqualsPixels));
                    } break;

                // Plain doser. X runs from 0.3 to 1.0 lengths, entirely on the positive side of
                // the rotation centre. Y steps through -1/3, -2/3 and -1 times fHeightDoser,
                // giving a stepped profile.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    {
                        pOriginalBodyDrawingPoints = new Point[7];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        //Doser
                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round((fLengthDoser * 0.3f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        // Example with fLengthDoser = 5, fHeightDoser = 3 and 10 pixels per metre:
                        // this point is (15, -20), and point 4 is (45, -30).
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round((fLengthDoser * 0.3f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round((fLengthDoser * 0.6f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round((fLengthDoser * 0.65f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fHeightDoser * fMeterEqualsPixels)));

                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round((fLengthDoser * 0.9f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-fHeightDoser * fMeterEqualsPixels)));

                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round((fLengthDoser * 1f) * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        // Closing repeat of point 0. It takes its own slot in the distance and
                        // angle arrays, with values equal to point 0's.
                        pOriginalBodyDrawingPoints[6] = pOriginalBodyDrawingPoints[0];
                    } break;

                // Doser with antennas on the back tool. It uses the same fractions as the plain
                // doser, each shifted by -1.3 fLengthDoser. X therefore runs from -1.0 to -0.3
                // lengths, and the outline lies wholly on the negative X side. The shape is
                // translated, not reflected.
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    {
                        pOriginalBodyDrawingPoints = new Point[7];
                        pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                        fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                        fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                        // body --> vectors

                        //Doser
                        pOriginalBodyDrawingPoints[0] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        // Example with fLengthDoser = 5 and 10 pixels per metre: X = -65 + 15 =
                        // -50 pixels. With fHeightDoser = 3 the Y is -20, the same as in the plain
                        // doser.
                        pOriginalBodyDrawingPoints[1] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.3f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[2] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.6f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-2 / 3.0f) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[3] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.65f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[4] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 0.9f * fMeterEqualsPixels),
                         0 + (int)Math.Round(-fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[5] = new Point(
                        (int)Math.Round(-1.3f * fLengthDoser * fMeterEqualsPixels + fLengthDoser * 1f * fMeterEqualsPixels),
                        0 + (int)Math.Round((-1.0f / 3) * fHeightDoser * fMeterEqualsPixels));

                        pOriginalBodyDrawingPoints[6] = pOriginalBodyDrawingPoints[0];
                    } break;

                // Modes without their own outline use an excavator shape chosen by
                // iExcavatorModelNumber. Models 0 and 1 have outlines; any other number yields an
                // empty one.
                default:
                    {
                        switch (iExcavatorModelNumber)
                        {
                            case 0:
                                {
                                    // Model 0 has ten points whose X and Y are both fractions of
                                    // fBoomOff_YLength, so the shape is fixed and only its size
                                    // follows that offset. Point 9 repeats point 0's coordinates
                                    // to close the shape.
                                    pOriginalBodyDrawingPoints = new Point[10];
                                    pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                                    fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                                    fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                                    fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];


                                    // body --> vectors

                                    pOriginalBodyDrawingPoints[0] = new Point(
                                    (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));


                                    // Example with fBoomOff_YLength = 2 and 10 pixels per metre:
                                    // 1.652778 * 20 = 33.06 and -0.5694444 * 20 = -11.39, so this
                                    // point rounds to (33, -11).
                                    pOriginalBodyDrawingPoints[1] = new Point(
                                    (int)Math.Round(1.652778f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[2] = new Point(
                                    (int)Math.Round(1.673611f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.6041667f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[3] = new Point(
                                    (int)Math.Round(1.631944f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.9861111f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[4] = new Point(
                                    (int)Math.Round(1.597222f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[5] = new Point(
                                    (int)Math.Round(0.1458333f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[6] = new Point(
                                    (int)Math.Round(0.125f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.4375f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[7] = new Point(
                                    (int)Math.Round(-0.2847222f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.4375f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[8] = new Point(
                                    (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.9652778f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[9] = new Point(
                                    (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));               
                                }
                                break;

                            case 1:
                                {
                                    // Model 1 has twenty-two points. X is scaled by
                                    // fBoomOff_ZLength and Y by fBoomOff_YLength, so the two
                                    // offsets stretch the outline independently. Point 21 repeats
                                    // point 0.
                                    pOriginalBodyDrawingPoints = new Point[22];
                                    pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                                    fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
                                    fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                                    fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];

                                    // body --> vectors

                                    //Offroad
                                    pOriginalBodyDrawingPoints[0] = new Point(
                                    (int)Math.Round(-0.8491379f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.53000f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[1] = new Point(
                                    (int)Math.Round(-0.9137931f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.6009852f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[2] = new Point(
                                    (int)Math.Round(-0.9137931f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.7192118f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[3] = new Point(
                                    (int)Math.Round(-1.155172f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.7192118f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[4] = new Point(
                                    (int)Math.Round(-1.2f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.8054187f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[5] = new Point(
                                    (int)Math.Round(-1.2f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.8275862f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[6] = new Point(
                                    (int)Math.Round(-0.9137931f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.137931f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[7] = new Point(
                                    (int)Math.Round(-0.9137931f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.485222f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[8] = new Point(
                                    (int)Math.Round(-0.8103448f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.8867f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[9] = new Point(
                                    (int)Math.Round(-0.7327586f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.950739f * fBoomOff_YLength * fMeterEqualsPixels));

                                    // Points 10 and 11 share the row farthest along negative Y, at
                                    // -2.04 times fBoomOff_YLength. Example with fBoomOff_ZLength
                                    // = 2, fBoomOff_YLength = 1 and 10 pixels per metre: they
                                    // round to (-11, -20) and (14, -20).
                                    pOriginalBodyDrawingPoints[10] = new Point(
                                    (int)Math.Round(-0.5258621f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-2.04000f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[11] = new Point(
                                    (int)Math.Round(0.7025862f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-2.04000f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[12] = new Point(
                                    (int)Math.Round(0.8318965f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.990148f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[13] = new Point(
                                    (int)Math.Round(0.9267241f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.891626f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[14] = new Point(
                                    (int)Math.Round(0.9267241f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.438424f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[15] = new Point(
                                    (int)Math.Round(0.8706896f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.334975f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[16] = new Point(
                                    (int)Math.Round(1.017241f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.334975f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[17] = new Point(
                                    (int)Math.Round(1.12931f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-1.26601f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[18] = new Point(
                                    (int)Math.Round(1.159483f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.7068965f * fBoomOff_YLength * fMeterEqualsPixels));

                                    // The literal -0.58000 has no f suffix, so this Y product is
                                    // evaluated in double.
                                    pOriginalBodyDrawingPoints[19] = new Point(
                                    (int)Math.Round(1.077586f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.58000 * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[20] = new Point(
                                    (int)Math.Round(0.5258621f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.53000f * fBoomOff_YLength * fMeterEqualsPixels));

                                    pOriginalBodyDrawingPoints[21] = new Point(
                                    (int)Math.Round(-0.8491379f * fBoomOff_ZLength * fMeterEqualsPixels),
                                    (int)Math.Round(-0.53000f * fBoomOff_YLength * fMeterEqualsPixels));
                                }
                                break;

                            // Unknown model numbers leave pOriginalBodyDrawingPoints and the two
                            // shared buffers at length zero. The out arrays are not touched and
                            // keep the zero-length arrays from the start, so the loop below runs
                            // zero times.
                            default:
                                {
                                    pOriginalBodyDrawingPoints = new Point[0];
                                    pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
                                    fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
                                }
                                break;
                        }
                    } break;
            }

            // Converts each outline point to polar form about the rotation centre: a distance in
            // pixels and an angle in radians from the reference vector pPosY. Each result is
            // stored at the same index as the point it describes. If every dimension or
            // fMeterEqualsPixels is 0, all points round to the origin and every entry stays 0.
            for (int iIndex = 0; iIndex < pOriginalBodyDrawingPoints.Length; iIndex++)
            {
                // A point at the outline origin (the rotation centre) keeps distance 0 and angle 0
                // and takes no part in the rotation.
                if (pOriginalBodyDrawingPoints[iIndex].X == 0 && pOriginalBodyDrawingPoints[iIndex].Y == 0)
                {
                    fBodyOriginalAngles[iIndex] = 0f; // not required as it is initialized to zero in the array.
                    // Taking this branch for an origin point also keeps the division by this zero
                    // distance in the angle formula from ever running.
                    fLengthOriginalBodyPointsToBeltRotationPoint[iIndex] = 0f;
                }
                else
                {
                    // Euclidean distance from the origin. X and Y are squared and summed as ints,
                    // then widened to double for Math.Sqrt. For the point (3, -4) this gives 5.
                    fLengthOriginalBodyPointsToBeltRotationPoint[iIndex] = (float)Math.Sqrt(pOriginalBodyDrawingPoints[iIndex].X * pOriginalBodyDrawingPoints[iIndex].X
                        + pOriginalBodyDrawingPoints[iIndex].Y * pOriginalBodyDrawingPoints[iIndex].Y);
                    // Math.Acos only returns 0 to π, so on its own it cannot tell a point from its
                    // mirror image across the reference direction. For negative X the angle is
                    // taken as 2π minus that value, so the two halves get distinct angles and the
                    // results cover 0 to 2π.
                    if (pOriginalBodyDrawingPoints[iIndex].X < 0)
                    {
                        // Example with pPosY = (0, -10) and fLengthPosY = 10: the point (-3, -4)
                        // has a dot product of 40. Its cosine is 40 / (10 * 5) = 0.8, Acos gives
                        // 0.6435, and the stored angle is 6.2832 - 0.6435 = 5.6397 radians.
                        fBodyOriginalAngles[iIndex] = (2 * (float)Math.PI) - (float)Math.Acos(Math.Round((double)(pOriginalBodyDrawingPoints[iIndex].X * pPosY.X + pOriginalBodyDrawingPoints[iIndex].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[iIndex]), 5));
                    }
                    else
                    {
                        // With the same reference, the point (3, -4) gets 0.6435 radians directly.
                        // The cosine is first rounded to five decimals, so float error such as
                        // 1.0000001 becomes exactly 1 and Math.Acos returns 0 rather than NaN.
                        fBodyOriginalAngles[iIndex] = (float)Math.Acos(Math.Round((double)(pOriginalBodyDrawingPoints[iIndex].X * pPosY.X + pOriginalBodyDrawingPoints[iIndex].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[iIndex]), 5));
                    }
                }

                // Place here just in case the vectors are same length resulting in division by 0 --> Nan  
                
                if(float.IsNaN(fBodyOriginalAngles[iIndex]))
                {
                    // Math.Acos returns NaN for any argument outside -1 to 1. When fLengthPosY is
                    // 0, the division gives NaN or infinity, which also ends as NaN. Such angles
                    // are set to 0, the same value an origin point receives.
                    fBodyOriginalAngles[iIndex] = 0f;
                }
            }
        }
    }
}
