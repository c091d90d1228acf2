/*
 * Builds the boom of the 3D machine drawing as tagged vertices plus triangles that index into
 * them, by appending to the two collections the caller passes in. The one method reads the active
 * GNSS mode from mainMenuForm and picks a layout. Wheel loaders, dredgers, plain dosers and
 * back-tool roof-antenna dosers get the same 14-vertex prism, differing only in brush.
 * Roof-antenna dosers get nothing, and every other mode gets a 134-vertex arched profile. All
 * positions scale with the fields fBoomHeightAdjusted and fBoomLength, and all triangle indices
 * are offsets from the vertex count read at entry.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Appends boom vertices to the coordinate collection and boom triangles to the triangle
        /// collection, and returns nothing. Counts depend on the branch taken. Each of the three
        /// prism branches adds 14 vertices and 25 triangles (12 side-strip, 2 far-end, 5 + 5 side
        /// fans and 1 bottom). The roof-antenna doser branch adds none. The fallback adds 134
        /// vertices and 262 triangles (132 side-strip plus 65 per side cap). Any caller that places
        /// later parts after these by index has to allow for counts that change with the mode.
        /// </summary>
        private void MachineWithSolidBoom(HelpFullClasses.ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, HelpFullClasses.ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            MachinePart oMachinePart;
            // Every position below is a fixed factor times fBoomHeightAdjusted or fBoomLength, so
            // the boom scales linearly: doubling fBoomLength doubles every z and leaves x and y
            // alone. If fBoomLength is zero, all points land on z = 0. If fBoomHeightAdjusted is
            // zero, all x and y are zero. The code still adds the same vertices and triangles in
            // either case, so the counts never depend on the sizes.
            Vector3 tempPos;
            // num is the index the first vertex added below will receive, and every triangle index
            // in this method is num plus a fixed offset that follows the order of the Add calls.
            // The indices match the intended vertices only while iNumberAdded holds the number of
            // vertices already in the collection and each Add appends exactly one vertex at the
            // end. Reordering, inserting or dropping any coordinate Add below shifts every later
            // vertex and breaks the matching triangle offsets.
            int num = toAddExcavatorCoordinateIncoming.iNumberAdded;

            // The same Boom tag is passed with every coordinate in every branch, so the whole mesh
            // built here carries one part value.
            oMachinePart = MachinePart.Boom;

            HelpFullClasses.ExcavatorTriangle toAddTr;
            // One triangle object is filled and added again and again. Before each Add all three
            // corner indices are assigned anew, so no stale corner survives from the previous
            // triangle. Brush and barycentre are reassigned before every Add except the second
            // triangle of each excavator side quad, which keeps the values set just before it.
            toAddTr = new HelpFullClasses.ExcavatorTriangle();
            toAddTr.machinePart = oMachinePart;
            // Boom is the shared counter for all triangle loops; each loop sets its own start
            // value, so nothing carries from one loop to the next.
            int Boom;
            // The mode is copied to a local once, so all tests below see the same value even if
            // the form's selection changes meanwhile. The chain tests named modes in order, and
            // the final else takes every mode not listed. A newly added GNSSMode value therefore
            // gets the excavator boom unless it is added to one of these tests.
            TorlaLin.Enums.GNSSMode selectedMode = mainMenuForm.SelectedMode;
            // First prism group: wheel loaders and the roof-antenna dosers that carry a back tool,
            // each with its demo mode. Its coordinates and triangle indices are identical to the
            // dredger and plain doser branches below. The three groups differ only in which brush
            // each triangle gets, and this one paints all 25 triangles with BodyBrush. A change to
            // the prism shape has to be made in all three branches to keep them alike.
            if (selectedMode == TorlaLin.Enums.GNSSMode.WheelLoader || 
                selectedMode == TorlaLin.Enums.GNSSMode.DemoWheelLoader ||
                selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool ||
                selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo) //wheel Loader
            { 
              #region excavatorCoordinate

              // Seven vertices trace a closed outline in the y-z plane on the +x side, indices num
              // to num+6. The outline runs from the far end along the underside to the root at z =
              // 0, then over the top back to the far end. For fBoomHeightAdjusted = 2 and
              // fBoomLength = 10, this first point is (0.3, -0.10192, 10.87149). The half width
              // 0.15 is scaled by fBoomHeightAdjusted, not by a separate width, so the prism
              // widens as that value grows.
              tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                // The vertex order of these Add calls, not the tag, decides which index each
                // triangle corner refers to.
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+1 lies on the underside at mid length. Its y of -0.15096 ×
                // fBoomHeightAdjusted is the lowest point of the outline. With the example values
                // it is (0.3, -0.30192, 5).
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+2 is the lower corner of the root end. Its fBoomLength term is
                // multiplied by zero, so the root end stays at z = 0 for any length; with
                // fBoomHeightAdjusted = 2 it sits at y = -0.1.
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+3 is the upper root corner, mirrored in y from num+2, so the root face
                // is a flat edge 0.1 × fBoomHeightAdjusted tall.
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+4 is the upper edge at mid length, 0.15521 × fBoomHeightAdjusted above
                // the axis against 0.15096 below, so the top rises slightly more than the bottom
                // falls. The example values give (0.3, 0.31041, 5).
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+5 is the upper far-end corner, mirrored in y from num. The far face
                // therefore spans y = ±0.05096 × fBoomHeightAdjusted at z = 1.08715 × fBoomLength.
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+6 repeats the position of num and closes the outline, so the strip
                // loop can handle the last edge, num+5 to num+6, like any other. Because of this
                // duplicate, each side has seven vertices but only six distinct points. The offset
                // between matching vertices on the two sides is 7, not 6, which is why the loops
                // below add 7 and 8.
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);


                // The -x side, indices num+7 to num+13, repeats the same seven y and z values in
                // the same order with x = -0.15 × fBoomHeightAdjusted. Keeping the order identical
                // puts vertex Boom and vertex Boom+7 straight across the width from each other,
                // which the strip loop relies on.
                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                // Index num+13 is the duplicate closing point of the -x side and sits at the same
                // position as num+7.
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);
              #endregion excavatorCoordinate


              #region excavatorTriangle
        
              // Side skin: each of the six outline edges gets one quad across the width, built
              // from two triangles. The quad joins edge Boom to Boom+1 on the +x side with the
              // matching edge Boom+7 to Boom+8 on the -x side. With num = 0, the first pass adds
              // (0,7,1) and (7,1,8), and the last pass, Boom = 5, adds (5,12,6) and (12,6,13). The
              // bound num+6 stops exactly where Boom+8 reaches num+13, the last vertex of this
              // boom.
              for (Boom = num; Boom < (num + 6); Boom++)
              {
                toAddTr.Number_First_Point = Boom;
                toAddTr.Number_Second_Point = Boom + 7;
                toAddTr.Number_Third_Point = Boom + 1;
                // The brush is stored with each triangle, so the colour of every face is decided
                // here when the mesh is built.
                toAddTr.TriangleBrush = BodyBrush;
                // Every boom triangle in every branch gets the zero vector here; the method never
                // derives a centre from the three corners.
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                // Second half of the quad. It shares the diagonal Boom+7 to Boom+1 with the
                // triangle above, so the two together cover the quad with no gap.
                toAddTr.Number_First_Point = Boom + 7;
                toAddTr.Number_Second_Point = Boom + 1;
                toAddTr.Number_Third_Point = Boom + 8;
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);
              }
        
              //upper part of the first part
              toAddTr.Number_First_Point = num;
              // These indices are num-based, so they land on this boom's vertices whatever num
              // is.
              toAddTr.Number_Second_Point = num + 13;
              toAddTr.Number_Third_Point = num + 1;
              toAddTr.TriangleBrush = BodyBrush;
              toAddTr.vBarryCenter = new Vector3(0, 0, 0);
              // Joins num and num+1 on the +x side with num+13, whose position equals num+7. This
              // places it on the underside between the far end and mid length, in the plane of the
              // first strip quad.
              toAddExcavatorTriangleIncoming.Add(toAddTr);
                
              // Here num and num+13 are the lower far-end corners on the two sides and num+12 is
              // the upper far-end corner on the -x side. All three lie at z = 1.08715 ×
              // fBoomLength, so this triangle lies in the far face.
              toAddTr.Number_First_Point = num;
              toAddTr.Number_Second_Point = num + 13;
              toAddTr.Number_Third_Point = num + 12;
              toAddTr.TriangleBrush = BodyBrush;
              toAddTr.vBarryCenter = new Vector3(0, 0, 0);
              toAddExcavatorTriangleIncoming.Add(toAddTr);
        
              // Fan over the +x side face. Every triangle starts at num and takes the next two
              // outline points, so with num = 0 the triples are (0,2,1), (0,3,2), (0,4,3), (0,5,4)
              // and (0,6,5). Five passes reach num+6, which shares num's position, so the fan
              // spans the six distinct points of the outline. The bound num+5 keeps Boom+2 at or
              // below num+6, inside this side.
              for (Boom = num; Boom < (num + 5); Boom++)
              {
                  toAddTr.Number_First_Point = num;
                  toAddTr.Number_Second_Point = Boom + 2;
                  toAddTr.Number_Third_Point = Boom + 1;
                  toAddTr.TriangleBrush = BodyBrush;
                  toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                  toAddExcavatorTriangleIncoming.Add(toAddTr);
        
              }
              //bottom
              toAddTr.Number_First_Point = num;
              // With num as first corner, this bottom triangle uses the same three indices as the
              // first far-end triangle above, and in this branch the same brush.
              toAddTr.Number_Second_Point = num + 13;
              toAddTr.Number_Third_Point = num + 1;
              toAddTr.TriangleBrush = BodyBrush;
              toAddTr.vBarryCenter = new Vector3(0, 0, 0);
              toAddExcavatorTriangleIncoming.Add(toAddTr);

              // Fan over the -x side face. Boom runs from num+7 to num+11 and each triangle takes
              // Boom+1 and Boom+2, so the second and third corners walk the -x outline from num+8
              // to num+13. Every triangle's first corner is num, which is on the +x side. With num
              // = 0 the triples are (0,9,8), (0,10,9), (0,11,10), (0,12,11) and (0,13,12).
              for (Boom = num + 7; Boom < (num + 12); Boom++)
              {
                  toAddTr.Number_First_Point = num;
                  toAddTr.Number_Second_Point = Boom + 2;
                  toAddTr.Number_Third_Point = Boom + 1;
                  toAddTr.TriangleBrush = BodyBrush;
                  toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                  toAddExcavatorTriangleIncoming.Add(toAddTr);
              }
              #endregion excavatorTriangle
            }
            else if (selectedMode == TorlaLin.Enums.GNSSMode.Dredger ||
                     selectedMode == TorlaLin.Enums.GNSSMode.DemoDredger) //Dredger
            {//Dredger
                #region excavatorCoordinate

               // Dredger outline: the fourteen coordinates are the same values, in the same order,
               // as in the first branch. Indices num to num+13 therefore mean the same points, and
               // the triangle code below uses the same offsets.
               tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);


                // The -x half of the dredger outline, num+7 to num+13, matches the +x half point
                // for point, as in the first branch.
                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);
                #endregion excavatorCoordinate


                #region excavatorTriangle

                // Same side-skin quads and index triples as the first branch. In this branch the
                // strips, both fans and the bottom triangle use BoomBrush, while the two far-end
                // triangles use BodyBrush; the count stays 25.
                for (Boom = num; Boom < (num + 6); Boom++)
                {
                    toAddTr.Number_First_Point = Boom;
                    toAddTr.Number_Second_Point = Boom + 7;
                    toAddTr.Number_Third_Point = Boom + 1;
                    // BoomBrush here replaces the BodyBrush of the first branch; geometry and
                    // indices are unchanged, so only the colour of the side skin differs.
                    toAddTr.TriangleBrush = BoomBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);

                    toAddTr.Number_First_Point = Boom + 7;
                    toAddTr.Number_Second_Point = Boom + 1;
                    toAddTr.Number_Third_Point = Boom + 8;
                    toAddTr.TriangleBrush = BoomBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);
                }

                //upper part of the first part
                toAddTr.Number_First_Point = num;
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 1;
                // These two far-end triangles are the only ones in the dredger branch painted with
                // BodyBrush, so the far face is coloured differently from the rest of this boom.
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                toAddTr.Number_First_Point = num;
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 12;
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                // The +x side fan has the same five triples as in the first branch, here with
                // BoomBrush.
                for (Boom = num; Boom < (num + 5); Boom++)
                {
                    toAddTr.Number_First_Point = num;
                    toAddTr.Number_Second_Point = Boom + 2;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BoomBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);

                }
                //bottom
                toAddTr.Number_First_Point = num;
                // Same triple as the first far-end triangle, num, num+13 and num+1, but with
                // BoomBrush. Those three indices are therefore added twice in this branch with
                // different brushes.
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 1;
                toAddTr.TriangleBrush = BoomBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                // The -x side fan has the same triples as in the first branch, each starting at
                // num, painted with BoomBrush.
                for (Boom = num+7; Boom < (num + 12); Boom++)
                {
                    toAddTr.Number_First_Point = num;
                    toAddTr.Number_Second_Point = Boom + 2;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BoomBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);
                }
                #endregion excavatorTriangle
            }
            else if (selectedMode == TorlaLin.Enums.GNSSMode.Doser ||
                     selectedMode == TorlaLin.Enums.GNSSMode.DemoDoser ||
                     selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool ||
                     selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo) //Doser
            {
                #region excavatorCoordinate

                // Doser outline: identical values and order to the first two branches, indices num
                // to num+13.
                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * this.fBoomHeightAdjusted)),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);


                // The -x half of the doser outline again fills num+7 to num+13 in the same order
                // as the +x half.
                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                                  ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                                  ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.15096012008942f) * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.05f) * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.05f * this.fBoomHeightAdjusted),
                              ((0 + (0 * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.155206800893862f * this.fBoomHeightAdjusted),
                              ((0 + (0.5f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              (0.050960120089425f * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * this.fBoomHeightAdjusted),
                              ((-0.050960120089425f) * this.fBoomHeightAdjusted),
                              ((0 + (1.08714887325052f * this.fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);
                #endregion excavatorCoordinate


                #region excavatorTriangle

                // Doser triangles repeat the first branch exactly, BodyBrush included, so this
                // branch and the wheel-loader branch add identical vertices and triangles.
                for (Boom = num; Boom < (num + 6); Boom++)
                {
                    toAddTr.Number_First_Point = Boom;
                    toAddTr.Number_Second_Point = Boom + 7;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BodyBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);

                    toAddTr.Number_First_Point = Boom + 7;
                    toAddTr.Number_Second_Point = Boom + 1;
                    toAddTr.Number_Third_Point = Boom + 8;
                    toAddTr.TriangleBrush = BodyBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    // Both quad halves are painted with BodyBrush, as in the first branch.
                    toAddExcavatorTriangleIncoming.Add(toAddTr);
                }

                //upper part of the first part
                toAddTr.Number_First_Point = num;
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 1;
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                toAddTr.Number_First_Point = num;
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 12;
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                // Five-triangle fan from num over the +x side, same triples as above.
                for (Boom = num; Boom < (num + 5); Boom++)
                {
                    toAddTr.Number_First_Point = num;
                    toAddTr.Number_Second_Point = Boom + 2;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BodyBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);

                }
                //bottom
                toAddTr.Number_First_Point = num;
                toAddTr.Number_Second_Point = num + 13;
                toAddTr.Number_Third_Point = num + 1;
                toAddTr.TriangleBrush = BodyBrush;
                toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                toAddExcavatorTriangleIncoming.Add(toAddTr);

                // The -x side fan again starts every triangle at num, giving the triples
                // num+9/num+8 through num+13/num+12.
                for (Boom = num + 7; Boom < (num + 12); Boom++)
                {
                    toAddTr.Number_First_Point = num;
                    toAddTr.Number_Second_Point = Boom + 2;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BodyBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);
                }
                #endregion excavatorTriangle
            }
            
            else if(selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof ||
                    selectedMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo) //(DoserWithAntennasOnRoof)
            {//no solid boom for a doser with antennas on the roof
            }
            else
            {//Excavator
                // This fallback covers every mode not tested above, including the excavator modes.
                // The roof-antenna doser branch just before it adds nothing and leaves both
                // collections unchanged. Here 67 vertices outline the +x side, indices num to
                // num+66, with x = 0.15 × fBoomHeightAdjusted. For fBoomHeightAdjusted = 2 and
                // fBoomLength = 10, this first point is (0.3, -0.04076, 10.00259).
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                                  ((-0.02038144836145f) * fBoomHeightAdjusted),
                                  ((0 + (1.00025850279816f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Indices num to num+4 round the far end below the axis, with z falling from about
                // 1.0003 to 0.9321 × fBoomLength.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.0219492616893205f) * fBoomHeightAdjusted),
                  ((0 + (0.983013095969678f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.02038144836145f) * fBoomHeightAdjusted),
                  ((0 + (0.96733499917869f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.02116535f) * fBoomHeightAdjusted),
                  ((0 + (0.961063876294679f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.00940682382064733f) * fBoomHeightAdjusted),
                  ((0 + (0.932059500057525f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+5 begins the lower edge, a long straight run from z = 0.9321 to
                // 0.5738. From here y rises to a peak of 0.0925 × fBoomHeightAdjusted at num+17 (z
                // = 0.4139) and falls again, so the underside arches upward.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0729028921945838f) * fBoomHeightAdjusted),
                  ((0 + (0.573816245700698f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0744706917591377f) * fBoomHeightAdjusted),
                  ((0 + (0.563625451673213f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0776063f) * fBoomHeightAdjusted),
                  ((0 + (0.551866968775147f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.079958001355967f) * fBoomHeightAdjusted),
                  ((0 + (0.539324605161659f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0823097088388675f) * fBoomHeightAdjusted),
                  ((0 + (0.526782150863418f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0838775083035114f) * fBoomHeightAdjusted),
                  ((0 + (0.515807488973872f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.08622922f) * fBoomHeightAdjusted),
                  ((0 + (0.50091335556809f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.08779702f) * fBoomHeightAdjusted),
                  ((0 + (0.488370958595456f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.08936483f) * fBoomHeightAdjusted),
                  ((0 + (0.475828500222228f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.09093263f) * fBoomHeightAdjusted),
                  ((0 + (0.460150520897519f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.445256250837245f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+16, at 0.0917 of height and 0.4311 of length, is the apex of the +x
                // cap fan built below. It lies on the lower edge of the outline, well below the
                // upper edge at the same z (about 0.246), so fan triangles reach from it to every
                // other edge.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.431146062673953f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.09250043f) * fBoomHeightAdjusted),
                  ((0 + (0.41390035648067f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.395086574220993f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.09093263f) * fBoomHeightAdjusted),
                  ((0 + (0.378624599562746f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.09014873f) * fBoomHeightAdjusted),
                  ((0 + (0.358243150223894f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0870131273062389f) * fBoomHeightAdjusted),
                  ((0 + (0.337077930282614f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0823097088388675f) * fBoomHeightAdjusted),
                  ((0 + (0.317480325875321f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0783902f) * fBoomHeightAdjusted),
                  ((0 + (0.297098788769848f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0736867905156398f) * fBoomHeightAdjusted),
                  ((0 + (0.279852975301575f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0666316713865925f) * fBoomHeightAdjusted),
                  ((0 + (0.258687562102879f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+26 ends the lower arch. The next point jumps to z = 0.0329 near the
                // root, so the lower edge is one straight segment between these two.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0595765522575452f) * fBoomHeightAdjusted),
                  ((0 + (0.239874006823601f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Indices num+27 to num+37 wrap around the root end. They reach the lowest y,
                // -0.03684 × fBoomHeightAdjusted, at num+30 and the lowest z, -0.03449 ×
                // fBoomLength, at num+33 and num+34. The root end is therefore rounded and extends
                // slightly behind z = 0.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.02038144836145f) * fBoomHeightAdjusted),
                  ((0 + (0.032923880374482f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (0.0172458438318519f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.03605948955511f) * fBoomHeightAdjusted),
                  ((0 + (0.00548731369010384f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.0368433890046067f) * fBoomHeightAdjusted),
                  ((0 + (-0.00470341191032366f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (-0.0180297498629533f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.0219492616893205f) * fBoomHeightAdjusted),
                  ((0 + (-0.0297882837417678f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.0117585269177371f) * fBoomHeightAdjusted),
                  ((0 + (-0.0344916876637038f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.00235170538354295f) * fBoomHeightAdjusted),
                  ((0 + (-0.0344916876637038f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.02116535f) * fBoomHeightAdjusted),
                  ((0 + (-0.025084857699098f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (-0.01254243f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0384112003954311f) * fBoomHeightAdjusted),
                  ((0 + (0.00156780355619359f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+38 starts the upper edge after a straight run from the root. From here
                // y climbs to a flat top of 0.24615 × fBoomHeightAdjusted at num+48 and num+49 (z
                // = 0.4155 and 0.4374), then descends toward the far end.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.189704303296058f) * fBoomHeightAdjusted),
                  ((0 + (0.241441790014856f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.199895002355101f) * fBoomHeightAdjusted),
                  ((0 + (0.262607171196506f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.210085701414144f) * fBoomHeightAdjusted),
                  ((0 + (0.282988552378159f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.217924800769462f) * fBoomHeightAdjusted),
                  ((0 + (0.300234543951142f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.224195995482515f) * fBoomHeightAdjusted),
                  ((0 + (0.31434472673522f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.227331594689731f) * fBoomHeightAdjusted),
                  ((0 + (0.325319305630461f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.232818914677681f) * fBoomHeightAdjusted),
                  ((0 + (0.3409974f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.23752228366061f) * fBoomHeightAdjusted),
                  ((0 + (0.358243150223894f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.242225671843538f) * fBoomHeightAdjusted),
                  ((0 + (0.380976394713571f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.244577368779035f) * fBoomHeightAdjusted),
                  ((0 + (0.398222178870147f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.246145168342658f) * fBoomHeightAdjusted),
                  ((0 + (0.415468072667469f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.246145168342658f) * fBoomHeightAdjusted),
                  ((0 + (0.437417266721374f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.245361266912004f) * fBoomHeightAdjusted),
                  ((0 + (0.460934395612695f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.243793466659316f) * fBoomHeightAdjusted),
                  ((0 + (0.480531880999285f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.240657868264181f) * fBoomHeightAdjusted),
                  ((0 + (0.498561703624053f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.236738368720268f) * fBoomHeightAdjusted),
                  ((0 + (0.519727014091533f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.230467167482474f) * fBoomHeightAdjusted),
                  ((0 + (0.541676278085801f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.223412068228161f) * fBoomHeightAdjusted),
                  ((0 + (0.565977187055208f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.217140867070327f) * fBoomHeightAdjusted),
                  ((0 + (0.58557476642335f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.207733967805495f) * fBoomHeightAdjusted),
                  ((0 + (0.613011377282852f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.1991111f) * fBoomHeightAdjusted),
                  ((0 + (0.634960567920764f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.19048816669737f) * fBoomHeightAdjusted),
                  ((0 + (0.656126024044505f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.178729666363908f) * fBoomHeightAdjusted),
                  ((0 + (0.681210775339286f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Index num+61 follows a straight drop from num+60 (y = 0.1787, z = 0.6812).
                // Indices num+61 to num+66 round the far end above and just below the axis, ending
                // at y = -0.01333, just short of num's y of -0.02038.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0462502168908064f) * fBoomHeightAdjusted),
                  ((0 + (0.948521440066552f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0368433890046067f) * fBoomHeightAdjusted),
                  ((0 + (0.980661421801889f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.0141102357309711f) * fBoomHeightAdjusted),
                  ((0 + (1.01044993356356f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((0.00783902f) * fBoomHeightAdjusted),
                  ((0 + (1.0135852250897f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.003135608f) * fBoomHeightAdjusted),
                  ((0 + (1.01515288735566f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Unlike the prism outlines, the last point does not repeat the first, so the 67
                // points form 66 edges for the strip loop below.
                tempPos = new Vector3((0 + (0.15f * fBoomHeightAdjusted)),
                  ((-0.0133263326874504f) * fBoomHeightAdjusted),
                  ((0 + (1.00966591623609f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // The -x side, indices num+67 to num+133, repeats all 67 y and z values in the
                // same order with x = -0.15 × fBoomHeightAdjusted. This puts vertex k straight
                // across the width from vertex k+67.
                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                    ((-0.02038144836145f) * fBoomHeightAdjusted),
                    ((0 + (1.00025850279816f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.0219492616893205f) * fBoomHeightAdjusted),
                  ((0 + (0.983013095969678f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.02038144836145f) * fBoomHeightAdjusted),
                  ((0 + (0.96733499917869f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.02116535f) * fBoomHeightAdjusted),
                  ((0 + (0.961063876294679f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.00940682382064733f) * fBoomHeightAdjusted),
                  ((0 + (0.932059500057525f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0729028921945838f) * fBoomHeightAdjusted),
                  ((0 + (0.573816245700698f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0744706917591377f) * fBoomHeightAdjusted),
                  ((0 + (0.563625451673213f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0776063f) * fBoomHeightAdjusted),
                  ((0 + (0.551866968775147f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.079958001355967f) * fBoomHeightAdjusted),
                  ((0 + (0.539324605161659f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0823097088388675f) * fBoomHeightAdjusted),
                  ((0 + (0.526782150863418f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0838775083035114f) * fBoomHeightAdjusted),
                  ((0 + (0.515807488973872f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.08622922f) * fBoomHeightAdjusted),
                  ((0 + (0.50091335556809f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.08779702f) * fBoomHeightAdjusted),
                  ((0 + (0.488370958595456f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.08936483f) * fBoomHeightAdjusted),
                  ((0 + (0.475828500222228f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.09093263f) * fBoomHeightAdjusted),
                  ((0 + (0.460150520897519f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.445256250837245f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.431146062673953f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.09250043f) * fBoomHeightAdjusted),
                  ((0 + (0.41390035648067f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0917165451451955f) * fBoomHeightAdjusted),
                  ((0 + (0.395086574220993f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.09093263f) * fBoomHeightAdjusted),
                  ((0 + (0.378624599562746f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.09014873f) * fBoomHeightAdjusted),
                  ((0 + (0.358243150223894f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0870131273062389f) * fBoomHeightAdjusted),
                  ((0 + (0.337077930282614f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0823097088388675f) * fBoomHeightAdjusted),
                  ((0 + (0.317480325875321f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0783902f) * fBoomHeightAdjusted),
                  ((0 + (0.297098788769848f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0736867905156398f) * fBoomHeightAdjusted),
                  ((0 + (0.279852975301575f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0666316713865925f) * fBoomHeightAdjusted),
                  ((0 + (0.258687562102879f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0595765522575452f) * fBoomHeightAdjusted),
                  ((0 + (0.239874006823601f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.02038144836145f) * fBoomHeightAdjusted),
                  ((0 + (0.032923880374482f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (0.0172458438318519f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.03605948955511f) * fBoomHeightAdjusted),
                  ((0 + (0.00548731369010384f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.0368433890046067f) * fBoomHeightAdjusted),
                  ((0 + (-0.00470341191032366f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (-0.0180297498629533f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.0219492616893205f) * fBoomHeightAdjusted),
                  ((0 + (-0.0297882837417678f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.0117585269177371f) * fBoomHeightAdjusted),
                  ((0 + (-0.0344916876637038f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.00235170538354295f) * fBoomHeightAdjusted),
                  ((0 + (-0.0344916876637038f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.02116535f) * fBoomHeightAdjusted),
                  ((0 + (-0.025084857699098f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.03135608f) * fBoomHeightAdjusted),
                  ((0 + (-0.01254243f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0384112003954311f) * fBoomHeightAdjusted),
                  ((0 + (0.00156780355619359f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.189704303296058f) * fBoomHeightAdjusted),
                  ((0 + (0.241441790014856f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.199895002355101f) * fBoomHeightAdjusted),
                  ((0 + (0.262607171196506f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.210085701414144f) * fBoomHeightAdjusted),
                  ((0 + (0.282988552378159f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.217924800769462f) * fBoomHeightAdjusted),
                  ((0 + (0.300234543951142f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.224195995482515f) * fBoomHeightAdjusted),
                  ((0 + (0.31434472673522f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.227331594689731f) * fBoomHeightAdjusted),
                  ((0 + (0.325319305630461f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.232818914677681f) * fBoomHeightAdjusted),
                  ((0 + (0.3409974f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.23752228366061f) * fBoomHeightAdjusted),
                  ((0 + (0.358243150223894f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.242225671843538f) * fBoomHeightAdjusted),
                  ((0 + (0.380976394713571f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.244577368779035f) * fBoomHeightAdjusted),
                  ((0 + (0.398222178870147f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.246145168342658f) * fBoomHeightAdjusted),
                  ((0 + (0.415468072667469f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.246145168342658f) * fBoomHeightAdjusted),
                  ((0 + (0.437417266721374f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.245361266912004f) * fBoomHeightAdjusted),
                  ((0 + (0.460934395612695f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.243793466659316f) * fBoomHeightAdjusted),
                  ((0 + (0.480531880999285f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.240657868264181f) * fBoomHeightAdjusted),
                  ((0 + (0.498561703624053f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.236738368720268f) * fBoomHeightAdjusted),
                  ((0 + (0.519727014091533f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.230467167482474f) * fBoomHeightAdjusted),
                  ((0 + (0.541676278085801f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.223412068228161f) * fBoomHeightAdjusted),
                  ((0 + (0.565977187055208f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.217140867070327f) * fBoomHeightAdjusted),
                  ((0 + (0.58557476642335f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.207733967805495f) * fBoomHeightAdjusted),
                  ((0 + (0.613011377282852f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.1991111f) * fBoomHeightAdjusted),
                  ((0 + (0.634960567920764f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.19048816669737f) * fBoomHeightAdjusted),
                  ((0 + (0.656126024044505f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.178729666363908f) * fBoomHeightAdjusted),
                  ((0 + (0.681210775339286f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0462502168908064f) * fBoomHeightAdjusted),
                  ((0 + (0.948521440066552f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0368433890046067f) * fBoomHeightAdjusted),
                  ((0 + (0.980661421801889f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.0141102357309711f) * fBoomHeightAdjusted),
                  ((0 + (1.01044993356356f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((0.00783902f) * fBoomHeightAdjusted),
                  ((0 + (1.0135852250897f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.003135608f) * fBoomHeightAdjusted),
                  ((0 + (1.01515288735566f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                tempPos = new Vector3(((0 - 0.15f) * fBoomHeightAdjusted),
                  ((-0.0133263326874504f) * fBoomHeightAdjusted),
                  ((0 + (1.00966591623609f * fBoomLength))));
                toAddExcavatorCoordinateIncoming.Add(tempPos, oMachinePart);

                // Side skin for the arched boom: one quad per outline edge, joining Boom to Boom+1
                // on the +x side with Boom+67 to Boom+68 on the -x side. With num = 0, the first
                // pass adds (0,67,1) and (67,1,68), and the last, Boom = 65, adds (65,132,66) and
                // (132,66,133). The 66 passes give 132 triangles.
                for (Boom = num; Boom < (num + 66); Boom++)
                {
                    toAddTr.Number_First_Point = Boom;
                    // The offset 67 is the number of vertices per side. Changing how many +x
                    // points there are without changing 67, 68, the loop bound and the cap offsets
                    // would pair vertices from different places along the outline.
                    toAddTr.Number_Second_Point = Boom + 67;
                    toAddTr.Number_Third_Point = Boom + 1;
                    toAddTr.TriangleBrush = BoomBrush;
                    toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(toAddTr);

                    // Brush and barycentre are not reassigned for this triangle. It keeps the
                    // BoomBrush and zero vector set a few lines up in the same pass.
                    toAddTr.Number_First_Point = Boom + 67;
                    toAddTr.Number_Second_Point = Boom + 1;
                    toAddTr.Number_Third_Point = Boom + 68;
                    toAddExcavatorTriangleIncoming.Add(toAddTr);
                }

                // Cap for the +x side face: a fan in which every triangle has num+16 as third
                // corner and two consecutive outline points as the others. The first pass, Boom =
                // num, is skipped by the test inside, so 65 triangles cover the edges from num+1
                // to num+66. With num = 0 they run (1,2,16), (2,3,16) and on up to (65,66,16).
                for (Boom = num; Boom < (num + 66); Boom++)
                {
                    if ((Boom != num) && ((Boom + 1) != num))
                    {
                        toAddTr.Number_First_Point = Boom;
                        toAddTr.Number_Second_Point = Boom + 1;
                        toAddTr.Number_Third_Point = num + 16;
                        toAddTr.TriangleBrush = BoomBrush;
                        toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(toAddTr);
                    }
                }

                int toAddExcavatorStartPoint2;
                // num+67 is the index of the first -x vertex, the counterpart of num, so the next
                // loop builds the same fan on the -x side with every offset shifted by 67.
                toAddExcavatorStartPoint2 = num + 67;
                // The -x cap uses apex toAddExcavatorStartPoint2 + 16, which is num+83, the -x
                // counterpart of num+16. Its first pass is skipped in the same way, giving 65
                // triangles over the edges from num+68 to num+133. With num = 0 they run
                // (68,69,83) up to (132,133,83), with corners in the same order as the +x fan.
                for (Boom = toAddExcavatorStartPoint2; Boom < (toAddExcavatorStartPoint2 + 66); Boom++)
                {
                    if ((Boom != toAddExcavatorStartPoint2) && ((Boom + 1) != toAddExcavatorStartPoint2))
                    {
                        toAddTr.Number_First_Point = Boom;
                        toAddTr.Number_Second_Point = Boom + 1;
                        toAddTr.Number_Third_Point = toAddExcavatorStartPoint2 + 16;
                        toAddTr.TriangleBrush = BoomBrush;
                        toAddTr.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(toAddTr);
                    }
                }
            }
        }
    }
}
