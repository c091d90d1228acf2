/*
 * Builds the hut of a machine model as a list of vertices and a list of triangles that index them,
 * with a shape chosen by the selected GNSS mode. The method reads the next free vertex number from
 * the coordinate collector once. It then appends that mode's vertices in a fixed order and appends
 * triangles whose corners are that number plus fixed offsets. Every mode except the dredger uses
 * the same pattern: one side profile is placed at a negative and a positive x, a strip of paired
 * triangles joins the two copies, and a fan fills each profile. Every vertex and triangle added
 * here is tagged MachinePart.Hut, and all sizes are read from fields of this partial class.
 */
using ZalriVia.DrawingClasses.HelpFullClasses;
using ZalriVia.Geodesy;
using ZalriVia.MachineSensors;
using ZalriVia.Properties;
using TorlaLin.Enums;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Windows.Forms;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Appends the hut geometry for the current mode to the two collectors passed in. Triangle
        /// corners are absolute vertex numbers. num1 is read once before the first Add, so the code
        /// relies on the k-th vertex added by this call ending up at num1 + k. Adding, removing or
        /// reordering a vertex in any case shifts every later offset in that case, so the triangle
        /// offsets must be edited to match. A mode not named in the switch falls through to the
        /// default shape, so it still draws something.
        /// </summary>
        private void Hut_ExcavatorModelZero(
          ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming,
          ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            // Captured before any vertex is added. Every corner index in this method is num1 plus
            // a constant.
            int num1 = toAddExcavatorCoordinateIncoming.iNumberAdded;
            MachinePart hut = MachinePart.Hut;
            // One triangle variable serves every case except the dredger. Its corner numbers are
            // reassigned before each Add, and any field that is not reassigned keeps the value it
            // was last given.
            ExcavatorTriangle excavatorTriangle = new ExcavatorTriangle();
            // machinePart is assigned only here. The loops below reassign only the corners, the
            // brush and the barycentre.
            excavatorTriangle.machinePart = hut;
            // The mode picks both the vertex layout and the triangle offsets. Each demo mode
            // shares a case with its non-demo form, so both draw identical geometry.
            switch (this.mainMenuForm.SelectedMode)
            {
                case GNSSMode.Doser:
                case GNSSMode.DemoDoser:
                    // Doser profile, with H = fHeightDoser, F = fBucketFront and L = fLengthDoser.
                    // Offsets 0 to 5 lie at x = -0.6 × fDoserWidth. Their heights are H/3, 2H/3,
                    // 2H/3, H, H and H/3, each minus F. Their z values are -0.3, -0.3, -0.6,
                    // -0.65, -0.9 and -1.0 × L. With H = 3, F = 0.5 and L = 6, offset 0 sits at y
                    // 0.5, z -1.8, and offset 3 sits at y 2.5, z -3.9.
                    Vector3 vector1 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.3f);
                    // The order of these Add calls fixes the offsets used by the triangle loops.
                    // Offset k is the k-th vertex added in this case.
                    toAddExcavatorCoordinateIncoming.Add(vector1, hut);
                    Vector3 vector2 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector2, hut);
                    Vector3 vector3 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector3, hut);
                    // Offsets 3 and 4 form the top edge at full height H - F, running from z
                    // -0.65L to -0.9L.
                    Vector3 vector4 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, -this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector4, hut);
                    Vector3 vector5 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, -this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector5, hut);
                    // Offset 5 brings the outline back down to one third of the height at z = -L.
                    // The strip and the fan treat it as the last profile point.
                    Vector3 vector6 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector6, hut);
                    // Offsets 6 to 11 repeat the same six profile points at x = +0.6 ×
                    // fDoserWidth. Left offset k therefore pairs with right offset k + 6, and
                    // every triangle loop below depends on that spacing of 6.
                    Vector3 vector7 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector7, hut);
                    Vector3 vector8 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector8, hut);
                    Vector3 vector9 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector9, hut);
                    Vector3 vector10 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, -this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector10, hut);
                    Vector3 vector11 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, -this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector11, hut);
                    Vector3 vector12 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), -this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector12, hut);
                    // Strip joining the two profiles. Each pass covers one profile edge k to k + 1
                    // with the triangles (k, k+6, k+1) and (k+6, k+1, k+7). Five passes cover
                    // edges 0–1 through 4–5 and give ten triangles. With num1 = 100, the first
                    // pass adds (100, 106, 101) and (106, 101, 107).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 5; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        // The barycentre is set to zero for each hut triangle. No value for it is
                        // computed in this method.
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 7;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // Two triangles built on offset 0, the first left point, and offset 11, the
                    // last right point. Their third corners are offsets 1 and 10.
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 10;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Fan over the left profile with offset 0 as the shared corner. The four
                    // passes add (0,2,1), (0,3,2), (0,4,3) and (0,5,4), which fill the six-point
                    // outline.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 4; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Fan over the right profile from offset 6, built the same way as the left
                    // fan: (6,8,7) through (6,11,10). This mode adds 21 triangles in total.
                    for (int iNumberAdded = num1 + 6; iNumberAdded < num1 + 10; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1 + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    break;
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    // Same layout and offsets as the plain doser case, with two changes. Heights
                    // subtract fBoomOff_YLength instead of fBucketFront. z is (1 − k) ×
                    // fLengthDoser for the same factors k, so the profile runs from 0.7L down to 0
                    // instead of from -0.3L to -L. With fLengthDoser = 6, offset 0 lands at z 4.2
                    // and offset 5 lands at z 0.
                    Vector3 vector13 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector13, hut);
                    Vector3 vector14 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector14, hut);
                    Vector3 vector15 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector15, hut);
                    // Offsets 3 and 4 are again the full-height top edge, here at z 0.35L and
                    // 0.1L.
                    Vector3 vector16 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBoomOff_YLength, 1f * this.fLengthDoser - this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector16, hut);
                    Vector3 vector17 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBoomOff_YLength, 1f * this.fLengthDoser - this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector17, hut);
                    Vector3 vector18 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector18, hut);
                    // Right copy at +0.6 × fDoserWidth. Each right vertex is six places after its
                    // left partner, as in the plain doser case.
                    Vector3 vector19 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector19, hut);
                    Vector3 vector20 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector20, hut);
                    Vector3 vector21 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector21, hut);
                    Vector3 vector22 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBoomOff_YLength, 1f * this.fLengthDoser - this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector22, hut);
                    Vector3 vector23 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBoomOff_YLength, 1f * this.fLengthDoser - this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector23, hut);
                    Vector3 vector24 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBoomOff_YLength), 1f * this.fLengthDoser - this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector24, hut);
                    // From here to the break, the triangle offsets are identical to the plain
                    // doser case, giving 21 triangles. A change to those offsets must be made in
                    // both places.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 5; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 7;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 10;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Left fan from offset 0, covering (0,2,1) to (0,5,4).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 4; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Right fan from offset 6, covering (6,8,7) to (6,11,10).
                    for (int iNumberAdded = num1 + 6; iNumberAdded < num1 + 10; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1 + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    break;
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // No height offset is applied here: heights are H/3, 2H/3 and H taken straight
                    // from fHeightDoser. z is (k − 1) × fLengthDoser, the negation of the roof
                    // case, so the profile runs from -0.7L back to 0. With H = 3 and L = 6, offset
                    // 0 sits at y 1, z -4.2. Only z is negated while the index triples stay the
                    // same, so each triangle's corners run in the opposite rotational order in
                    // space compared with the roof case.
                    Vector3 vector25 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector25, hut);
                    Vector3 vector26 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector26, hut);
                    Vector3 vector27 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector27, hut);
                    // The top edge at full height H spans z -0.35L to -0.1L.
                    Vector3 vector28 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser, -1f * this.fLengthDoser + this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector28, hut);
                    Vector3 vector29 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser, -1f * this.fLengthDoser + this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector29, hut);
                    Vector3 vector30 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector30, hut);
                    // Right copy at +0.6 × fDoserWidth, keeping the +6 spacing between partners.
                    Vector3 vector31 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector31, hut);
                    Vector3 vector32 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector32, hut);
                    Vector3 vector33 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector33, hut);
                    Vector3 vector34 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser, -1f * this.fLengthDoser + this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector34, hut);
                    Vector3 vector35 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser, -1f * this.fLengthDoser + this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector35, hut);
                    Vector3 vector36 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser), -1f * this.fLengthDoser + this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector36, hut);
                    // The triangle offsets below repeat those of the plain doser case: a
                    // ten-triangle strip, two triangles on offsets 0 and 11, and one fan per side.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 5; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 7;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 10;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Left fan from offset 0, covering (0,2,1) to (0,5,4).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 4; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Right fan from offset 6, covering (6,8,7) to (6,11,10).
                    for (int iNumberAdded = num1 + 6; iNumberAdded < num1 + 10; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1 + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    break;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    // Heights subtract fBucketFront as in the plain doser case. z is (1.3 − k) ×
                    // fLengthDoser, so the profile spans L down to 0.3L. With fLengthDoser = 6,
                    // offset 0 sits at z 6.0, offsets 3 and 4 at 3.9 and 2.4, and offset 5 at 1.8.
                    Vector3 vector37 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector37, hut);
                    Vector3 vector38 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector38, hut);
                    Vector3 vector39 = new Vector3(-this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector39, hut);
                    Vector3 vector40 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, 1.3f * this.fLengthDoser - this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector40, hut);
                    Vector3 vector41 = new Vector3(-this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, 1.3f * this.fLengthDoser - this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector41, hut);
                    Vector3 vector42 = new Vector3(-this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector42, hut);
                    // Right copy at +0.6 × fDoserWidth, six places after each left partner.
                    Vector3 vector43 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector43, hut);
                    Vector3 vector44 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(vector44, hut);
                    Vector3 vector45 = new Vector3(this.fDoserWidth * 0.6f, (float)(2.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 0.6f);
                    toAddExcavatorCoordinateIncoming.Add(vector45, hut);
                    Vector3 vector46 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, 1.3f * this.fLengthDoser - this.fLengthDoser * 0.65f);
                    toAddExcavatorCoordinateIncoming.Add(vector46, hut);
                    Vector3 vector47 = new Vector3(this.fDoserWidth * 0.6f, this.fHeightDoser - this.fBucketFront, 1.3f * this.fLengthDoser - this.fLengthDoser * 0.9f);
                    toAddExcavatorCoordinateIncoming.Add(vector47, hut);
                    Vector3 vector48 = new Vector3(this.fDoserWidth * 0.6f, (float)(1.0 / 3.0 * this.fHeightDoser - this.fBucketFront), 1.3f * this.fLengthDoser - this.fLengthDoser * 1f);
                    toAddExcavatorCoordinateIncoming.Add(vector48, hut);
                    // The triangle offsets repeat the doser pattern once more and give 21
                    // triangles, so they depend on the same +6 pairing.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 5; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 7;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 10;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Left fan from offset 0, covering (0,2,1) to (0,5,4).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 4; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 11;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Right fan from offset 6, covering (6,8,7) to (6,11,10).
                    for (int iNumberAdded = num1 + 6; iNumberAdded < num1 + 10; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1 + 6;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    break;
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    // Wheel loader profile of eight points per side at x = ∓fBelt_Side_Adjusted.
                    // Heights are multiples of fBoomOff_YLength (B) and z values are multiples of
                    // fBoomLength (Lb). The heights are 1.2, 1.2, 0.4, 0.4, 0.2, 0.2, 0.2 and 1.2
                    // × B. The z values are -0.1, -0.5, -0.55, -1.4, -1.45, -0.25, +0.05 and -0.1
                    // × Lb. With B = 2 and Lb = 4, offset 3 sits at y 0.8, z -5.6.
                    Vector3 vector49 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vector49, hut);
                    Vector3 vector50 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.5f);
                    toAddExcavatorCoordinateIncoming.Add(vector50, hut);
                    Vector3 vector51 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.4f, -this.fBoomLength * 0.55f);
                    toAddExcavatorCoordinateIncoming.Add(vector51, hut);
                    Vector3 vector52 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.4f, -this.fBoomLength * 1.4f);
                    toAddExcavatorCoordinateIncoming.Add(vector52, hut);
                    Vector3 vector53 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * 1.45f);
                    toAddExcavatorCoordinateIncoming.Add(vector53, hut);
                    Vector3 vector54 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * 0.25f);
                    toAddExcavatorCoordinateIncoming.Add(vector54, hut);
                    // Offset 6 is the only point with positive z. Here -fBoomLength is multiplied
                    // by -0.05, which gives +0.05 × Lb.
                    Vector3 vector55 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * -0.05f);
                    toAddExcavatorCoordinateIncoming.Add(vector55, hut);
                    // Offset 7 has exactly the coordinates of offset 0, so the outline closes on
                    // itself. The strip reaches back to the start through this copy instead of
                    // indexing offset 0 again.
                    Vector3 vector56 = new Vector3(-this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vector56, hut);
                    // Right copy at offsets 8 to 15, with a spacing of 8 between partners. Offset
                    // 15 likewise repeats the position of offset 8.
                    Vector3 vector57 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vector57, hut);
                    Vector3 vector58 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.5f);
                    toAddExcavatorCoordinateIncoming.Add(vector58, hut);
                    Vector3 vector59 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.4f, -this.fBoomLength * 0.55f);
                    toAddExcavatorCoordinateIncoming.Add(vector59, hut);
                    Vector3 vector60 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.4f, -this.fBoomLength * 1.4f);
                    toAddExcavatorCoordinateIncoming.Add(vector60, hut);
                    Vector3 vector61 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * 1.45f);
                    toAddExcavatorCoordinateIncoming.Add(vector61, hut);
                    Vector3 vector62 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * 0.25f);
                    toAddExcavatorCoordinateIncoming.Add(vector62, hut);
                    Vector3 vector63 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 0.2f, -this.fBoomLength * -0.05f);
                    toAddExcavatorCoordinateIncoming.Add(vector63, hut);
                    Vector3 vector64 = new Vector3(this.fBelt_Side_Adjusted, this.fBoomOff_YLength * 1.2f, -this.fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vector64, hut);
                    // Seven passes cover edges 0–1 through 6–7 with (k, k+8, k+1) and (k+8, k+1,
                    // k+9). Because offset 7 sits on offset 0, the last pass closes the band
                    // around the whole outline. With num1 = 40, the final pass adds (46, 54, 47)
                    // and (54, 47, 55).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 7; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 8;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 8;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 9;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // This triangle uses the indices 0, 15 and 1 as offsets from num1, like the
                    // other triangles of this cab.
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 15;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Second triangle on offsets 0 and 15. Its third corner is offset 14, the
                    // right copy of point 6.
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 15;
                    excavatorTriangle.Number_Third_Point = num1 + 14;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // Left fan with offset 0 as the shared corner. Six passes add (0,2,1) through
                    // (0,7,6) and cover all eight outline points.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 6; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    excavatorTriangle.Number_First_Point = num1;
                    excavatorTriangle.Number_Second_Point = num1 + 15;
                    excavatorTriangle.Number_Third_Point = num1 + 1;
                    excavatorTriangle.TriangleBrush = this.BodyBrush;
                    excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    // The loop runs over the right-hand indices num1 + 8 to num1 + 13, giving
                    // triangles (num1 + 8, i+2, i+1). The shared pivot is num1 + 8, the first
                    // right-hand point.
                    for (int iNumberAdded = num1 + 8; iNumberAdded < num1 + 14; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = num1 + 8;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 2;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // This mode adds 29 triangles: 14 in the strip, two on offsets 0 and 15, six
                    // per fan, and the triple on offsets 0, 15 and 1 added a second time.
                    break;
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    // Dredger block. Offsets 0 to 3 form a rectangle in the plane x = 0.2 ×
                    // fDoserWidth, passing through (y 0.2H, z -0.4L), (0.2H, -0.1L), (H, -0.1L)
                    // and (H, -0.4L). Offsets 4 to 7 repeat it at x = -0.2 × fDoserWidth. Unlike
                    // the other cases, the positive-x copy comes first. With fDoserWidth 2,
                    // fHeightDoser 3 and fLengthDoser 5, the block spans x ±0.4, y 0.6 to 3 and z
                    // -2 to -0.5.
                    Vector3 vector65 = new Vector3(0.2f * this.fDoserWidth, 0.2f * this.fHeightDoser, -0.4f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector65, hut);
                    Vector3 vector66 = new Vector3(0.2f * this.fDoserWidth, 0.2f * this.fHeightDoser, -0.1f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector66, hut);
                    Vector3 vector67 = new Vector3(0.2f * this.fDoserWidth, 1f * this.fHeightDoser, -0.1f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector67, hut);
                    Vector3 vector68 = new Vector3(0.2f * this.fDoserWidth, 1f * this.fHeightDoser, -0.4f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector68, hut);
                    Vector3 vector69 = new Vector3(-0.2f * this.fDoserWidth, 0.2f * this.fHeightDoser, -0.4f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector69, hut);
                    Vector3 vector70 = new Vector3(-0.2f * this.fDoserWidth, 0.2f * this.fHeightDoser, -0.1f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector70, hut);
                    Vector3 vector71 = new Vector3(-0.2f * this.fDoserWidth, 1f * this.fHeightDoser, -0.1f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector71, hut);
                    Vector3 vector72 = new Vector3(-0.2f * this.fDoserWidth, 1f * this.fHeightDoser, -0.4f * this.fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(vector72, hut);
                    // A separate triangle variable is created for this case and also tagged as
                    // hut. Its triangles use DredgeTopBrush instead of BodyBrush.
                    ExcavatorTriangle excavatorTriangle1 = new ExcavatorTriangle();
                    excavatorTriangle1.machinePart = hut;
                    // Three passes, with a spacing of 4 between partners, cover rectangle edges
                    // 0–1, 1–2 and 2–3 with two triangles each. The pairs are (k, k+4, k+1) and
                    // (k+4, k+1, k+5).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 3; ++iNumberAdded)
                    {
                        excavatorTriangle1.Number_First_Point = iNumberAdded;
                        excavatorTriangle1.Number_Second_Point = iNumberAdded + 4;
                        excavatorTriangle1.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                        excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                        excavatorTriangle1.Number_First_Point = iNumberAdded + 4;
                        excavatorTriangle1.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle1.Number_Third_Point = iNumberAdded + 5;
                        excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                        excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                    }
                    // Each rectangle is capped by two triangles split along its diagonal from its
                    // first point: (0,1,2) and (0,2,3) for the first rectangle, and (4,5,6) and
                    // (4,6,7) for the second. This mode adds ten triangles in total.
                    excavatorTriangle1.Number_First_Point = num1;
                    excavatorTriangle1.Number_Second_Point = num1 + 1;
                    excavatorTriangle1.Number_Third_Point = num1 + 2;
                    excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                    excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                    excavatorTriangle1.Number_First_Point = num1;
                    excavatorTriangle1.Number_Second_Point = num1 + 2;
                    excavatorTriangle1.Number_Third_Point = num1 + 3;
                    excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                    excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                    excavatorTriangle1.Number_First_Point = num1 + 4;
                    excavatorTriangle1.Number_Second_Point = num1 + 5;
                    excavatorTriangle1.Number_Third_Point = num1 + 6;
                    excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                    excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                    excavatorTriangle1.Number_First_Point = num1 + 4;
                    excavatorTriangle1.Number_Second_Point = num1 + 6;
                    excavatorTriangle1.Number_Third_Point = num1 + 7;
                    excavatorTriangle1.TriangleBrush = this.DredgeTopBrush;
                    excavatorTriangle1.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                    toAddExcavatorTriangleIncoming.Add(excavatorTriangle1);
                    break;
                default:
                    // Any mode not named above, including one added to the enum later, gets this
                    // shape. Every size scales with fBoomOff_YLength (B) alone. A height is (c −
                    // 1) × B for its factor c, so a factor below 1 places the point below zero. A
                    // z value is d × B. With B = 2, offset 0 lies at y ≈ (0.5694 − 1) × 2 ≈ -0.861
                    // and z ≈ 0.903.
                    Vector3 vector73 = new Vector3(-this.fBelt_Side_Adjusted, (float)(0.5694444476068024 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.4513889010747274f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector73, hut);
                    Vector3 vector74 = new Vector3(-this.fBelt_Side_Adjusted, (float)(0.5694444476068024 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.652777775658533f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector74, hut);
                    Vector3 vector75 = new Vector3(-this.fBelt_Side_Adjusted, (float)(0.6041666666977824 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.673611076270742f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector75, hut);
                    // Offsets 3 to 7 have factors above 1, so these points lie above zero height.
                    // The largest factor, 1.4375, gives y = 0.4375 × B.
                    Vector3 vector76 = new Vector3(-this.fBelt_Side_Adjusted, (float)(0.9861111110700671 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.631944444245323f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector76, hut);
                    Vector3 vector77 = new Vector3(-this.fBelt_Side_Adjusted, (float)(1.083333333373538 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.597222222213885f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector77, hut);
                    Vector3 vector78 = new Vector3(-this.fBelt_Side_Adjusted, (float)(1.083333333373538 * this.fBoomOff_YLength - this.fBoomOff_YLength), -0.1458333335114448f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector78, hut);
                    Vector3 vector79 = new Vector3(-this.fBelt_Side_Adjusted, (float)(1.437499999883585 * this.fBoomOff_YLength - this.fBoomOff_YLength), -0.1249999997089617f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector79, hut);
                    Vector3 vector80 = new Vector3(-this.fBelt_Side_Adjusted, (float)(1.437499999883585 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.2847222217952278f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector80, hut);
                    // Offset 8 ends the nine-point outline. It has the same z as offset 0, at a
                    // greater height.
                    Vector3 vector81 = new Vector3(-this.fBelt_Side_Adjusted, (float)(0.9652777774934471 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.4513889010747274f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector81, hut);
                    // Right copy at offsets 9 to 17. Each point is nine places after its left
                    // partner, and the strip below depends on that spacing.
                    Vector3 vector82 = new Vector3(this.fBelt_Side_Adjusted, (float)(0.5694444476068024 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.4513889010747274f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector82, hut);
                    Vector3 vector83 = new Vector3(this.fBelt_Side_Adjusted, (float)(0.5694444476068024 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.652777775658533f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector83, hut);
                    Vector3 vector84 = new Vector3(this.fBelt_Side_Adjusted, (float)(0.6041666666977824 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.673611076270742f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector84, hut);
                    Vector3 vector85 = new Vector3(this.fBelt_Side_Adjusted, (float)(0.9861111110700671 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.631944444245323f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector85, hut);
                    Vector3 vector86 = new Vector3(this.fBelt_Side_Adjusted, (float)(1.083333333373538 * this.fBoomOff_YLength - this.fBoomOff_YLength), -1.597222222213885f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector86, hut);
                    Vector3 vector87 = new Vector3(this.fBelt_Side_Adjusted, (float)(1.083333333373538 * this.fBoomOff_YLength - this.fBoomOff_YLength), -0.1458333335114448f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector87, hut);
                    Vector3 vector88 = new Vector3(this.fBelt_Side_Adjusted, (float)(1.437499999883585 * this.fBoomOff_YLength - this.fBoomOff_YLength), -0.1249999997089617f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector88, hut);
                    Vector3 vector89 = new Vector3(this.fBelt_Side_Adjusted, (float)(1.437499999883585 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.2847222217952278f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector89, hut);
                    Vector3 vector90 = new Vector3(this.fBelt_Side_Adjusted, (float)(0.9652777774934471 * this.fBoomOff_YLength - this.fBoomOff_YLength), 0.4513889010747274f * this.fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(vector90, hut);
                    // Eight passes join edges 0–1 through 7–8 of the two outlines with (k, k+9,
                    // k+1) and (k+9, k+1, k+10), which gives sixteen triangles. The second
                    // triangle of each pair does not set TriangleBrush or vBarryCenter. It keeps
                    // the BodyBrush and the zero barycentre assigned just before it in the same
                    // pass.
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 8; ++iNumberAdded)
                    {
                        excavatorTriangle.Number_First_Point = iNumberAdded;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 9;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 1;
                        excavatorTriangle.TriangleBrush = this.BodyBrush;
                        excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        excavatorTriangle.Number_First_Point = iNumberAdded + 9;
                        excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                        excavatorTriangle.Number_Third_Point = iNumberAdded + 10;
                        toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                    }
                    // Left fan with offset 0 as the shared corner, where each pass adds (k, k+1,
                    // 0). The test skips only the first pass, which would give (0, 1, 0) with a
                    // repeated corner. i + 1 can equal num1 only when i is num1 − 1, and the loop
                    // never reaches that value. The remaining passes give seven triangles, (1,2,0)
                    // through (7,8,0).
                    for (int iNumberAdded = num1; iNumberAdded < num1 + 8; ++iNumberAdded)
                    {
                        if (iNumberAdded != num1 && iNumberAdded + 1 != num1)
                        {
                            excavatorTriangle.Number_First_Point = iNumberAdded;
                            excavatorTriangle.Number_Second_Point = iNumberAdded + 1;
                            excavatorTriangle.Number_Third_Point = num1;
                            excavatorTriangle.TriangleBrush = this.BodyBrush;
                            excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                            toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        }
                    }
                    // Same fan for the right outline, with offset 9 as the shared corner, giving
                    // (10,11,9) through (16,17,9). The skip test again drops only the first pass.
                    // This mode adds 30 triangles in total.
                    int iNumberAdded1 = num1 + 9;
                    for (int iNumberAdded2 = iNumberAdded1; iNumberAdded2 < iNumberAdded1 + 8; ++iNumberAdded2)
                    {
                        if (iNumberAdded2 != iNumberAdded1 && iNumberAdded2 + 1 != iNumberAdded1)
                        {
                            excavatorTriangle.Number_First_Point = iNumberAdded2;
                            excavatorTriangle.Number_Second_Point = iNumberAdded2 + 1;
                            excavatorTriangle.Number_Third_Point = iNumberAdded1;
                            excavatorTriangle.TriangleBrush = this.BodyBrush;
                            excavatorTriangle.vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                            toAddExcavatorTriangleIncoming.Add(excavatorTriangle);
                        }
                    }
                    break;
            }
        }
    }
}
