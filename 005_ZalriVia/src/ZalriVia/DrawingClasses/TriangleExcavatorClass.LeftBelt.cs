/*
 * Builds the left-belt part of the machine model by appending vertices tagged MachinePart.LeftBelt
 * to a coordinate collector, and triangles that index them to a triangle collector.
 * mainMenuForm.SelectedMode picks the shape, and each test pairs a mode with its demo mode. Size
 * fields of the partial class such as fDoserWidth, fLengthDoser, fHeightDoser, fBoomOff_YLength
 * and fBucketFront scale it. Four doser branches and the fallback extrude a 23-point rounded
 * outline to two x positions, the wheel-loader branch builds two joined discs, and the dredger
 * branch builds an 8-vertex block. Triangle indices are offsets from the coordinate counter read
 * on entry, so vertices are added first.
 */
using ZalriVia;
using TorlaLin;
using TorlaLin.Enums;
using Microsoft.DirectX;
using System;
using System.Windows.Forms;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.DrawingClasses;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Returns nothing; its output is what it appends to the two collectors. Exactly one branch
        /// runs. Each adds a fixed block of vertices: 46 for the outline branches, 8 for the
        /// dredger, and two centres plus two rings for the wheel loader. It then adds triangles
        /// whose indices point only into that block. The indices are right only if no coordinate is
        /// added to the collector between reading the counter and the last coordinate Add of this
        /// method.
        /// </summary>
        private void AddLeftBeltCoordinatesAndTriangles(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            // Read before any Add in this method, so it is the base every triangle index is built
            // on: the first vertex added below is expected at index countLeftBelt. For example,
            // with iNumberAdded at 100 the outline branches place their near profile at 100..122
            // and their far profile at 123..145, and the triangles refer to exactly those numbers.
            // If the collector numbered vertices differently from this counter, every belt
            // triangle would join the wrong points.
            int countLeftBelt = toAddExcavatorCoordinateIncoming.iNumberAdded;
            // Every vertex and every triangle built here carries this tag, so later code can pick
            // out the left-belt pieces of the shared collectors. It is passed on every coordinate
            // Add and set once on the triangle template of each branch.
            MachinePart side = MachinePart.LeftBelt;
            Vector3 vecFirst;

            // Roof antennas with back tool: the outline is placed at −0.6·fLengthDoser along z,
            // with its bottom at y = 0 and no vertical offset. The tests are checked in order and
            // the first match wins. Any mode not named in any test falls through to the final
            // else, which sizes everything from fBoomOff_YLength.
            if (mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
            {
                // Vertex 0 of the near profile, the bottom front corner of the outline. x is
                // 0.3·fDoserWidth − fDoserWidth = −0.7·fDoserWidth, so the belt lies on the
                // negative-x side. With fDoserWidth 3, fLengthDoser 4 and fHeightDoser 2 this
                // gives x = −2.1, y = 0 and z = −2.4 + 1.633 = −0.767. Within this profile only
                // the y and z factors change; x is the same for all 23 points.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertex 1, the bottom rear corner: z = −2.4 − 1.5 = −3.9 with the example sizes.
                // Points 0 and 1 span the straight bottom run, 0.783·fLengthDoser long, and the
                // strip built between them becomes the flat underside of the belt.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertices 2 to 10 round off the rear end. Their y factors climb from 0.0097 to
                // 0.3111. The z factors first move back to −0.4667 at vertex 6, whose y factor
                // 0.1604 is the middle height, and then return in mirror order. Vertex 6 is
                // therefore the rearmost point: z = −2.4 − 1.867 = −4.267 in the example.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser, -0.6f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertex 11 ends the rear curve at the top height 0.3208·fHeightDoser, directly
                // above vertex 1 because both use the z factor −0.375. With fHeightDoser 2 the top
                // of the belt is at y ≈ 0.642.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertex 12, the top front corner, lies directly above vertex 0. Points 11 and 12
                // form the straight top run, which is as long as the bottom run.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertices 13 to 21 round off the front end as the rear was rounded, with y
                // falling from the top back to the bottom. The front end bulges by the same
                // 0.0917·fLengthDoser as the rear. Vertex 17 reaches z factor 0.5, i.e. z = −2.4 +
                // 2.0 = −0.4 in the example, so the outline spans −4.267 to −0.4, about
                // 0.967·fLengthDoser.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser, -0.6f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertex 22 repeats vertex 0, so each profile is stored as 23 points whose last
                // equals its first. The strip loop relies on this: it joins point k to k+1 for k =
                // 0..21, and the pair 21→22 closes the outline with no wrap-around index
                // arithmetic. Without the duplicate, the front-bottom edge would stay unjoined.
                // The hard-coded offset 23 to the far profile would also no longer match.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // The far profile starts here and takes indices countLeftBelt+23 to +45. It has
                // the same 23 y/z points in the same order; only x changes, to −0.3·fDoserWidth −
                // fDoserWidth = −1.3·fDoserWidth (−3.9 for fDoserWidth 3). The belt is therefore
                // 0.6·fDoserWidth wide. Near point k and far point k+23 share y and z, which lets
                // the strip loop pair them by adding 23.
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser, -0.6f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser, -0.6f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Last vertex of the branch, index countLeftBelt+45, again a copy of the far
                // profile's first point. The largest index the triangles below use, i+24 with i =
                // countLeftBelt+21, lands exactly here.
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // One triangle variable serves as the template for the whole branch. machinePart
                // is set once, and each triangle is made by overwriting the three point numbers
                // before passing the variable to Add.
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Side surface: 22 iterations, one per consecutive pair of outline points, each
                // adding a quad as two triangles. These 44 triangles wrap the belt along the
                // bottom run, around the rear, over the top and around the front. The upper bound
                // countLeftBelt+22 is exclusive, so i+1 reaches countLeftBelt+22, the duplicated
                // closing point.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = i;
                    // First half of the quad between outline points i and i+1: near point i, its
                    // far twin i+23, then near point i+1. With countLeftBelt 100, the first
                    // iteration adds (100, 123, 101).
                    triangleToAddToBelt.Number_Second_Point = i + 23;
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);


                    // Second half of the quad: it shares the points i+23 and i+1 with the first
                    // half and completes the quad with far point i+24. Brush and vBarryCenter keep
                    // the values set for the first half. With countLeftBelt 100 the first
                    // iteration adds (123, 101, 124), and the last, i = 121, adds (121, 144, 122)
                    // and (144, 122, 145).
                    triangleToAddToBelt.Number_First_Point = i + 23;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 24;
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                // End cap: a fan over the near profile (indices countLeftBelt..+22) in which every
                // triangle shares vertex countLeftBelt+8, a point on the rear curve. Only the near
                // profile is fanned; the far profile at +23..+45 appears only in the side strips.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    // Skips the two outline edges that touch the hub. i = countLeftBelt+7 would
                    // give (+7, +8, +8), and i = countLeftBelt+8 would give (+8, +9, +8). Each
                    // names the hub twice and so has no area. The remaining 20 iterations yield 20
                    // fan triangles.
                    if ((i != (countLeftBelt + 8)) && ((i + 1) != (countLeftBelt + 8)))
                    {
                        //triangles
                        triangleToAddToBelt.Number_First_Point = i;
                        triangleToAddToBelt.Number_Second_Point = i + 1;
                        // Each fan triangle joins the outline edge i→i+1 to the hub. With
                        // countLeftBelt 100 the hub is 108, and the fan runs (100, 101, 108) …
                        // (106, 107, 108), then (109, 110, 108) … (121, 122, 108). The fan reaches
                        // every outline edge that does not touch the hub, including the closing
                        // edge that ends on the duplicate of point 0.
                        triangleToAddToBelt.Number_Third_Point = countLeftBelt + 8;
                        //triangle color and barry
                        triangleToAddToBelt.TriangleBrush = BeltBrush;
                        triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    }
                }
            }
            else if (mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofDemo)
            {
                // Roof antennas without back tool: the same 23+23 vertex layout and triangles as
                // the other outline branches, but the outline is longer and placed further
                // forward. z is 0.2·fLengthDoser plus factors from −0.5833 to 0.625, and every y
                // is lowered by fBoomOff_YLength. With fLengthDoser 4, fHeightDoser 2 and
                // fBoomOff_YLength 0.5, vertex 0 is at y = −0.5 and z = 0.8 + 2.042 = 2.842.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Bottom rear corner: z = 0.8 − 1.875 = −1.075 in the example. The straight bottom
                // run is therefore 0.979·fLengthDoser here, against 0.783·fLengthDoser in the
                // back-tool layouts.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.4687499702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5034722182f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5347219706f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5624999702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5763888060f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Rearmost point, vertex 6: the z factor −0.5833 gives 0.8 − 2.333 = −1.533 with
                // fLengthDoser 4. The rear bulge beyond the straight run is 0.5833 − 0.4687 =
                // 0.1146·fLengthDoser, wider than the 0.0917 of the other doser outlines. The y
                // factors are the same as theirs.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5833334923f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5763888060f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5624999702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5347219706f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5034722182f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.4687499702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5451390147f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5763888955f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555224f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Frontmost point, vertex 17: z = 0.8 + 2.5 = 3.3 in the example, so this outline
                // spans 1.208·fLengthDoser, from −1.533 to 3.3.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6250000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555224f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5763888955f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5451390147f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // The far profile begins at countLeftBelt+23 with x = −1.3·fDoserWidth, the same
                // offsets as in the other doser layouts. The indices used by the triangle loops
                // below therefore still hold, even though the y and z values differ.
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.4687499702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5034722182f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5347219706f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5624999702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5763888060f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5833334923f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5763888060f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5624999702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5347219706f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5034722182f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.4687499702f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5451390147f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5763888955f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555224f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6250000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555224f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5763888955f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5451390147f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165077f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // The strip and fan loops match those of the back-tool branch line for line. They
                // depend only on the 23-points-per-profile layout, not on the coordinates. A
                // change to the outline point count therefore has to be made in each branch's
                // loops as well as in its vertex list.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = i;
                    triangleToAddToBelt.Number_Second_Point = i + 23;
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);


                    triangleToAddToBelt.Number_First_Point = i + 23;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 24;
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    // The fan hub is again countLeftBelt+8, here the rear-curve point with y
                    // factor 0.2528 and z factor −0.5625.
                    if ((i != (countLeftBelt + 8)) && ((i + 1) != (countLeftBelt + 8)))
                    {
                        //triangles
                        triangleToAddToBelt.Number_First_Point = i;
                        triangleToAddToBelt.Number_Second_Point = i + 1;
                        triangleToAddToBelt.Number_Third_Point = countLeftBelt + 8;
                        //triangle color and barry
                        triangleToAddToBelt.TriangleBrush = BeltBrush;
                        triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    }
                }
            }
            else if (mainMenuForm.SelectedMode == GNSSMode.WheelLoader || mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader)
            {
                // circleElements counts the points of the first ring. The triangle loops size
                // themselves from it rather than from a constant.
                int circleElements = 0;
                // Half of fBoomOff_YLength is the disc radius, and also how far the disc centre
                // sits below y = 0: centre y = −fBoomOff_YLength + half = −half. With
                // fBoomOff_YLength 2 the radius is 1 and the centre is at y = −1.
                float fBoomOffYHalf = fBoomOff_YLength / 2;
                float fTheta = 0f;

                // Vertex countLeftBelt is the centre of the first disc, at x =
                // 0.3·fBoomOff_YLength − fBelt_Side_Adjusted and z = −fBoomLength. With
                // fBoomOff_YLength 2 and fBoomLength 5 this is (0.6 − fBelt_Side_Adjusted, −1,
                // −5). It serves as the hub of the first fan below.
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fBoomOffYHalf, -fBoomLength * 1);
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // Vertex countLeftBelt+1 is the centre of the second disc, 0.6·fBoomOff_YLength
                // further towards −x. Both centres come before the ring points, which is why ring
                // indices start at +2.
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fBoomOffYHalf, -fBoomLength * 1);
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // Steps fTheta by 0.19634955 while it is at most 2π plus one step, so the ring
                // goes once round and slightly past the start. The points at or near 2π repeat the
                // first point, which lets consecutive pairs close the ring without wrapping. The
                // exact number of points depends on how the float sum rounds near the bound, so it
                // is counted rather than assumed.
                while (fTheta <= 2 * Math.PI + 0.19634955f)
                {
                    // Ring point at angle fTheta: y = centre − half·sin and z = −fBoomLength −
                    // half·cos, a circle in the y–z plane around the centre vertex. With half 1
                    // and fBoomLength 5, fTheta 0 gives (y −1, z −6). After eight steps fTheta ≈
                    // 1.571 gives about (−2, −5), the lowest point. After sixteen steps it gives
                    // about (−1, −4).
                    vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fBoomOffYHalf - fBoomOffYHalf * (float)Math.Sin(fTheta), -fBoomLength * 1 - fBoomOffYHalf * (float)Math.Cos(fTheta)); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                    fTheta = fTheta + 0.19634955f;
                    // Incremented once per ring point, so after the loop circleElements equals the
                    // number of points in the first ring. Ring one occupies countLeftBelt+2 to
                    // countLeftBelt+circleElements+1.
                    circleElements++;
                }
                // Reset so the second ring repeats exactly the same float sequence as the first.
                fTheta = 0f;
                // Uses the identical condition and step from the same start, so it produces the
                // same number of points, circleElements, at the same angles, only at x =
                // −0.3·fBoomOff_YLength − fBelt_Side_Adjusted. Ring two therefore occupies
                // countLeftBelt+circleElements+2 to countLeftBelt+2·circleElements+1. If the two
                // loops ever produced different counts, the rim loop's pairing of i with
                // i+circleElements would join the wrong points.
                while (fTheta <= 2 * Math.PI + 0.19634955f)
                {
                    vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fBoomOffYHalf - fBoomOffYHalf * (float)Math.Sin(fTheta), -fBoomLength * 1 - fBoomOffYHalf * (float)Math.Cos(fTheta)); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                    fTheta = fTheta + 0.19634955f;

                }

                // The triangle template for the disc faces and the rim; machinePart is set once,
                // and the point numbers are overwritten for each triangle.
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Two fans, one per disc. Iteration i joins consecutive first-ring points i+2 and
                // i+3 to the first centre, and the matching second-ring pair to the second centre.
                // circleElements−1 iterations cover every consecutive pair of the ring, and the
                // repeated closing point seals each disc.
                for (int i = 0; i < circleElements - 1; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = countLeftBelt;
                    // With countLeftBelt 100 and, say, 33 ring points, ring one is 102..134, and
                    // the first fan runs from (100, 103, 102) up to (100, 134, 133).
                    triangleToAddToBelt.Number_Second_Point = countLeftBelt + i + 3;
                    triangleToAddToBelt.Number_Third_Point = countLeftBelt + i + 2;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);



                    //triangles
                    triangleToAddToBelt.Number_First_Point = countLeftBelt + 1;
                    // Same fan on the second disc, offset by circleElements, since ring two starts
                    // at countLeftBelt+circleElements+2. In the 33-point example, ring two is
                    // 135..167, the hub is 101, and the triangles run from (101, 136, 135) to
                    // (101, 167, 166).
                    triangleToAddToBelt.Number_Second_Point = countLeftBelt + i + circleElements + 3;
                    triangleToAddToBelt.Number_Third_Point = countLeftBelt + i + circleElements + 2;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);

                }
                // Rim between the two discs: i walks the first ring's offsets 2..circleElements.
                // Each step joins first-ring points i and i+1 with their twins i+circleElements
                // and i+circleElements+1 in the second ring. That gives two triangles per step and
                // circleElements−1 quads in all.
                for (int i = 2; i < circleElements + 1; i++)
                {
                    triangleToAddToBelt.Number_First_Point = countLeftBelt + i;
                    triangleToAddToBelt.Number_Second_Point = countLeftBelt + i + 1;
                    // In the 33-point example with countLeftBelt 100, the first step adds (102,
                    // 103, 135), and the last step, i = 33, adds (133, 134, 166).
                    triangleToAddToBelt.Number_Third_Point = countLeftBelt + i + circleElements;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);


                    // Completes the quad with the second ring's next point. The first step adds
                    // (136, 103, 135), and the last adds (167, 134, 166), which uses the final
                    // vertex this branch added.
                    triangleToAddToBelt.Number_First_Point = countLeftBelt + i + circleElements + 1;
                    triangleToAddToBelt.Number_Second_Point = countLeftBelt + i + 1;
                    triangleToAddToBelt.Number_Third_Point = countLeftBelt + i + circleElements;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
            }
            else if (mainMenuForm.SelectedMode == GNSSMode.Dredger || mainMenuForm.SelectedMode == GNSSMode.DemoDredger)
            {
                // Dredger: a rectangular block made of two 4-point rectangles in the y–z plane.
                // One is at x = 0.5·fDoserWidth (indices +0..+3), the other at x = 0.2·fDoserWidth
                // (+4..+7), both on the positive-x side, unlike the other branches. Vertex 0 is
                // the top rear corner: with fDoserWidth 3, fHeightDoser 2 and fLengthDoser 4 it is
                // (1.5, 0.4, −2.8).
                vecFirst = new Vector3(0.5f * fDoserWidth, 0.2f * (fHeightDoser), -0.7f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // Vertex 1, the top front corner, at z = 0.3·fLengthDoser = 1.2, so the block is
                // exactly fLengthDoser long.
                vecFirst = new Vector3(0.5f * fDoserWidth, 0.2f * (fHeightDoser), 0.3f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // Vertex 2, the bottom front corner, at −0.1·fHeightDoser = −0.2. The block is
                // 0.3·fHeightDoser tall and straddles y = 0.
                vecFirst = new Vector3(0.5f * fDoserWidth, -0.1f * (fHeightDoser), 0.3f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // Vertex 3, the bottom rear corner, completes the rectangle in the order 0→1→2→3.
                vecFirst = new Vector3(0.5f * fDoserWidth, -0.1f * (fHeightDoser), -0.7f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                // The second rectangle repeats the four y/z points in the same order,
                // 0.3·fDoserWidth closer to x = 0 (x = 0.6 in the example), so point k pairs with
                // point k+4.
                vecFirst = new Vector3(0.2f * fDoserWidth, 0.2f * (fHeightDoser), -0.7f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                vecFirst = new Vector3(0.2f * fDoserWidth, 0.2f * (fHeightDoser), 0.3f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                vecFirst = new Vector3(0.2f * fDoserWidth, -0.1f * (fHeightDoser), 0.3f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                vecFirst = new Vector3(0.2f * fDoserWidth, -0.1f * (fHeightDoser), -0.7f * (fLengthDoser));
                toAddExcavatorCoordinateIncoming.Add(vecFirst, side);

                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Three iterations join edges 0→1 (top), 1→2 (front) and 2→3 (bottom) of the first
                // rectangle to the matching edges of the second. The edge 3→0 at z =
                // −0.7·fLengthDoser gets no strip here.
                for (int i = countLeftBelt; i < countLeftBelt + 3; i++)
                {
                    triangleToAddToBelt.Number_First_Point = i;
                    triangleToAddToBelt.Number_Second_Point = i + 4;
                    // With countLeftBelt 50, the iterations add (50, 54, 51) and (54, 51, 55),
                    // then (51, 55, 52) and (55, 52, 56), then (52, 56, 53) and (56, 53, 57).
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    triangleToAddToBelt.Number_First_Point = i + 4;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 5;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                // Each rectangle is closed by two triangles split along its 0→2 diagonal: here
                // (+0, +1, +2), then (+0, +2, +3).
                triangleToAddToBelt.Number_First_Point = countLeftBelt;
                triangleToAddToBelt.Number_Second_Point = countLeftBelt + 1;
                triangleToAddToBelt.Number_Third_Point = countLeftBelt + 2;
                //triangle color and barry
                triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;
                triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                // vBarryCenter is not assigned for this triangle or the next. They carry the zero
                // vector set just above, because the same variable is reused.
                triangleToAddToBelt.Number_First_Point = countLeftBelt;
                triangleToAddToBelt.Number_Second_Point = countLeftBelt + 2;
                triangleToAddToBelt.Number_Third_Point = countLeftBelt + 3;
                //triangle color and barry
                triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;

                toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                // Cap of the x = 0.2·fDoserWidth rectangle, split the same way along its +4→+6
                // diagonal.
                triangleToAddToBelt.Number_First_Point = countLeftBelt + 4;
                triangleToAddToBelt.Number_Second_Point = countLeftBelt + 5;
                triangleToAddToBelt.Number_Third_Point = countLeftBelt + 6;
                //triangle color and barry
                triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;

                toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                triangleToAddToBelt.Number_First_Point = countLeftBelt + 4;
                triangleToAddToBelt.Number_Second_Point = countLeftBelt + 6;
                triangleToAddToBelt.Number_Third_Point = countLeftBelt + 7;
                // Here vBarryCenter is set before the brush. The order does not matter because Add
                // is called only after both are set.
                triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                //triangle color and barry
                triangleToAddToBelt.TriangleBrush = DredgeBottomBrush;

                toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
            }
            else if (mainMenuForm.SelectedMode == GNSSMode.DemoDoser || mainMenuForm.SelectedMode == GNSSMode.Doser)
            {
                // Plain doser: the same 23-point outline and z placement as the
                // roof-with-back-tool branch (z offset −0.6·fLengthDoser), but every y is lowered
                // by fBucketFront. With fHeightDoser 2 and fBucketFront 0.3, the bottom is at y =
                // −0.3 and the top at 0.642 − 0.3 = 0.342.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Rearmost point: z = −0.6·fLengthDoser − 0.4667·fLengthDoser =
                // −1.067·fLengthDoser, the same as in the roof-with-back-tool branch, since only y
                // differs.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Closing duplicate of vertex 0, at index countLeftBelt+22, so the strip loop's
                // last pair ends where the outline began.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // The far profile starts at countLeftBelt+23 with x = −1.3·fDoserWidth, also
                // lowered by fBucketFront.
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Same triangle pattern as the other outline branches: 44 side triangles from this
                // loop and 20 cap triangles from the next, 64 triangles in all for this branch.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = i;
                    triangleToAddToBelt.Number_Second_Point = i + 23;
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);

                    triangleToAddToBelt.Number_First_Point = i + 23;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 24;
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    // The fan hub countLeftBelt+8 is here the rear-curve point at y =
                    // 0.2528·fHeightDoser − fBucketFront and z = −1.05·fLengthDoser.
                    if ((i != (countLeftBelt + 8)) && ((i + 1) != (countLeftBelt + 8)))
                    {
                        //triangles
                        triangleToAddToBelt.Number_First_Point = i;
                        triangleToAddToBelt.Number_Second_Point = i + 1;
                        triangleToAddToBelt.Number_Third_Point = countLeftBelt + 8;
                        //triangle color and barry
                        triangleToAddToBelt.TriangleBrush = BeltBrush;
                        triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    }
                }
            }
            else if (mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackTool || mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackToolDemo)
            {
                // Antennas on back tool: the doser outline moved forward to a z offset of
                // +0.7·fLengthDoser and lowered by fBucketFront. Compared with the −0.6 offset of
                // the plain doser, it sits 1.3·fLengthDoser further along +z. With fLengthDoser 4,
                // vertex 0 is at z = 2.8 + 1.633 = 4.433 instead of −0.767.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Rearmost point: 2.8 − 1.867 = 0.933 in the example. The frontmost point, vertex
                // 17, is at 2.8 + 2.0 = 4.8, so the whole belt lies at positive z.
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Second profile start, 23 indices after the first, at x = −1.3·fDoserWidth.
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4666667879f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4500000179f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277775884f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4027775824f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.3749999851f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3208333254f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.3111110628f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2916666865f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2527777553f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.2090277672f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1604166925f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.5000000000f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.1118055359f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4944444299f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0680555552f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332300f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0291666668f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4611112177f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0097222224f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112416f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fDoserWidth - fDoserWidth, 0.0000000000f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332344f * fLengthDoser); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Strip loop. With countLeftBelt 0 it would emit (0, 23, 1) and (23, 1, 24) first,
                // and (21, 44, 22) and (44, 22, 45) last.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = i;
                    triangleToAddToBelt.Number_Second_Point = i + 23;
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);


                    triangleToAddToBelt.Number_First_Point = i + 23;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 24;
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    // Same hub exclusion. With countLeftBelt 0 the fan skips i = 7 and 8, and its
                    // first and last triangles are (0, 1, 8) and (21, 22, 8).
                    if ((i != (countLeftBelt + 8)) && ((i + 1) != (countLeftBelt + 8)))
                    {
                        //triangles
                        triangleToAddToBelt.Number_First_Point = i;
                        triangleToAddToBelt.Number_Second_Point = i + 1;
                        triangleToAddToBelt.Number_Third_Point = countLeftBelt + 8;
                        //triangle color and barry
                        triangleToAddToBelt.TriangleBrush = BeltBrush;
                        triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    }
                }
            }
            else
            {
                // Fallback for all other modes: the outline is scaled in every axis by
                // fBoomOff_YLength alone and shifted sideways by fBelt_Side_Adjusted, with y =
                // factor·fBoomOff_YLength − fBoomOff_YLength. With fBoomOff_YLength 2, the near
                // profile sits at x = 0.6 − fBelt_Side_Adjusted, the bottom at y = −2, and vertex
                // 0 at z = 2.042.
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Bottom rear corner at z = −0.9375·fBoomOff_YLength (−1.875 in the example). The
                // straight runs are 1.958·fBoomOff_YLength long.
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, -0.9374999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // The rear curve of this outline uses its own factors. Vertices 2 and 3 share the
                // z factor −1.0694, and vertices 9 and 10 share −1.0069, so this rear end is not
                // mirrored about its middle height as the doser outlines are. The rearmost point
                // is vertex 6, at −1.1667 (−2.333 in the example).
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0138888899f * fBoomOff_YLength - fBoomOff_YLength, -1.0694443583f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0416666679f * fBoomOff_YLength - fBoomOff_YLength, -1.0694443583f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0972222239f * fBoomOff_YLength - fBoomOff_YLength, -1.1249999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.1597222239f * fBoomOff_YLength - fBoomOff_YLength, -1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2291666567f * fBoomOff_YLength - fBoomOff_YLength, -1.1666666269f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2986111045f * fBoomOff_YLength - fBoomOff_YLength, -1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.3611111045f * fBoomOff_YLength - fBoomOff_YLength, -1.1249999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4166666567f * fBoomOff_YLength - fBoomOff_YLength, -1.0069444180f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4444444180f * fBoomOff_YLength - fBoomOff_YLength, -1.0069444180f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Vertex 11, the top rear corner, has y factor 0.4583. The outline is therefore
                // 0.4583·fBoomOff_YLength tall, and its top lies at −0.542·fBoomOff_YLength
                // (−1.083 in the example).
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4583332837f * fBoomOff_YLength - fBoomOff_YLength, -0.9374999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4583332837f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4444444180f * fBoomOff_YLength - fBoomOff_YLength, 1.0902777910f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4166666567f * fBoomOff_YLength - fBoomOff_YLength, 1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.3611111045f * fBoomOff_YLength - fBoomOff_YLength, 1.2083332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2986111045f * fBoomOff_YLength - fBoomOff_YLength, 1.2361111641f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Frontmost point, vertex 17, at z = 1.25·fBoomOff_YLength (2.5 in the example).
                // The front curve is mirrored about this vertex.
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2291666567f * fBoomOff_YLength - fBoomOff_YLength, 1.25f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.1597222239f * fBoomOff_YLength - fBoomOff_YLength, 1.2361111641f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0972222239f * fBoomOff_YLength - fBoomOff_YLength, 1.2083332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0416666679f * fBoomOff_YLength - fBoomOff_YLength, 1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0138888899f * fBoomOff_YLength - fBoomOff_YLength, 1.0902777910f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Closing duplicate of vertex 0, at index countLeftBelt+22.
                vecFirst = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                // Far profile at x = −0.3·fBoomOff_YLength − fBelt_Side_Adjusted,
                // 0.6·fBoomOff_YLength from the near one.
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, -0.9374999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0138888899f * fBoomOff_YLength - fBoomOff_YLength, -1.0694443583f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0416666679f * fBoomOff_YLength - fBoomOff_YLength, -1.0694443583f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0972222239f * fBoomOff_YLength - fBoomOff_YLength, -1.1249999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.1597222239f * fBoomOff_YLength - fBoomOff_YLength, -1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2291666567f * fBoomOff_YLength - fBoomOff_YLength, -1.1666666269f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2986111045f * fBoomOff_YLength - fBoomOff_YLength, -1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.3611111045f * fBoomOff_YLength - fBoomOff_YLength, -1.1249999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4166666567f * fBoomOff_YLength - fBoomOff_YLength, -1.0069444180f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4444444180f * fBoomOff_YLength - fBoomOff_YLength, -1.0069444180f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4583332837f * fBoomOff_YLength - fBoomOff_YLength, -0.9374999404f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4583332837f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4444444180f * fBoomOff_YLength - fBoomOff_YLength, 1.0902777910f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.4166666567f * fBoomOff_YLength - fBoomOff_YLength, 1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.3611111045f * fBoomOff_YLength - fBoomOff_YLength, 1.2083332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2986111045f * fBoomOff_YLength - fBoomOff_YLength, 1.2361111641f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.2291666567f * fBoomOff_YLength - fBoomOff_YLength, 1.25f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.1597222239f * fBoomOff_YLength - fBoomOff_YLength, 1.2361111641f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0972222239f * fBoomOff_YLength - fBoomOff_YLength, 1.2083332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0416666679f * fBoomOff_YLength - fBoomOff_YLength, 1.1527776718f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0138888899f * fBoomOff_YLength - fBoomOff_YLength, 1.0902777910f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                vecFirst = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, 0.0000000000f * fBoomOff_YLength - fBoomOff_YLength, 1.0208332539f * fBoomOff_YLength); toAddExcavatorCoordinateIncoming.Add(vecFirst, side);
                ExcavatorTriangle triangleToAddToBelt = new ExcavatorTriangle();
                triangleToAddToBelt.machinePart = side;
                // Same strip and fan pattern as the doser branches. Only the vertex lists differ,
                // so the 23-point layout and the index offsets 23 and 24 must stay matched to
                // them.
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    //triangles
                    triangleToAddToBelt.Number_First_Point = i;
                    triangleToAddToBelt.Number_Second_Point = i + 23;
                    triangleToAddToBelt.Number_Third_Point = i + 1;
                    //triangle color and barry
                    triangleToAddToBelt.TriangleBrush = BeltBrush;
                    triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);


                    triangleToAddToBelt.Number_First_Point = i + 23;
                    triangleToAddToBelt.Number_Second_Point = i + 1;
                    triangleToAddToBelt.Number_Third_Point = i + 24;
                    toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                }
                for (int i = countLeftBelt; i < countLeftBelt + 22; i++)
                {
                    // The hub countLeftBelt+8 is here the rear-curve point with y factor 0.3611
                    // and z factor −1.125. The fan from it reaches every outline edge that does
                    // not touch it.
                    if ((i != (countLeftBelt + 8)) && ((i + 1) != (countLeftBelt + 8)))
                    {
                        //triangles
                        triangleToAddToBelt.Number_First_Point = i;
                        triangleToAddToBelt.Number_Second_Point = i + 1;
                        triangleToAddToBelt.Number_Third_Point = countLeftBelt + 8;
                        //triangle color and barry
                        triangleToAddToBelt.TriangleBrush = BeltBrush;
                        triangleToAddToBelt.vBarryCenter = new Microsoft.DirectX.Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(triangleToAddToBelt);
                    }
                }
            }
        }
    }
}
