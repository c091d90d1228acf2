/*
 * Builds unrotated outlines for the machine's ground line and slew wheel in pixel coordinates
 * around a rotation point at the origin. It then turns each outline point into a polar pair: its
 * distance from the origin and its angle from the pPosY direction. The SelectedMode on
 * mainMenuForm decides which outline is built, and several modes, including the dredger ones, get
 * empty arrays. GetMachineGroundValues reads pOriginalBeltDrawingPoints, so those belt points must
 * be filled before it runs. Both methods size the original, rotated and current-angle arrays to
 * one shared length, so index i means the same point in each, and return angles and lengths
 * through out parameters.
 */
using System;
using System.Drawing;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Reference direction for every angle: an outline point lying along this vector gets angle
        /// 0, and points with negative X get angles between π and 2π.
        /// </summary>
        private Point pPosY;
        /// <summary>
        /// Length of pPosY, used as a divisor in every cosine. If it is 0 the cosine becomes NaN or
        /// infinite, Acos returns NaN, and the NaN checks below store angle 0.
        /// </summary>
        private float fLengthPosY;
        /// <summary>
        /// Pixels per metre. Every metre-based length is multiplied by it before being rounded to
        /// whole pixels.
        /// </summary>
        private float fMeterEqualsPixels;
        private int iBucketLengthPixel;

        /// <summary>
        /// Unrotated slew-wheel outline around the origin. In every non-empty case its last point
        /// repeats the first, which closes the shape.
        /// </summary>
        private Point[] pOriginalSlewWheelDrawingPoints;
        /// <summary>
        /// Reallocated at the same length as the original outline on each rebuild, so indexes stay
        /// aligned with pOriginalSlewWheelDrawingPoints.
        /// </summary>
        private Point[] pRotatedSlewWheelPoints;
        private float[] fSlewWheelCurrentAngles;
        private Point pBeltRotationPoint;
        /// <summary>
        /// Jagged array of belt point lists. GetMachineGroundValues scans every point in it for the
        /// smallest and largest X.
        /// </summary>
        private Point[][] pOriginalBeltDrawingPoints;

        /// <summary>
        /// Two-point ground line under the machine, running from the leftmost to the rightmost belt
        /// X at height iLowestPointWheelLoader.
        /// </summary>
        private Point[] pOriginalMachineGroundDrawingPoints;
        private Point[] pRotatedMachineGroundPoints;
        private float[] fMachineGroundCurrentAngles;

        /// <summary>
        /// Here fBoomOff_YLength sets the height of every non-empty slew outline, while fBoomLength
        /// is read only by the wheel loader modes and fBoomOff_ZLength only by model 1.
        /// </summary>
        private float fBoomLength;
        private float fBoomOff_YLength;
        private float fBoomOff_ZLength;
        /// <summary>
        /// Source of SelectedMode, read first by both methods. It must be set before either method
        /// is called, or the property access throws.
        /// </summary>
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// Consulted only when SelectedMode matches none of the listed cases: 0 and 1 have shapes,
        /// and any other number gives an empty outline.
        /// </summary>
        private int iExcavatorModelNumber;
        /// <summary>
        /// Shifts the doser rectangles along X: by -0.1 times this value with roof antennas and by
        /// 1.0 times it with antennas on the back tool. The plain doser modes ignore it.
        /// </summary>
        private float fLengthDoser;
        /// <summary>
        /// Pixel Y used for both ground line points.
        /// </summary>
        private int iLowestPointWheelLoader;

        /// <summary>
        /// In dredger modes, returns empty arrays and leaves the stored ground arrays as they were.
        /// Otherwise it rebuilds them and returns one angle and one length per ground point.
        /// </summary>
        public void GetMachineGroundValues(out float[] fMachineGroundOriginalAngles, out float[] fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint)
        {
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                fMachineGroundOriginalAngles = new float[0];
                fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint = new float[0];

                return;
            }

            // The ground line always has two points, so all five arrays have length 2.
            pOriginalMachineGroundDrawingPoints = new Point[2];
            pRotatedMachineGroundPoints = new Point[pOriginalMachineGroundDrawingPoints.Length];
            fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint = new float[pOriginalMachineGroundDrawingPoints.Length];
            fMachineGroundCurrentAngles = new float[pOriginalMachineGroundDrawingPoints.Length];
            fMachineGroundOriginalAngles = new float[pOriginalMachineGroundDrawingPoints.Length];

            // The scan starts from 1000 and -10. A belt with no points, or with no X below 1000 or
            // above -10, leaves those start values in the ground line. Example: belt X values -40,
            // 15 and 120 give a minimum of -40 and a maximum of 120.
            int i_MinimumBelt = 1000;
            int i_MaximumBelt = -10;
            // For a jagged array, GetLength(0) equals Length, the number of belt point lists. A
            // null inner list throws when its Length is read.
            for (int i = 0; i < pOriginalBeltDrawingPoints.GetLength(0); i++)
            {
                for (int j = 0; j < pOriginalBeltDrawingPoints[i].Length; j++)
                {
                    if (pOriginalBeltDrawingPoints[i][j].X < i_MinimumBelt)
                    {
                        i_MinimumBelt = pOriginalBeltDrawingPoints[i][j].X;
                    }
                    if (pOriginalBeltDrawingPoints[i][j].X > i_MaximumBelt)
                    {
                        i_MaximumBelt = pOriginalBeltDrawingPoints[i][j].X;
                    }
                }
            }
            // With the example above and iLowestPointWheelLoader 30, the ground line runs from
            // (-40, 30) to (120, 30).
            pOriginalMachineGroundDrawingPoints[0] =
                new Point(i_MinimumBelt, iLowestPointWheelLoader);
            pOriginalMachineGroundDrawingPoints[1] =
                new Point(i_MaximumBelt, iLowestPointWheelLoader);

            for (int i = 0; i < pOriginalMachineGroundDrawingPoints.Length; i++)
            {
                // Lengde fra roteringspunktet til senterpunktene til de originale akslene
                fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i] = (float)Math.Sqrt(pOriginalMachineGroundDrawingPoints[i].X * pOriginalMachineGroundDrawingPoints[i].X + pOriginalMachineGroundDrawingPoints[i].Y * pOriginalMachineGroundDrawingPoints[i].Y);

                // Angleberegning som tar hensyn til om tegnepunktet ligger til venstre for eller til høyre for y-aksen
                if (pOriginalMachineGroundDrawingPoints[i].X < 0)
                {
                    // The cosine of the angle between the point and pPosY is their dot product
                    // divided by the product of their lengths. Rounding it to 5 decimals keeps
                    // float error from pushing it past ±1, where Acos would give NaN. Example with
                    // pPosY (0, 1): point (3, 4) has length 5, cosine 0.8 and angle about 0.6435,
                    // while (-3, 4) gets 2π minus that, about 5.6397.
                    fMachineGroundOriginalAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(
                        Math.Round(
                        (pOriginalMachineGroundDrawingPoints[i].X * pPosY.X + pOriginalMachineGroundDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i])
                        , 5)
                        );
                }
                else
                {
                    fMachineGroundOriginalAngles[i] = (float)Math.Acos(
                        Math.Round(
                        (pOriginalMachineGroundDrawingPoints[i].X * pPosY.X + pOriginalMachineGroundDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i])
                        , 5)
                        );
                }

                // A ground point at the origin gives 0/0, and a zero fLengthPosY divides by zero.
                // Both end as NaN from Acos and are stored as angle 0.
                if (float.IsNaN(fMachineGroundOriginalAngles[i]))
                {
                    fMachineGroundOriginalAngles[i] = 0;
                }
            }
        }
        /// <summary>
        /// Picks an outline by SelectedMode, falling back to iExcavatorModelNumber, and stores it
        /// with freshly sized companion arrays. It then converts each point to a length and angle
        /// from the origin for the out parameters.
        /// </summary>
        public void GetSlewWheelValues(out float[] fSlewWheelOriginalAngles, out float[] fLengthOriginalSlewWheelPointsToBeltRotationPoint)
        {
            // These empty outputs are what the caller receives when the default branch matches no
            // model number. In that case the stored point arrays are also emptied, so the angle
            // loop below does nothing.
            fSlewWheelOriginalAngles = new float[0];
            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[0];
            GNSSMode mode = mainMenuForm.SelectedMode;
            switch (mode)
            {
                // These modes, and the roof-antenna back-tool doser modes below, build no outline.
                // Every array gets length 0, so the angle loop does nothing.
                case GNSSMode.BackHoe2D:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    pOriginalSlewWheelDrawingPoints = new Point[0];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    break;
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    pOriginalSlewWheelDrawingPoints = new Point[0];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    break;
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    // Eight-point closed outline scaled from fBoomLength along X and
                    // fBoomOff_YLength along Y. Example with fBoomLength 5, fBoomOff_YLength 1 and
                    // 20 pixels per metre: X values are -26, 145, 15, 5 and -10. Y is -16 for
                    // points 0 and 1, -19 for point 2, -24 for points 3 and 4, and -23 for points
                    // 5 and 6.
                    pOriginalSlewWheelDrawingPoints = new Point[8];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    // Each coordinate is computed in float and then rounded. Math.Round rounds
                    // exact halves to the even integer, so a value of -9.5 becomes -10.
                    pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(fBoomLength * -0.26f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fBoomOff_YLength * fMeterEqualsPixels * 0.2f));
                    pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(fBoomLength * 1.45f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fBoomOff_YLength * fMeterEqualsPixels * 0.2f));
                    pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(fBoomLength * 1.45f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fBoomOff_YLength * fMeterEqualsPixels * 0.2f - 0.6f * fBoomOff_YLength * fMeterEqualsPixels / 4.0f));
                    pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(fBoomLength * 1.45f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fBoomOff_YLength * fMeterEqualsPixels * 0.2f - fBoomOff_YLength * fMeterEqualsPixels * 0.4f));
                    pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(fBoomLength * 0.15f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels + fBoomOff_YLength * fMeterEqualsPixels * 0.2f - fBoomOff_YLength * fMeterEqualsPixels * 0.4f));
                    pOriginalSlewWheelDrawingPoints[5] = new Point((int)Math.Round(fBoomLength * 0.05f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels - 0.6f * fBoomOff_YLength * fMeterEqualsPixels / 4.0f));
                    pOriginalSlewWheelDrawingPoints[6] = new Point((int)Math.Round(fBoomLength * -0.1f * fMeterEqualsPixels), (int)Math.Round(-fBoomOff_YLength * fMeterEqualsPixels - 0.6f * fBoomOff_YLength * fMeterEqualsPixels / 4.0f));
                    // Copies point 0 so the outline closes; its length and angle come out equal to
                    // point 0's.
                    pOriginalSlewWheelDrawingPoints[7] = pOriginalSlewWheelDrawingPoints[0];
                    break;
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    // Closed rectangle built from fBoomOff_YLength and shifted along X by -0.1
                    // times fLengthDoser. Example with fBoomOff_YLength 2, fLengthDoser 5 and 72
                    // pixels per metre: the unshifted X edges are -43 and 58 and the Y edges are
                    // -81 and -67. The shift of -36 moves the X edges to -79 and 22.
                    pOriginalSlewWheelDrawingPoints = new Point[5];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];

                    pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels + 0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(-0.1f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    break;
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    // Same rectangle as the roof-antenna case but without the fLengthDoser shift.
                    // With the example values its corners are (-43, -81), (-43, -67), (58, -67)
                    // and (58, -81).
                    pOriginalSlewWheelDrawingPoints = new Point[5];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];

                    pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    break;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    // Same rectangle moved along positive X. With the example values the shift is
                    // 360 pixels, so the X edges become 317 and 418.
                    pOriginalSlewWheelDrawingPoints = new Point[5];
                    pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                    fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];

                    // The shift here is fLengthDoser itself, in metres converted to pixels as in
                    // the roof-antenna modes.
                    pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(1.0f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(1.0f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(1.0f * fLengthDoser * fMeterEqualsPixels + 0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(1.0f * fLengthDoser * fMeterEqualsPixels + 0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(1.0f * fLengthDoser * fMeterEqualsPixels - 0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                    break;
                default:
                    // Only model numbers 0 and 1 build an outline. Any other number gets empty
                    // point arrays.
                    switch (iExcavatorModelNumber)
                    {
                        case 0:
                            // Model 0 builds exactly the plain doser rectangle.
                            pOriginalSlewWheelDrawingPoints = new Point[5];
                            pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                            fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                            fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];

                            pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
                            break;

                        case 1:
                            // Model 1 takes its X edges from fBoomOff_ZLength and its Y edges from
                            // fBoomOff_YLength, so its width and height scale independently.
                            pOriginalSlewWheelDrawingPoints = new Point[5];
                            pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
                            fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                            fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];

                            pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.5215517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.53f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(-0.5215517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4827586f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(0.4267241f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.4827586f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(0.4267241f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.53f * fBoomOff_YLength * fMeterEqualsPixels));
                            pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(-0.5215517f * fBoomOff_ZLength * fMeterEqualsPixels), (int)Math.Round(-0.53f * fBoomOff_YLength * fMeterEqualsPixels));
                            break;

                        default:
                            pOriginalSlewWheelDrawingPoints = new Point[0];
                            pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
                            fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
                            break;
                    }
                    break;
            }

            // Angleberegning for pOriginalSlewWheelDrawingPoints
            for (int i = 0; i < pOriginalSlewWheelDrawingPoints.Length; i++)
            {
                // A point at the outline origin (the rotation centre) keeps length 0 and angle 0;
                // every other point measures its length and angle from the origin.
                if (pOriginalSlewWheelDrawingPoints[i].X == 0 && pOriginalSlewWheelDrawingPoints[i].Y == 0)
                {
                    fSlewWheelOriginalAngles[i] = 0.0f;
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[i] = 0.0f;
                }
                else
                {
                    // Lengde fra roteringspunktet til senterpunktene til de originale akslene
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pOriginalSlewWheelDrawingPoints[i].X * pOriginalSlewWheelDrawingPoints[i].X + pOriginalSlewWheelDrawingPoints[i].Y * pOriginalSlewWheelDrawingPoints[i].Y);

                    // Angleberegning som tar hensyn til om tegnepunktet ligger til venstre for eller til høyre for y-aksen
                    if (pOriginalSlewWheelDrawingPoints[i].X < 0)
                    {
                        // Uses the same cosine-against-pPosY method as the ground line. Rounding
                        // to 5 decimals keeps Acos inside its domain, and negative X maps the
                        // angle to 2π minus the Acos value, so the full turn is covered.
                        fSlewWheelOriginalAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(Math.Round((pOriginalSlewWheelDrawingPoints[i].X * pPosY.X + pOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[i]), 5));
                    }
                    else
                    {
                        fSlewWheelOriginalAngles[i] = (float)Math.Acos(Math.Round((pOriginalSlewWheelDrawingPoints[i].X * pPosY.X + pOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[i]), 5));
                    }
                }
                // Still needed after the origin check, because a zero fLengthPosY makes the cosine
                // NaN or infinite and Acos then returns NaN.
                if (float.IsNaN(fSlewWheelOriginalAngles[i]))
                {
                    fSlewWheelOriginalAngles[i] = 0;
                }
            }
        }
        /// <summary>
        /// Returns the stored pixel length as it stands; nothing is computed or scaled here.
        /// </summary>
        public int GetBucketLengthPixel()
        {
            return iBucketLengthPixel;
        }
    }
}
