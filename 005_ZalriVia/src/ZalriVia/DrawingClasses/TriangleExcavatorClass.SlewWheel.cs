/*
 * Appends one machine part's mesh to the two collections passed in: vertex positions, each tagged
 * MachinePart.SlewWheel, go into the coordinate collection, and triangles that name those vertices
 * by index go into the triangle collection. The mode selected on mainMenuForm picks the shape. The
 * wheel-loader modes get two mirrored eight-point profiles, and every other branch gets an
 * eight-corner box sized from shared dimension fields such as fBoomOff_YLength, fBoomLength,
 * fDoserWidth, fHeightDoser, fLengthDoser and fBucketFront. Triangle indices are offsets from the
 * coordinate collection's iNumberAdded, read once before any vertex is added, so they depend on
 * the exact order of the Add calls in each branch. One ExcavatorTriangle local is filled in field
 * by field and passed to Add for every triangle, with a brush chosen per branch.
 */
using TorlaLin.Enums;
using Microsoft.DirectX;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Forms.MainMenu;

// рисование отдельных деталей строительной машины

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Отрисовка гусениц
        /// </summary>
        /// <param name="toAddExcavatorCoordinateIncoming"></param>
        /// <param name="toAddExcavatorTriangleIncoming"></param>
        private void AddSlewWheelCoordinatesAndTriangles( ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {

            // Triangle corners below are written as number_Added plus an offset, and the offsets
            // count the Add calls of the chosen branch from zero. So this value must be read
            // before the first vertex of this part is added, and no vertex Add may be inserted,
            // removed or reordered without renumbering the triangles.
            int number_Added = toAddExcavatorCoordinateIncoming.iNumberAdded;
            // Every vertex added below, in whichever branch runs, is tagged with this part.
            MachinePart machinePart = MachinePart.SlewWheel;
            Vector3 v3;
            // A single triangle value is reused throughout. Each triangle's corner fields are set
            // just before it is passed to Add, and any field a step does not set keeps the value
            // from the previous triangle.
            ExcavatorTriangle excavatorTriangle = new ExcavatorTriangle();

            // Only the default branch uses this, as the anchor of its second fan.
            int number_Add;
            // Read once per call. The switch below builds a different shape and vertex count for
            // each mode, but every branch adds all its vertices before its triangles.
            GNSSMode gNSSMode = mainMenuForm.SelectedMode;

            // Each machine mode shares its branch with its demo counterpart, so the two produce
            // identical geometry. A mode not listed falls to the default slab.
            switch (gNSSMode)
            {
               
                // Builds two identical side profiles of eight points each. The first lies at x =
                // +0.4027778*fBoomOff_YLength (offsets 0..7) and the second is mirrored at x =
                // -0.4027778*fBoomOff_YLength (offsets 8..15). The triangles below then join them
                // into a solid.
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    //WheelLoaderClass

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * (-0.26f));
                    // With fBoomOff_YLength = 1 and fBoomLength = 2 this point is (0.4027778, 0.2,
                    // 0.52). The negated factor -0.26 puts it on the positive z side, while the
                    // next three points sit at z = -2.9.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);//0

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * 1.45f);
                    // Offset 1 keeps the height of offset 0 but is pushed to z =
                    // -1.45*fBoomLength, the far end of the profile.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);//1

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.6f * fBoomOff_YLength / 4f, -fBoomLength * 1.45f);
                    // Offset 2 drops by 0.6/4 = 0.15 of fBoomOff_YLength, so with the example
                    // values y = 0.05.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);//2

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.4f * fBoomOff_YLength, -fBoomLength * 1.45f);
                    // Offset 3 drops 0.4*fBoomOff_YLength below the top line (y = -0.2 in the
                    // example) and stays at the far z.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);//3

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.4f * fBoomOff_YLength, -fBoomLength * (0.15f));
                    // Offset 4 comes back along the lower edge to z = -0.15*fBoomLength, which is
                    // -0.3 in the example.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.6f * fBoomOff_YLength / 4, -fBoomLength * (0.05f));
                    // Offsets 5 and 6 rise to y = 0.15*fBoomOff_YLength and move toward positive
                    // z, reaching -0.1 and then +0.2 in the example.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.6f * fBoomOff_YLength / 4, -fBoomLength * (-0.1f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * (-0.26f));
                    // Offset 7 has exactly the coordinates of offset 0, so the profile outline
                    // returns to its starting point.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    // Offsets 8..15 repeat offsets 0..7 in the same order with x negated. This is
                    // why a vertex on this side is always its partner's index plus 8, which the
                    // bridging loop relies on.
                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * (-0.26f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * 1.45f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.6f * fBoomOff_YLength / 4, -fBoomLength * 1.45f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.4f * fBoomOff_YLength, -fBoomLength * 1.45f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength - 0.4f * fBoomOff_YLength, -fBoomLength * (0.15f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.6f * fBoomOff_YLength / 4, -fBoomLength * (0.05f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.6f * fBoomOff_YLength / 4, -fBoomLength * (-0.1f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.2f * fBoomOff_YLength, -fBoomLength * (-0.26f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);


                    // A fresh triangle is taken here and tagged with the part. Nothing later in
                    // this branch changes machinePart, so every triangle of the branch keeps this
                    // tag.
                    excavatorTriangle = new ExcavatorTriangle();
                    excavatorTriangle.machinePart = machinePart;

                    // Each pass fills the quad between profile edge (i, i+1) and its mirror (i+8,
                    // i+9) with two triangles. With number_Added = 40 the first pass gives
                    // (40,48,41) and (48,41,49). The six passes cover the edges that start at
                    // offsets 0 through 5.
                    for (int i = number_Added; i < number_Added + 6; i++)// left/right sides
                    {
                        // First half of the quad: the edge start on the right profile, its mirror,
                        // then the edge end.
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 8;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        // Every triangle in this method gets vBarryCenter at the origin.
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        // The second half shares the diagonal i+8 to i+1 with the triangle above,
                        // which completes the rectangle between the two profiles.
                        excavatorTriangle.Number_First_Point = i + 8;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 9;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }

                    // Fans each profile from its first point, so by their indices these triangles
                    // lie in the plane of each profile. The pass with i = number_Added + k uses
                    // offsets (0, k+2, k+1), so with number_Added = 40 the passes run from
                    // (40,42,41) to (40,47,46).
                    for (int i = number_Added; i < number_Added + 6; i++)// top/bottom
                    {
                        excavatorTriangle.Number_First_Point = number_Added;
                        excavatorTriangle.Number_Second_Point = i + 2;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        // The same fan on the mirrored profile, anchored on offset 8: (8, k+10,
                        // k+9) for pass k.
                        excavatorTriangle.Number_First_Point = number_Added + 8;
                        excavatorTriangle.Number_Second_Point = i + 10; ;
                        excavatorTriangle.Number_Third_Point = i + 9;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // The wheel-loader branch has now added 16 vertices, while each of the other
                    // branches adds 8.
                    break;

                // Builds an axis-aligned box with corners at x = ±0.2*fDoserWidth, y =
                // 0.2*fHeightDoser or -0.1*fHeightDoser, and z = -0.7*fLengthDoser or
                // -0.1*fLengthDoser. Offsets 0..3 go around the positive-x face, and 4..7 go
                // around the negative-x face in the same order.
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    // dredger

                    v3 = new Vector3(0.2f * fDoserWidth, 0.2f * fHeightDoser, -0.7f * fLengthDoser);//0
                    // Example with fDoserWidth = 5, fHeightDoser = 2 and fLengthDoser = 10: this
                    // corner is (1, 0.4, -7), and the next three are (1, 0.4, -1), (1, -0.2, -1)
                    // and (1, -0.2, -7).
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.2f * fDoserWidth, 0.2f * fHeightDoser, -0.1f * fLengthDoser);//1
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.2f * fDoserWidth, -0.1f * fHeightDoser, -0.1f * fLengthDoser);//2
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.2f * fDoserWidth, -0.1f * fHeightDoser, -0.7f * fLengthDoser);//3
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);


                    // The negative-x face repeats the four corners above with x negated, so each
                    // corner here is its partner's offset plus 4. The bridging loop below depends
                    // on that +4 pairing.
                    v3 = new Vector3(-0.2f * fDoserWidth, 0.2f * fHeightDoser, -0.7f * fLengthDoser);//4
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.2f * fDoserWidth, 0.2f * fHeightDoser, -0.1f * fLengthDoser);//5
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.2f * fDoserWidth, -0.1f * fHeightDoser, -0.1f * fLengthDoser);//6
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.2f * fDoserWidth, -0.1f * fHeightDoser, -0.7f * fLengthDoser);//7
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    // A fresh triangle tagged with the part for the dredger branch.
                    excavatorTriangle = new ExcavatorTriangle();
                    excavatorTriangle.machinePart = machinePart;

                    // Three passes bridge the face edges 0-1, 1-2 and 2-3 to their mirrors 4-5,
                    // 5-6 and 6-7. With number_Added = 0 the first pass adds (0,4,1) and (4,1,5).
                    for (int i = number_Added; i < number_Added + 3; i = i + 1)
                    {
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;
                        excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // Splits the positive-x face 0,1,2,3 along its diagonal 0-2 into (0,1,2) and
                    // (0,2,3).
                    excavatorTriangle.Number_First_Point = number_Added;
                    excavatorTriangle.Number_Second_Point = number_Added + 1;
                    excavatorTriangle.Number_Third_Point = number_Added + 2;
                    excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added;
                    excavatorTriangle.Number_Second_Point = number_Added + 2;
                    excavatorTriangle.Number_Third_Point = number_Added + 3;
                    excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    // Applies the same split to the negative-x face along diagonal 4-6, listing
                    // the corners in the same order as on the positive-x face.
                    excavatorTriangle.Number_First_Point = number_Added + 4;
                    excavatorTriangle.Number_Second_Point = number_Added + 5;
                    excavatorTriangle.Number_Third_Point = number_Added + 6;
                    excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 4;
                    excavatorTriangle.Number_Second_Point = number_Added + 6;
                    excavatorTriangle.Number_Third_Point = number_Added + 7;
                    excavatorTriangle.TriangleBrush = DredgeBottomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    break;

                // Builds a box spanning x = ±0.6*fDoserWidth, y from 0.2 to 0.33333334 of
                // fHeightDoser, and z from -0.7*fLengthDoser up to 0. Offsets 0..3 lie on the
                // negative-x face and 4..7 on the positive-x face, each in the same corner order.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:

                    // The z term -fLengthDoser + fLengthDoser is 0, and the next point's z is
                    // -0.7*fLengthDoser. With fDoserWidth = 2, fHeightDoser = 3 and fLengthDoser =
                    // 5, the four corners here are (-1.2, about 1, 0), (-1.2, about 1, -3.5),
                    // (-1.2, 0.6, -3.5) and (-1.2, 0.6, 0).
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser, -1f * fLengthDoser + (fLengthDoser * 0.3f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    // The positive-x corners mirror offsets 0..3 in the same order, so each
                    // partner is at +4.
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    // The three passes bridge edges 0-1, 1-2 and 2-3 to their mirrors exactly as
                    // in the dredger branch, but with BoomBrush.
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    }
                    //bottom                   
                    excavatorTriangle.Number_First_Point = number_Added;
                    // Together with the first corner set just above, these two triangles (0,3,1)
                    // and (1,2,3) cover the four corners at x = -0.6*fDoserWidth, split along the
                    // diagonal 1-3. By their indices they form the negative-x end face of the box.
                    excavatorTriangle.Number_Second_Point = number_Added + 3;
                    excavatorTriangle.Number_Third_Point = number_Added + 1;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 1;
                    excavatorTriangle.Number_Second_Point = number_Added + 2;
                    excavatorTriangle.Number_Third_Point = number_Added + 3;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    //top
                    excavatorTriangle.Number_First_Point = number_Added + 7;
                    // Together with the first corner set just above, (7,4,6) and (6,5,4) cover the
                    // four corners at x = +0.6*fDoserWidth, split along the diagonal 4-6.
                    excavatorTriangle.Number_Second_Point = number_Added + 4;
                    excavatorTriangle.Number_Third_Point = number_Added + 6;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 6;
                    excavatorTriangle.Number_Second_Point = number_Added + 5;
                    excavatorTriangle.Number_Third_Point = number_Added + 4;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    break;
                // Uses the same box and triangle layout as the previous branch, with every y
                // lowered by fBoomOff_YLength.
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:

                    // Example: fHeightDoser = 3 and fBoomOff_YLength = 2 put the upper corners
                    // near 1 - 2 = -1 and the lower ones at 0.6 - 2 = -1.4.
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + (fLengthDoser * 0.3f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBoomOff_YLength, -1f * fLengthDoser + fLengthDoser);//7
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    // The bridging passes match the previous branch: offsets (i, i+4, i+1) and
                    // (i+4, i+1, i+5) for i = 0..2, relative to number_Added.
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    }
                    //bottom                   
                    excavatorTriangle.Number_First_Point = number_Added;
                    // Completes the negative-x end face with corners (0,3,1) and (1,2,3), as in
                    // the previous branch.
                    excavatorTriangle.Number_Second_Point = number_Added + 3;
                    excavatorTriangle.Number_Third_Point = number_Added + 1;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 1;
                    excavatorTriangle.Number_Second_Point = number_Added + 2;
                    excavatorTriangle.Number_Third_Point = number_Added + 3;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    //top
                    excavatorTriangle.Number_First_Point = number_Added + 7;
                    // Completes the positive-x end face with corners (7,4,6) and (6,5,4).
                    excavatorTriangle.Number_Second_Point = number_Added + 4;
                    excavatorTriangle.Number_Third_Point = number_Added + 6;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);

                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 6;
                    excavatorTriangle.Number_Second_Point = number_Added + 5;
                    excavatorTriangle.Number_Third_Point = number_Added + 4;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);

                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    break;
                // Builds a box with z running from -fLengthDoser to -0.3*fLengthDoser and every y
                // lowered by fBucketFront. Offsets 0..3 are on the negative-x face and 4..7 on the
                // positive-x face, with the same corner order and triangles as the roof branches.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    // doser
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, -fLengthDoser);
                    // Example: fLengthDoser = 5, fBucketFront = 0.5 and fHeightDoser = 3 give
                    // offset 0 a y of about 0.5 and z = -5, and offset 1 z = -1.5.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, -fLengthDoser * (0.3f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, -fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, -fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, -fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, -fLengthDoser * (0.3f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, -fLengthDoser * (0.3f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);
                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, -fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);


                    // Bridges the edges 0-1, 1-2 and 2-3 of the negative-x face to the matching
                    // positive-x edges. The three passes add six triangles.
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    }
                    //bottom                   
                    excavatorTriangle.Number_First_Point = number_Added;
                    // Completes the negative-x end face, split along the diagonal 1-3.
                    excavatorTriangle.Number_Second_Point = number_Added + 3;
                    excavatorTriangle.Number_Third_Point = number_Added + 1;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 1;
                    excavatorTriangle.Number_Second_Point = number_Added + 2;
                    excavatorTriangle.Number_Third_Point = number_Added + 3;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    //top
                    excavatorTriangle.Number_First_Point = number_Added + 7;
                    // Completes the positive-x end face, split along the diagonal 4-6.
                    excavatorTriangle.Number_Second_Point = number_Added + 4;
                    excavatorTriangle.Number_Third_Point = number_Added + 6;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 6;
                    excavatorTriangle.Number_Second_Point = number_Added + 5;
                    excavatorTriangle.Number_Third_Point = number_Added + 4;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    break;
                // Builds a box like the Doser branch but placed on the positive z side. Its z runs
                // from 1.3*fLengthDoser - fLengthDoser = 0.3*fLengthDoser to 1.3*fLengthDoser -
                // 0.3*fLengthDoser = fLengthDoser, and y is lowered by fBucketFront.
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:

                    // doser

                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, (1.3f * fLengthDoser - fLengthDoser) * 1f);
                    // With fLengthDoser = 5, offset 0 lies at z = 1.5 and offsets 1 and 2 at z =
                    // 5. The trailing *1f leaves the value unchanged.
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, (1.3f * fLengthDoser - (fLengthDoser * 0.3f)));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, ((1.3f * fLengthDoser - fLengthDoser * 0.3f)));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, (1.3f * fLengthDoser - fLengthDoser));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, ((1.3f * fLengthDoser - fLengthDoser) * 1f));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.33333334f * fHeightDoser - fBucketFront, (1.3f * fLengthDoser - (fLengthDoser * 0.3f)));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, ((1.3f * fLengthDoser - fLengthDoser * 0.3f)));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(fDoserWidth * 0.6f, 0.2f * fHeightDoser - fBucketFront, (1.3f * fLengthDoser - fLengthDoser));
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);


                    // The triangle layout below matches the other doser branches. The vertex order
                    // above must therefore keep the negative-x corners at offsets 0..3 and their
                    // positive-x partners at +4.
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {
                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;
                        excavatorTriangle.TriangleBrush = BoomBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    }
                    //bottom                   
                    excavatorTriangle.Number_First_Point = number_Added;
                    // Completes the negative-x end face with (0,3,1) and (1,2,3).
                    excavatorTriangle.Number_Second_Point = number_Added + 3;
                    excavatorTriangle.Number_Third_Point = number_Added + 1;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 1;
                    excavatorTriangle.Number_Second_Point = number_Added + 2;
                    excavatorTriangle.Number_Third_Point = number_Added + 3;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    //top
                    excavatorTriangle.Number_First_Point = number_Added + 7;
                    // Completes the positive-x end face with (7,4,6) and (6,5,4).
                    excavatorTriangle.Number_Second_Point = number_Added + 4;
                    excavatorTriangle.Number_Third_Point = number_Added + 6;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                    excavatorTriangle.Number_First_Point = number_Added + 6;
                    excavatorTriangle.Number_Second_Point = number_Added + 5;
                    excavatorTriangle.Number_Third_Point = number_Added + 4;
                    excavatorTriangle.TriangleBrush = BoomBrush;
                    excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Each doser branch adds eight vertices and ten triangles: six from the
                    // bridging loop and two per end face.
                    break;

                // Builds a thin square slab with x and z at ±0.4027778*fBoomOff_YLength and y
                // between 0.4652778 and 0.5625 of fBoomOff_YLength, both lowered by
                // fBoomOff_YLength.
                default:
                    // With fBoomOff_YLength = 1 this corner is (0.4027778, -0.5347222,
                    // -0.4027778), and the slab is 0.5625 - 0.4652778 = 0.0972222 thick and
                    // 0.8055556 wide. Offsets 0..3 go around the positive-x face, and 4..7 repeat
                    // them with x negated.
                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.4652778f * fBoomOff_YLength - fBoomOff_YLength, -0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.5625f * fBoomOff_YLength - fBoomOff_YLength, -0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.5625f * fBoomOff_YLength - fBoomOff_YLength, 0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(0.4027778f * fBoomOff_YLength, 0.4652778f * fBoomOff_YLength - fBoomOff_YLength, 0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.4652778f * fBoomOff_YLength - fBoomOff_YLength, -0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.5625f * fBoomOff_YLength - fBoomOff_YLength, -0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.5625f * fBoomOff_YLength - fBoomOff_YLength, 0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);

                    v3 = new Vector3(-0.4027778f * fBoomOff_YLength, 0.4652778f * fBoomOff_YLength - fBoomOff_YLength, 0.4027778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(v3, machinePart);


                    // A fresh triangle tagged with the part for this branch.
                    excavatorTriangle = new ExcavatorTriangle();
                    excavatorTriangle.machinePart = machinePart;
                    // Bridges the edges 0-1, 1-2 and 2-3 to their mirrors 4-5, 5-6 and 6-7 with
                    // BodyBrush.
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {

                        excavatorTriangle.Number_First_Point = i;
                        excavatorTriangle.Number_Second_Point = i + 4;
                        excavatorTriangle.Number_Third_Point = i + 1;
                        excavatorTriangle.TriangleBrush = BodyBrush;
                        excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        // Brush and vBarryCenter are not reassigned here, so this triangle keeps
                        // the values set for the first one in the same pass.
                        excavatorTriangle.Number_First_Point = i + 4;
                        excavatorTriangle.Number_Second_Point = i + 1;
                        excavatorTriangle.Number_Third_Point = i + 5;

                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }

                    // Fans the positive-x face from offset 0. The test skips only i =
                    // number_Added, because i + 1 never equals number_Added when i starts there,
                    // so the passes add (1,2,0) and (2,3,0).
                    for (int i = number_Added; i < number_Added + 3; i++)
                    {
                        if (i != number_Added && i + 1 != number_Added)
                        {
                            excavatorTriangle.Number_First_Point = i;
                            excavatorTriangle.Number_Second_Point = i + 1;
                            excavatorTriangle.Number_Third_Point = number_Added;
                            excavatorTriangle.TriangleBrush = BodyBrush;
                            excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        }
                    }

                    // Moves the anchor to offset 4 so the same fan code covers the negative-x
                    // face.
                    number_Add = number_Added + 4;
                    for (int i = number_Add; i < number_Add + 3; i++)
                    {
                        // Again only the first pass is skipped, which gives (5,6,4) and (6,7,4)
                        // relative to number_Added.
                        if (i != number_Add && i + 1 != number_Add)
                        {
                            excavatorTriangle.Number_First_Point = i;
                            excavatorTriangle.Number_Second_Point = i + 1;
                            excavatorTriangle.Number_Third_Point = number_Add;
                            excavatorTriangle.TriangleBrush = BodyBrush;
                            excavatorTriangle.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(excavatorTriangle);

                        }
                    }
                    // The default branch adds eight vertices and ten triangles, like the doser
                    // branches.
                    break;
            }
        }
    }
}
