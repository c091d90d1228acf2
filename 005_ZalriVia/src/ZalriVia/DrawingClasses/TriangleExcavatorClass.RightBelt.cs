/*
 * Builds the right belt as indexed triangles: vertices go into a coordinate collector and
 * triangles into a triangle collector, each tagged MachinePart.RightBelt. The method branches on
 * mainMenuForm.SelectedMode and scales fixed fractions by dimension fields of the class. The four
 * doser layouts and the default share one shape: a closed 23-point outline copied at two x
 * positions, joined by a strip and capped on one side by a fan. The wheel-loader layout sweeps two
 * circles around two hubs, and the dredger layout joins two rectangles. Triangles name vertices by
 * position from iNumberAdded, so each branch's vertex order must stay as it is.
 */
using ZalriVia.Business.Entities;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Enums;
using Microsoft.DirectX;
using System;
using System.Linq;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        // Adds the right belt geometry for the selected machine type
        private void AddRightBeltCoordinatesAndTriangles(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            // Every vertex added in this method passes this value, and in every branch each
            // triangle instance has it copied into machinePart.
            MachinePart Temp_Type = MachinePart.RightBelt;
            Vector3 Temp_Vertex;
            // Read once, before this method adds anything. Every triangle index below is this base
            // plus a fixed offset, so it has to equal the position that the first vertex added
            // here will take. Example: with a base of 120 in a doser branch, outline vertex 0 is
            // index 120 and its twin on the second outline is 143.
            int iNumberAdded = toAddExcavatorCoordinateIncoming.iNumberAdded;
            // Every branch replaces this instance with a new one before building its triangles, so
            // this value only initialises the declaration.
            ExcavatorTriangle Temp_Triangle = new ExcavatorTriangle();

            Temp_Type = MachinePart.RightBelt;

            // The mode chosen in the main menu picks one layout. Each mode shares its case with
            // its demo counterpart, so both draw identical geometry. A mode that matches no case
            // gets the default layout, which scales only by fBoomOff_YLength and
            // fBelt_Side_Adjusted.
            switch (mainMenuForm.SelectedMode)
            {
                // Vertices 0 to 22 trace a closed shape in the y-z plane at x = 1.3 × fDoserWidth
                // (0.3W + W), and vertices 23 to 45 repeat it exactly at x = 0.7 × fDoserWidth.
                // The belt is therefore 0.6 × fDoserWidth thick and centred on x = fDoserWidth;
                // with fDoserWidth = 2 the outlines sit at x = 2.6 and 1.4. Heights run from 0 up
                // to 0.3208 × fHeightDoser.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // Vertex 0 is the lower corner at the high-z end. Every z here is -0.6 ×
                    // fLengthDoser plus a per-vertex fraction, which shifts the whole outline
                    // toward negative z. With fLengthDoser = 3 this vertex sits at z = -1.8 +
                    // 1.225 = -0.575. The outline then runs along the bottom to vertex 1 before it
                    // curves up.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 1 ends the straight bottom edge at offset -0.375. Vertices 2 to 10
                    // curve up around the low-z end: heights climb from 0.0097 to 0.311 of
                    // fHeightDoser, while the offset bulges out to -0.4667 at vertex 6, which sits
                    // at mid-height 0.1604.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser, -0.6f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 8 (height 0.2528, offset -0.45) is the shared corner of the cap fan
                    // built after the strip. Adding or removing any vertex before it changes which
                    // point the fan radiates from.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertices 11 and 12 form the straight top edge at 0.3208 × fHeightDoser, from
                    // offset -0.375 to 0.4083, the same z span as the bottom edge. With
                    // fHeightDoser = 3 the top lies at about 0.9625.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 17 is the point farthest toward positive z, at offset 0.5, giving z =
                    // -0.1 × fLengthDoser (-0.3 for fLengthDoser = 3). This end's curve mirrors
                    // the other in height and bulges the same 0.0917 past the straight edges. The
                    // outline therefore spans 0.9667 × fLengthDoser in z, from -1.0667 to -0.1 of
                    // it.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser, -0.6f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 22 repeats vertex 0, so the outline closes through ordinary
                    // consecutive indices. The strip's last quad (outline edge 21 to 22) ends back
                    // at the start point without any wrap-around arithmetic.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 23 opens the second outline with the same y and z as vertex 0. Each
                    // vertex k of the first outline has its twin at k + 23, which is the offset
                    // the strip triangles use. Changing the vertex count of either outline breaks
                    // that pairing.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser, -0.6f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 40, the twin of vertex 17, is this outline's farthest point toward
                    // positive z. This outline gets no cap fan, so only the strip uses vertices 23
                    // to 45.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser, -0.6f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 45 closes the second outline. It is the highest index used in this
                    // branch, reached through i + 24 on the strip's last pass; the branch adds 46
                    // vertices in total.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // A fresh triangle instance tagged with the part; its brush and its zero
                    // barycentre are assigned inside the loops.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // Builds the strip between the outlines in 22 passes, one per outline edge k
                    // to k+1 for k = 0 to 21. Each pass splits the quad (k, k+1, k+24, k+23) into
                    // two triangles. With base 100 the first pass adds (100, 123, 101) and (123,
                    // 101, 124), and the last adds (121, 144, 122) and (144, 122, 145). That makes
                    // 44 triangles touching all 46 vertices.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 23;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        // The second triangle of the quad changes only the three indices.
                        // TriangleBrush, vBarryCenter and machinePart keep the values the local
                        // was given just above.
                        Temp_Triangle.Number_First_Point = i + 23;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 24;
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    // Builds a cap fan over the first outline only, vertices 0 to 22 in the plane
                    // x = 1.3 × fDoserWidth. Each pass joins one outline edge (i, i+1) to vertex
                    // 8. The second outline gets no cap in this method. Of the 22 passes, two are
                    // skipped, leaving 20 triangles.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        // Skips the two edges that touch the fan centre, since they would name
                        // vertex 8 twice. With base 100 the centre is 108: i = 107 would give
                        // (107, 108, 108) and i = 108 would give (108, 109, 108). Pass i = 121
                        // still adds (121, 122, 108), reaching the duplicate end vertex 122.
                        if (i != iNumberAdded + 8 && ((i + 1) != (iNumberAdded + 8)))
                        {
                            Temp_Triangle.Number_First_Point = i;
                            Temp_Triangle.Number_Second_Point = i + 1;
                            Temp_Triangle.Number_Third_Point = iNumberAdded + 8;
                            Temp_Triangle.TriangleBrush = BeltBrush;
                            Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                        }
                    }
                    break;

                //20180807: Add to combine GPS and IS   
                case GNSSMode.DoserWithAntennasOnRoof:
                // Builds the same shape as the first doser layout: 23 vertices per outline at x =
                // 1.3 and 0.7 × fDoserWidth, with the same height fractions. It is centred on z =
                // 0.2 × fLengthDoser instead of -0.6, and every y is lowered by fBoomOff_YLength.
                // Its z offsets are longer: the straight edges run from -0.4688 to 0.5104 and the
                // ends bulge to -0.5833 and 0.625.
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    // For vertex 0 with fLengthDoser = 3, z = 0.6 + 1.531 = 2.131. With
                    // fBoomOff_YLength = 0.5 the bottom edge lies at y = -0.5 instead of 0, and
                    // the top edge at 0.3208 × fHeightDoser - 0.5.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.46875f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.503472f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.534722f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 6 is the farthest point toward negative z, at offset -0.5833; with
                    // fLengthDoser = 3 that is z = 0.6 - 1.75 = -1.15. Vertex 8, two steps later
                    // at offset -0.5625, is this outline's fan centre.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5833335f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.534722f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.503472f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.46875f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.545139f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 17 is the farthest point toward positive z, at offset 0.625, giving z
                    // = 0.6 + 1.875 = 2.475 for fLengthDoser = 3. The belt therefore spans 3.625
                    // in z, about 1.2083 × fLengthDoser.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.545139f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // The second outline starts here at vertex 23 with x = 0.7 × fDoserWidth. It
                    // keeps the same twin offset of 23 as the first layout, which the triangle
                    // code below depends on.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.46875f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.503472f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.534722f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5833335f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.5625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.534722f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.503472f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + -0.46875f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.545139f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.625f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6180555f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.6041665f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.576389f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.545139f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBoomOff_YLength, 0.2f * fLengthDoser + 0.5104165f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Uses the same triangle pattern as the first doser layout. It holds only
                    // because this branch also adds exactly 23 vertices per outline, with a
                    // duplicate closing vertex on each.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // With base 0 the strip's first pass gives (0, 23, 1) and (23, 1, 24), and the
                    // last gives (21, 44, 22) and (44, 22, 45): 44 triangles in all.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 23;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        Temp_Triangle.Number_First_Point = i + 23;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 24;
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    // The cap fan again radiates from vertex 8 over the first outline. With base
                    // 0, passes i = 0 to 6 give (0, 1, 8) to (6, 7, 8), and passes i = 9 to 21
                    // give (9, 10, 8) to (21, 22, 8): 7 + 13 = 20 triangles.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        // Passes i = 7 and i = 8 are left out because each would name vertex 8
                        // twice.
                        if (i != iNumberAdded + 8 && ((i + 1) != (iNumberAdded + 8)))
                        {
                            Temp_Triangle.Number_First_Point = i;
                            Temp_Triangle.Number_Second_Point = i + 1;
                            Temp_Triangle.Number_Third_Point = iNumberAdded + 8;
                            Temp_Triangle.TriangleBrush = BeltBrush;
                            Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                        }
                    }
                    break;

                // 20181121: Added to support the tracking of the wheelloader.
                // The right wheel is built from two circles connected to each other.

                case GNSSMode.WheelLoader:
                // Vertices 0 and 1 are hub centres on the two faces. They are followed by N rim
                // points on the face at x = fBelt_Side_Adjusted + 0.3 × fBoomOff_YLength, then N
                // more on the face at fBelt_Side_Adjusted - 0.3 × fBoomOff_YLength, where N is
                // outerpointrecordnumber. The wheel is centred at z = -fBoomLength with radius
                // fBoomOff_YLength / 2, and its lowest point lies at y = -fBoomOff_YLength.
                case GNSSMode.DemoWheelLoader:
                    // Counts the rim points on one face; only the first ring loop increments it.
                    // Every triangle index below depends on it. The second ring is taken to
                    // produce the same count, which holds because it repeats the same float steps
                    // from zero under the same bound.
                    int outerpointrecordnumber = 0;
                    // This is the wheel's radius, half of fBoomOff_YLength. With fBoomOff_YLength
                    // = 2 the radius is 1, the hubs sit at y = -1, and the rim spans y = -2 to 0.
                    System.Single fradpersegment = fBoomOff_YLength / 2;
                    System.Single temp_halt = 0.0f;

                    // Vertex 0 is the hub of the face offset +0.3 × fBoomOff_YLength from
                    // fBelt_Side_Adjusted. It is the centre of the first ring, at y =
                    // -fBoomOff_YLength + radius and z = -fBoomLength.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                        -fBoomOff_YLength + fradpersegment, -fBoomLength * 1);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 1 is the hub of the other face, with the same y and z, 0.6 ×
                    // fBoomOff_YLength away in x. With fBoomOff_YLength = 2 the two faces are 1.2
                    // apart.
                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                        -fBoomOff_YLength + fradpersegment, -fBoomLength * 1);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Steps the angle by π/16 until it passes 2π + π/16, so the ring runs a little
                    // past a full turn and its point at about 2π lands on the first rim point,
                    // closing the circle. In exact arithmetic that gives 34 points (k = 0 to 33).
                    // Because temp_halt accumulates float steps, the final comparison can fall
                    // either side, so the count is kept in outerpointrecordnumber rather than
                    // fixed.
                    while (temp_halt <= System.Math.PI * 2 + (float)System.Math.PI / 16)
                    {
                        // A rim point at angle a has y = -B + r - r·sin a and z = -fBoomLength -
                        // r·cos a, with B = fBoomOff_YLength and r = B/2. At a = 0 the point is r
                        // toward negative z at hub height. At π/2 it is the lowest point, y = -B.
                        // At π it is r toward positive z. At 3π/2 it is the top, y = -B + 2r = 0.
                        Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                            -fBoomOff_YLength + fradpersegment - fradpersegment * (float)Math.Sin(temp_halt),
                            -fBoomLength * 1 - fradpersegment * (float)Math.Cos(temp_halt));
                        toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                        temp_halt = temp_halt + (float)System.Math.PI / 16;
                        outerpointrecordnumber++;
                    }
                    // Resets the angle so the second ring starts where the first did. Rim point j
                    // of one face then lies exactly across from point j of the other in x, which
                    // the tread triangles rely on.
                    temp_halt = 0.0f;
                    while (temp_halt <= System.Math.PI * 2 + (float)System.Math.PI / 16)
                    {
                        // Builds the second ring with identical y and z at each step, on the face
                        // at fBelt_Side_Adjusted - 0.3 × fBoomOff_YLength. Its points take indices
                        // base + N + 2 to base + 2N + 1; with N = 34 and base 0 that is 36 to 69.
                        Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                            -fBoomOff_YLength + fradpersegment - fradpersegment * (float)Math.Sin(temp_halt),
                            -fBoomLength * 1 - fradpersegment * (float)Math.Cos(temp_halt));
                        toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                        temp_halt = temp_halt + (float)System.Math.PI / 16;
                    }

                    // A fresh triangle for the wheel, tagged with the same part; every triangle in
                    // this branch uses BeltBrush.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // Fans of rim triangles around the two hub vertices, one fan on each face of
                    // the wheel. The index arithmetic adds iNumberAdded on top of a loop counter
                    // that itself starts at zero.
                    for (int i = 0; i < outerpointrecordnumber - 1; i++)
                    {
                        // Joins hub 0 to rim points i+2 and i+3 of the first ring; the N - 1
                        // passes cover rim indices 2 to N + 1. With base 0 and N = 34, the first
                        // triangle is (0, 3, 2) and the last is (0, 35, 34).
                        Temp_Triangle.Number_First_Point = iNumberAdded;
                        Temp_Triangle.Number_Second_Point = iNumberAdded + i + 3;
                        Temp_Triangle.Number_Third_Point = iNumberAdded + i + 2;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        // Builds the same fan on the second face around hub 1, with rim indices
                        // shifted by N. With base 0 and N = 34 it runs from (1, 37, 36) to (1, 69,
                        // 68).
                        Temp_Triangle.Number_First_Point = iNumberAdded + 1;
                        Temp_Triangle.Number_Second_Point = iNumberAdded + i + outerpointrecordnumber + 3;
                        Temp_Triangle.Number_Third_Point = iNumberAdded + i + outerpointrecordnumber + 2;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    // Builds the tread between the two rings: pass i joins first-ring points i+2
                    // and i+3 to second-ring points i+N+2 and i+N+3 with two triangles. The loop
                    // runs N - 2 passes. With base 0 and N = 34 the first pass gives (2, 3, 36)
                    // and (37, 3, 36), and the last, i = 31, gives (33, 34, 67) and (68, 34, 67).
                    for (int i = 0; i < outerpointrecordnumber - 2; i++)
                    {

                        Temp_Triangle.Number_First_Point = iNumberAdded + i + 2;
                        Temp_Triangle.Number_Second_Point = iNumberAdded + i + 3;
                        Temp_Triangle.Number_Third_Point = iNumberAdded + i + outerpointrecordnumber + 2;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);


                        // The second triangle of the tread quad shares the edge between i+3 and
                        // i+N+2 with the triangle above.
                        Temp_Triangle.Number_First_Point = iNumberAdded + i + outerpointrecordnumber + 3;
                        Temp_Triangle.Number_Second_Point = iNumberAdded + i + 3;
                        Temp_Triangle.Number_Third_Point = iNumberAdded + i + outerpointrecordnumber + 2;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    break;

                // 20180913: Add support for the tracking of the dredger.
                // According to the description of the dredger, the arm(right seat of the vetorblock) is explained as a simple rectangle of four corners.

                case GNSSMode.Dredger:
                // Eight vertices form two rectangles in the planes x = -0.5 × fDoserWidth and x =
                // -0.2 × fDoserWidth. Each spans y = -0.1 to 0.2 × fHeightDoser and z = -0.7 to
                // 0.3 × fLengthDoser. With fDoserWidth = 2, fHeightDoser = 3 and fLengthDoser = 3
                // that gives x = -1 and -0.4, y from -0.3 to 0.6, and z from -2.1 to 0.9.
                case GNSSMode.DemoDredger:
                    // Get the four corners of the big rectangle.
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.5f, fHeightDoser * 0.2f, -fLengthDoser * 0.7f);
                    // The corners go round the rectangle in order: 0 (high y, low z), 1 (high y,
                    // high z), 2 (low y, high z), 3 (low y, low z). Consecutive indices share an
                    // edge, which the side loop and the two-triangle fills depend on.
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.5f, fHeightDoser * 0.2f, fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.5f, 0 - fHeightDoser * 0.1f, +fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.5f, 0 - fHeightDoser * 0.1f, -fLengthDoser * 0.7f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    // Get the four corners of the small rectangle.
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.2f, fHeightDoser * 0.2f, -fLengthDoser * 0.7f);
                    // The second rectangle repeats the same corner order, so corner k of the first
                    // matches corner k + 4 here.
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.2f, fHeightDoser * 0.2f, fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.2f, 0 - fHeightDoser * 0.1f, +fLengthDoser * 0.3f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);
                    Temp_Vertex = new Vector3(-fDoserWidth * 0.2f, 0 - fHeightDoser * 0.1f, -fLengthDoser * 0.7f);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Do the triangulation.
                    Temp_Triangle = new ExcavatorTriangle();
                    // This branch makes ten triangles in all, six for the sides and four for the
                    // two rectangles, every one with DredgeBottomBrush rather than BeltBrush.
                    Temp_Triangle.machinePart = Temp_Type;
                    // Cube for the box of the dredger, only shows one side of the rectangle
                    for (int i = iNumberAdded; i < iNumberAdded + 3; i++)
                    {
                        // Runs three passes, i = base to base + 2, each joining rectangle edge (i,
                        // i+1) to its twin (i+4, i+5). Pass 0 covers the y = 0.2 × fHeightDoser
                        // face, pass 1 the z = 0.3 × fLengthDoser face, and pass 2 the y = -0.1 ×
                        // fHeightDoser face. Edge 3 to 0 is never passed, so no side is built at z
                        // = -0.7 × fLengthDoser. With base 10 the first pass adds (10, 14, 11) and
                        // (14, 11, 15).
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 4;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        Temp_Triangle.Number_First_Point = i + 4;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 5;
                        Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }
                    // The bot rect of the dredger lies along z-axis
                    Temp_Triangle.Number_First_Point = iNumberAdded + 0;
                    // Fills the x = -0.5 × fDoserWidth rectangle along the diagonal from corner 0
                    // to corner 2, as (0, 1, 2) and (0, 2, 3) relative to base.
                    Temp_Triangle.Number_Second_Point = iNumberAdded + 1;
                    Temp_Triangle.Number_Third_Point = iNumberAdded + 2;
                    Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                    Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                    Temp_Triangle.Number_First_Point = iNumberAdded + 0;
                    Temp_Triangle.Number_Second_Point = iNumberAdded + 2;
                    Temp_Triangle.Number_Third_Point = iNumberAdded + 3;
                    Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                    Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                    // Applies the same fill to the x = -0.2 × fDoserWidth rectangle, splitting
                    // corners 4 to 7 along the diagonal from 4 to 6.
                    Temp_Triangle.Number_First_Point = iNumberAdded + 4;
                    Temp_Triangle.Number_Second_Point = iNumberAdded + 5;
                    Temp_Triangle.Number_Third_Point = iNumberAdded + 6;
                    Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                    Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                    Temp_Triangle.Number_First_Point = iNumberAdded + 4;
                    Temp_Triangle.Number_Second_Point = iNumberAdded + 6;
                    Temp_Triangle.Number_Third_Point = iNumberAdded + 7;
                    Temp_Triangle.TriangleBrush = DredgeBottomBrush;
                    Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    break;

                //20180728:Add subfunction of doser without tracking
                case GNSSMode.DemoDoser:
                // Uses the same outline fractions, z centre (-0.6 × fLengthDoser) and x placement
                // as the first doser layout, with every y lowered by fBucketFront. The 46 vertices
                // and the triangle pattern after them match that layout index for index.
                case GNSSMode.Doser:
                    // For vertex 0 with fLengthDoser = 3, z = -0.575 as in the first layout. With
                    // fBucketFront = 0.4 its y is -0.4 rather than 0, and the top edge lies at
                    // 0.3208 × fHeightDoser - 0.4.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 8 of this outline, at height 0.2528 × fHeightDoser - fBucketFront, is
                    // the centre of the cap fan below.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 22 duplicates vertex 0, closing the outline so the strip's final quad
                    // needs no wrap back to index 0.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 23 starts the second outline at x = 0.7 × fDoserWidth as the twin of
                    // vertex 0.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 45 ends the second outline and is the last index the strip uses.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, -0.6f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // A fresh triangle instance tagged with the part, as in the other outline
                    // layouts.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // Builds the strip as in the first layout. With base 250 the first pass adds
                    // (250, 273, 251) and (273, 251, 274), and the last adds (271, 294, 272) and
                    // (294, 272, 295).
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 23;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        Temp_Triangle.Number_First_Point = i + 23;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 24;
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    // Builds the cap fan around vertex 8 of the first outline. With base 250 the
                    // centre is 258, passes i = 257 and 258 are skipped, and 20 triangles remain,
                    // ending with (271, 272, 258).
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        if (i != iNumberAdded + 8 && ((i + 1) != (iNumberAdded + 8)))
                        {
                            Temp_Triangle.Number_First_Point = i;
                            Temp_Triangle.Number_Second_Point = i + 1;
                            Temp_Triangle.Number_Third_Point = iNumberAdded + 8;
                            Temp_Triangle.TriangleBrush = BeltBrush;
                            Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                        }
                    }
                    break;

                //20180807: Add to combine GPS and IS   
                case GNSSMode.DoserWithAntennasOnBackTool:
                // Uses the same outline and x placement, with heights lowered by fBucketFront as
                // in the plain doser layout, but centred on z = 0.7 × fLengthDoser. The outline
                // then spans z = 0.2333 to 1.2 × fLengthDoser; with fLengthDoser = 3 that is 0.7
                // to 3.6, entirely on the positive z side.
                case GNSSMode.DoserWithAntennasOnBackToolDemo:

                    // Vertex 0 sits at offset 0.4083; with fLengthDoser = 3, z = 2.1 + 1.225 =
                    // 3.325.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 12 ends the top edge that starts at vertex 11, running from offset
                    // -0.375 to 0.4083 around the 0.7 × fLengthDoser centre. With fLengthDoser = 3
                    // that is z = 0.975 to 3.325, at height 0.3208 × fHeightDoser - fBucketFront.
                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 23 is the twin of vertex 0 on the x = 0.7 × fDoserWidth outline, 23
                    // indices later as the strip expects.
                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4666668f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.45000002f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.4277776f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.40277758f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + -0.375f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.32083333f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.31111106f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.2916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.25277776f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.20902777f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.16041669f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.5f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.111805536f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.49444443f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.06805555f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4833332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.02916667f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.46111122f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.009722223f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4361112f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fDoserWidth + fDoserWidth, 0.0f * fHeightDoser - fBucketFront, 0.7f * fLengthDoser + 0.4083332f * fLengthDoser);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // A fresh triangle instance tagged with the part; its indices follow the
                    // shared 23-offset pattern.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // With base 46 the strip's first pass adds (46, 69, 47) and (69, 47, 70), and
                    // the last adds (67, 90, 68) and (90, 68, 91): 44 triangles.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 23;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        Temp_Triangle.Number_First_Point = i + 23;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 24;
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    // The cap fan centre is base + 8; with base 46 that is 54, passes i = 53 and
                    // 54 are skipped, and 20 triangles cover the first outline only.
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        if (i != iNumberAdded + 8 && ((i + 1) != (iNumberAdded + 8)))
                        {
                            Temp_Triangle.Number_First_Point = i;
                            Temp_Triangle.Number_Second_Point = i + 1;
                            Temp_Triangle.Number_Third_Point = iNumberAdded + 8;
                            Temp_Triangle.TriangleBrush = BeltBrush;
                            Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                        }
                    }
                    break;

                // Default: the excavator belt.
                default:
                    // Uses the same 23 + 23 outline pattern, but every axis scales with
                    // fBoomOff_YLength: x = fBelt_Side_Adjusted ± 0.3 × fBoomOff_YLength, y from
                    // -fBoomOff_YLength up to 0.4583 of it above that, and z from -1.1667 to 1.25
                    // of it. With fBoomOff_YLength = 2 and fBelt_Side_Adjusted = 1.5, the outlines
                    // sit at x = 2.1 and 0.9, y runs from -2 to about -1.083, and z from about
                    // -2.333 to 2.5.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 1 ends the bottom edge at z = -0.9375 × fBoomOff_YLength, so that
                    // edge runs from 1.0208 down to -0.9375 times the length. Vertices 2 and 3
                    // share z = -1.0694, as do vertices 9 and 10 at -1.0069.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, -0.9375f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.01388889f * fBoomOff_YLength - fBoomOff_YLength, -1.069444f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.04166667f * fBoomOff_YLength - fBoomOff_YLength, -1.069444f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.09722222f * fBoomOff_YLength - fBoomOff_YLength, -1.125f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.1597222f * fBoomOff_YLength - fBoomOff_YLength, -1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 6 is the farthest point toward negative z, at -1.1667 ×
                    // fBoomOff_YLength and 0.2292 of that length above the bottom.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2291667f * fBoomOff_YLength - fBoomOff_YLength, -1.166667f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2986111f * fBoomOff_YLength - fBoomOff_YLength, -1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 8, at 0.3611 × fBoomOff_YLength above the bottom and z = -1.125 ×
                    // fBoomOff_YLength, is the cap fan's centre in this layout too.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.3611111f * fBoomOff_YLength - fBoomOff_YLength, -1.125f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4166667f * fBoomOff_YLength - fBoomOff_YLength, -1.006944f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4444444f * fBoomOff_YLength - fBoomOff_YLength, -1.006944f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4583333f * fBoomOff_YLength - fBoomOff_YLength, -0.9375f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertices 11 and 12 form the straight top edge at 0.4583 × fBoomOff_YLength
                    // above the bottom, spanning the same z range as the bottom edge.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4583333f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4444444f * fBoomOff_YLength - fBoomOff_YLength, 1.090278f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4166667f * fBoomOff_YLength - fBoomOff_YLength, 1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.3611111f * fBoomOff_YLength - fBoomOff_YLength, 1.208333f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2986111f * fBoomOff_YLength - fBoomOff_YLength, 1.236111f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 17, at z = 1.25 × fBoomOff_YLength, is the farthest point toward
                    // positive z. This end's curve is symmetric in height about vertex 17, with
                    // heights 0.2292 ± the same steps on either side.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2291667f * fBoomOff_YLength - fBoomOff_YLength, 1.25f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.1597222f * fBoomOff_YLength - fBoomOff_YLength, 1.236111f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.09722222f * fBoomOff_YLength - fBoomOff_YLength, 1.208333f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.04166667f * fBoomOff_YLength - fBoomOff_YLength, 1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.01388889f * fBoomOff_YLength - fBoomOff_YLength, 1.090278f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 22 duplicates vertex 0, closing the first outline so the strip's last
                    // quad stays within consecutive indices.
                    Temp_Vertex = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // The second outline begins at vertex 23, at x = fBelt_Side_Adjusted - 0.3 ×
                    // fBoomOff_YLength; each of its vertices is the twin of the one 23 earlier.
                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, -0.9375f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.01388889f * fBoomOff_YLength - fBoomOff_YLength, -1.069444f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.04166667f * fBoomOff_YLength - fBoomOff_YLength, -1.069444f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.09722222f * fBoomOff_YLength - fBoomOff_YLength, -1.125f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.1597222f * fBoomOff_YLength - fBoomOff_YLength, -1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2291667f * fBoomOff_YLength - fBoomOff_YLength, -1.166667f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2986111f * fBoomOff_YLength - fBoomOff_YLength, -1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.3611111f * fBoomOff_YLength - fBoomOff_YLength, -1.125f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4166667f * fBoomOff_YLength - fBoomOff_YLength, -1.006944f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4444444f * fBoomOff_YLength - fBoomOff_YLength, -1.006944f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4583333f * fBoomOff_YLength - fBoomOff_YLength, -0.9375f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4583333f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4444444f * fBoomOff_YLength - fBoomOff_YLength, 1.090278f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.4166667f * fBoomOff_YLength - fBoomOff_YLength, 1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.3611111f * fBoomOff_YLength - fBoomOff_YLength, 1.208333f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2986111f * fBoomOff_YLength - fBoomOff_YLength, 1.236111f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.2291667f * fBoomOff_YLength - fBoomOff_YLength, 1.25f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.1597222f * fBoomOff_YLength - fBoomOff_YLength, 1.236111f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.09722222f * fBoomOff_YLength - fBoomOff_YLength, 1.208333f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.04166667f * fBoomOff_YLength - fBoomOff_YLength, 1.152778f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.01388889f * fBoomOff_YLength - fBoomOff_YLength, 1.090278f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // Vertex 45 is the last of this branch's 46 vertices and the highest index the
                    // strip names.
                    Temp_Vertex = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted, 0.0f * fBoomOff_YLength - fBoomOff_YLength, 1.020833f * fBoomOff_YLength);
                    toAddExcavatorCoordinateIncoming.Add(Temp_Vertex, Temp_Type);

                    // A fresh triangle instance tagged with the part, shared by the strip and fan
                    // loops that follow.
                    Temp_Triangle = new ExcavatorTriangle();
                    Temp_Triangle.machinePart = Temp_Type;
                    // With base 500 the strip's first pass adds (500, 523, 501) and (523, 501,
                    // 524), and the last adds (521, 544, 522) and (544, 522, 545).
                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        Temp_Triangle.Number_First_Point = i;
                        Temp_Triangle.Number_Second_Point = i + 23;
                        Temp_Triangle.Number_Third_Point = i + 1;
                        Temp_Triangle.TriangleBrush = BeltBrush;
                        Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);

                        Temp_Triangle.Number_First_Point = i + 23;
                        Temp_Triangle.Number_Second_Point = i + 1;
                        Temp_Triangle.Number_Third_Point = i + 24;
                        toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                    }

                    for (int i = iNumberAdded; i < iNumberAdded + 22; i++)
                    {
                        // Written as 8 + iNumberAdded, but the test is the same as in the other
                        // layouts. The two edges touching vertex 8 are skipped, leaving 20 fan
                        // triangles on the first outline, centred on 508 for base 500.
                        if (i != (8 + iNumberAdded) && ((i + 1) != (iNumberAdded + 8)))
                        {
                            Temp_Triangle.Number_First_Point = i;
                            Temp_Triangle.Number_Second_Point = i + 1;
                            Temp_Triangle.Number_Third_Point = iNumberAdded + 8;
                            Temp_Triangle.TriangleBrush = BeltBrush;
                            Temp_Triangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(Temp_Triangle);
                        }
                    }
                    break;
            }

        }

    }
}
