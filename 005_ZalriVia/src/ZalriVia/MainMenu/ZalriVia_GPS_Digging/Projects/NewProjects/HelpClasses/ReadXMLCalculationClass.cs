using System;
using System.Collections.Generic;
using ZalriVia.DrawingClasses;
using Microsoft.WindowsMobile.DirectX;
using ZalriVia.DrawingClasses.HelpFullClasses;
using ZalriVia.DrawingClasses.GPS_GetInfoClass;
using ClassDefinitions;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    /// <summary>
    /// Holds no per-surface state; every method works on the arrays and structs passed in, mostly
    /// in place through ref parameters or by writing into array elements.
    /// </summary>
    class ReadXMLCalculationClass
    {
        /// <summary>
        /// Tolerance passed as the third argument to UsefulBoolMethods.EqualPrevious when the
        /// before and after height-set filters drop points.
        /// </summary>
        internal const double dDiffLimitStringLines = 0.001;
        /// <summary>
        /// Marker placed between a line's name and the piece index when
        /// SetVectorWithProfileNumberIrregularLine splits one line into several named pieces.
        /// </summary>
        internal const string sStringToremove = "33Pippen";
        /// <summary>
        /// Unit-length copy of the camera light direction taken when the instance is built; the
        /// angle methods read this copy, so later changes to CameraVariablesClass.vLightDirection
        /// are not seen by an existing instance.
        /// </summary>
        Vector3 vLightDirectionNormalized;
        
        
        /*
        ########
        ########
        Constructors
       ########
       ########
       */

        internal ReadXMLCalculationClass()
        {
            // Built from the three components into a new value so that normalising it below leaves
            // the shared camera vector untouched.
            vLightDirectionNormalized = new Vector3(CameraVariablesClass.vLightDirection.X, CameraVariablesClass.vLightDirection.Y, CameraVariablesClass.vLightDirection.Z);
            // Normalising matters because the angle methods feed the dot product straight into
            // Math.Acos, which needs both vectors at unit length to give a true angle.
            vLightDirectionNormalized.Normalize();
        }

        

        /*
        ########
        ########
        Find the surface faces neighbours
       ########
       ########
        */


        internal void FindTriangleNeighbours(ref Surfaces surfaceIncmoing, ref ZalriViaTriangle[] triangleIncoming)
        {
            // The face table gets one row per triangle in the current array order, so row i and
            // triangle i must stay aligned for the neighbour table built afterwards.
            int iNumberOfTriangles = triangleIncoming.Length;
            // Replaces any earlier face table; each row will hold the three zero-based vertex
            // indices of one triangle.
            surfaceIncmoing.iSurfaceFaces = new int[iNumberOfTriangles, 3];

            // Copies first, second and third vertex indices in slot order; the neighbour columns
            // later refer to edges by these slots.
            for (int i = 0; i < iNumberOfTriangles; i++)
            {
                surfaceIncmoing.iSurfaceFaces[i, 0] = triangleIncoming[i].Number_First_Point;
                surfaceIncmoing.iSurfaceFaces[i, 1] = triangleIncoming[i].Number_Second_Point;
                surfaceIncmoing.iSurfaceFaces[i, 2] = triangleIncoming[i].Number_Third_Point;

            }


            // The neighbour table is reallocated inside the helper and returned through ref, so
            // any previous table on the surface is discarded.
            AddTriangleNeighbours_Max3Allowed(iNumberOfTriangles, surfaceIncmoing.iSurfaceFaces, ref surfaceIncmoing.iSurfaceFacesNeighbours, triangleIncoming);

        }

        /// <summary>
        /// Fills an n-by-5 table: column 0 is the face number, column 1 counts neighbours found,
        /// column 2 holds the neighbour across edge first-second, column 3 across second-third and
        /// column 4 across third-first; -1 means no neighbour. Two triangles share an edge when two
        /// of their vertex indices match, and the six passes below cover every pair of vertex
        /// slots. Returns true unconditionally.
        /// </summary>
        private bool AddTriangleNeighbours_Max3Allowed(int iNumberOfRows_iSurfaceFaces, int[,] iSurfaceFaces, ref int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] digTriangles)
        {
            // iSurfaceFacesNeighbours[face, 0] = face number, [face, 1] = number of neighbours, [face, 2..4] = neighbour per edge

            iSurfaceFacesNeighbours = new int[iNumberOfRows_iSurfaceFaces, 5];

            // Three arrays holding the same triangles, each to be ordered by a different vertex
            // slot, so matches between slots can be found by scanning sorted runs instead of
            // comparing all pairs.
            ZalriViaTriangle[] TempDigTrianglesFirstPoint, TempDigTrianglesSecondPoint, TempDigTrianglesThirdPoint;

            // Also initialises every table row, so it must run before any of the Check passes
            // write neighbours.
            SortArraysWithZalriViaTriangels(iSurfaceFacesNeighbours, digTriangles, out TempDigTrianglesFirstPoint, out TempDigTrianglesSecondPoint, out TempDigTrianglesThirdPoint);

            // Pairs whose first vertices match; the passes below handle first-second, first-third,
            // second-second, second-third and third-third matches in turn.
            CheckOneEqualsOne(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint);

           
            // An edge whose shared vertices sit in different slots can be found by more than one
            // pass; CheckAndAddIfNotEqual keeps such repeats from being counted twice.
            CheckOneEqualsTwo(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint, TempDigTrianglesSecondPoint);


            // Finds triangles whose first vertex equals another triangle's third vertex.
            CheckOneEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint, TempDigTrianglesThirdPoint);

          


            // Finds triangles sharing the same second vertex.
            CheckTwoEqualsTwo(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint);


            // Finds triangles whose second vertex equals another triangle's third vertex.
            CheckTwoEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint, TempDigTrianglesThirdPoint);

          

            // Last pass: triangles sharing the same third vertex.
            CheckThreeEqualsThree(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint);


            // No pass reports failure, so callers get true whatever the mesh looks like.
            return true;

            
        }

        /// <summary>
        /// Produces three copies of the triangle array sorted by first, second and third vertex
        /// index respectively, and resets the neighbour table rows to face number i, zero
        /// neighbours and -1 in all three edge columns.
        /// </summary>
        private static void SortArraysWithZalriViaTriangels(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] digTriangles, out ZalriViaTriangle[] TempDigTrianglesFirstPoint, out ZalriViaTriangle[] TempDigTrianglesSecondPoint, out ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            // Key arrays for Array.Sort; each key array is reordered together with its triangle
            // array.
            int[] iNumbers1 = new int[digTriangles.Length];
            int[] iNumbers2 = new int[digTriangles.Length];
            int[] iNumbers3 = new int[digTriangles.Length];

            TempDigTrianglesFirstPoint = new ZalriViaTriangle[digTriangles.Length];
            TempDigTrianglesSecondPoint = new ZalriViaTriangle[digTriangles.Length];
            TempDigTrianglesThirdPoint = new ZalriViaTriangle[digTriangles.Length];

            for (int i = 0; i < digTriangles.Length; i++)
            {
                // All three temp arrays start as the same sequence as digTriangles, so at this
                // point every temp array holds digTriangles[i].
                TempDigTrianglesFirstPoint[i] = digTriangles[i];
                TempDigTrianglesSecondPoint[i] = digTriangles[i];
                TempDigTrianglesThirdPoint[i] = digTriangles[i];

                // Because every temp array holds digTriangles[i] here, the three keys are that
                // triangle's first, second and third vertex indices.
                iNumbers1[i] = TempDigTrianglesFirstPoint[i].Number_First_Point;
                iNumbers2[i] = TempDigTrianglesSecondPoint[i].Number_Second_Point;
                iNumbers3[i] = TempDigTrianglesSecondPoint[i].Number_Third_Point;

                // Row i is the face number i, which only lines up with iNumberInSurfaceFaces if
                // SetNumberInSurfaceFaces numbered the triangles in this same order.
                iSurfaceFacesNeighbours[i, 0] = i;
                iSurfaceFacesNeighbours[i, 1] = 0;
                // -1 marks an edge with no neighbour found yet; boundary edges keep this value.
                iSurfaceFacesNeighbours[i, 2] = -1;
                iSurfaceFacesNeighbours[i, 3] = -1;
                iSurfaceFacesNeighbours[i, 4] = -1;
            }

            // Array.Sort is not stable, so triangles with the same key may come out in any order;
            // the scans only rely on equal keys being adjacent.
            Array.Sort(iNumbers1, TempDigTrianglesFirstPoint);
            Array.Sort(iNumbers2, TempDigTrianglesSecondPoint);
            Array.Sort(iNumbers3, TempDigTrianglesThirdPoint);
        }

        /// <summary>
        /// Two-pointer scan over the second-slot sorted array (b) and the third-slot sorted array
        /// (a): for each b it visits the run of a with the same key, then advances aMin past
        /// smaller keys. Example: b has second vertex 7 and a has third vertex 7; if their other
        /// vertices also match, the shared edge is recorded on both sides.
        /// </summary>
        private void CheckTwoEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesSecondPoint, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            int aMin = 0;
            bool bBreak3 = false;

            // bBreak3 ends the outer scan once the a side has been used up, since no later b can
            // find a match.
            for (int b = 0; b < TempDigTrianglesSecondPoint.Length && bBreak3 == false; b++)
            {
                // aMin is not advanced here, so the next b with the same key rescans the same run;
                // several triangles can share one vertex.
                for (int a = aMin; a < TempDigTrianglesThirdPoint.Length && TempDigTrianglesSecondPoint[b].Number_Second_Point == TempDigTrianglesThirdPoint[a].Number_Third_Point; a++)
                {
                    // Skips a triangle paired with itself, since the same triangle appears in both
                    // sorted arrays.
                    if (TempDigTrianglesSecondPoint[b] != TempDigTrianglesThirdPoint[a])
                    {
                        // b's second vertex equals a's third; a second match decides which edge is
                        // shared. Here edge first-second of b (column 2) meets edge third-first of
                        // a (column 4).
                        if (TempDigTrianglesSecondPoint[b].Number_First_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_First_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_Third_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_Third_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                    }
                }
                // Runs while b's key is larger than a's, moving aMin past smaller keys; the loop
                // has no bound on a itself and stops through the aMin check below.
                for (int a = aMin; TempDigTrianglesSecondPoint[b].Number_Second_Point > TempDigTrianglesThirdPoint[a].Number_Third_Point; a++)
                {
                    aMin = a + 1;
                    // Stepping b back by one lets the outer loop's b++ land on the same b again,
                    // so it is retried against the advanced aMin.
                    b = b - 1;
                    if (b < 0)
                    {

                        b = 0;
                    }
                    // Once aMin passes the last element there is nothing left on the a side, so
                    // aMin is pulled back into range and the outer scan is stopped.
                    if (aMin >= TempDigTrianglesThirdPoint.Length)
                    {
                        aMin = aMin - 1;
                        bBreak3 = true;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Same two-pointer scan as CheckTwoEqualsThree, pairing b's first vertex with a's third
        /// vertex across the first-slot and third-slot sorted arrays.
        /// </summary>
        private void CheckOneEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            int aMin = 0;
            bool bBreak4 = false;

            for (int b = 0; b < TempDigTrianglesFirstPoint.Length && bBreak4 == false; b++)
            {
                // Visits the run of a whose third vertex equals b's first vertex, starting at
                // aMin.
                for (int a = aMin; a < TempDigTrianglesThirdPoint.Length && TempDigTrianglesFirstPoint[b].Number_First_Point == TempDigTrianglesThirdPoint[a].Number_Third_Point; a++)
                {

                    // Excludes the triangle matched with itself.
                    if (TempDigTrianglesFirstPoint[b] != TempDigTrianglesThirdPoint[a])
                    {
                        // With first(b) equal to third(a), a match of second(b) with first(a)
                        // makes b's first-second edge (column 2) the same edge as a's third-first
                        // edge (column 4).
                        if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                    }
                }
                // Advances past a entries with a smaller third vertex; the stop test below uses
                // the first-slot array length, and all three arrays have the same length.
                for (int a = aMin; TempDigTrianglesFirstPoint[b].Number_First_Point > TempDigTrianglesThirdPoint[a].Number_Third_Point; a++)
                {
                    aMin = a + 1;
                    b = b - 1;
                    if (b < 0)
                    {

                        b = 0;
                    }
                    if (aMin >= TempDigTrianglesFirstPoint.Length)
                    {
                        aMin = aMin - 1;
                        bBreak4 = true;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Same two-pointer scan, pairing b's first vertex (first-slot order) with a's second
        /// vertex (second-slot order).
        /// </summary>
        private void CheckOneEqualsTwo(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint, ZalriViaTriangle[] TempDigTrianglesSecondPoint)
        {
            int aMin = 0;
            bool bBreak2 = false;

            for (int b = 0; b < TempDigTrianglesFirstPoint.Length && bBreak2 == false; b++)
            {
                // The run of a whose second vertex equals b's first vertex; the bound uses the
                // first-slot array length, equal to the second-slot length.
                for (int a = aMin; a < TempDigTrianglesFirstPoint.Length && TempDigTrianglesFirstPoint[b].Number_First_Point == TempDigTrianglesSecondPoint[a].Number_Second_Point; a++)
                {
                    // Excludes the triangle matched with itself.
                    if (TempDigTrianglesFirstPoint[b] != TempDigTrianglesSecondPoint[a])
                    {
                        // Shared vertices first(b)=second(a) and second(b)=third(a) give b's edge
                        // first-second (column 2) and a's edge second-third (column 3).
                        if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesSecondPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesSecondPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesSecondPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesSecondPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                    }
                }
                for (int a = aMin; TempDigTrianglesFirstPoint[b].Number_First_Point > TempDigTrianglesSecondPoint[a].Number_Second_Point; a++)
                {
                    aMin = a + 1;
                    b = b - 1;
                    if (b < 0)
                    {

                        b = 0;
                    }
                    if (aMin >= TempDigTrianglesFirstPoint.Length)
                    {
                        aMin = aMin - 1;
                        bBreak2 = true;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Writes a neighbour into one edge column and bumps the count in column 1 only when the
        /// value changes. Finding the same pair again in another pass leaves the count unchanged.
        /// If a third triangle claims an already filled edge, the later one replaces it and the
        /// count grows again.
        /// </summary>
        private void CheckAndAddIfNotEqual(int[,] iSurfaceFacesNeighbours, int iRowToAdd, int iColumnToAdd, int iValueToAdd)
        {
            // Guards against double counting when two passes find the same shared edge.
            if (iSurfaceFacesNeighbours[iRowToAdd, iColumnToAdd] != iValueToAdd)
            {
                iSurfaceFacesNeighbours[iRowToAdd, iColumnToAdd] = iValueToAdd;
                // Column 1 counts edge columns written with a new value, not distinct triangles.
                iSurfaceFacesNeighbours[iRowToAdd, 1]++;
            }
        }

        /// <summary>
        /// Compares every pair sharing a third vertex within the one third-slot sorted array; b
        /// runs over all triangles and a over later ones only, so each pair is checked once.
        /// </summary>
        private void CheckThreeEqualsThree(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesThirdPoint)
        {
            for (int b = 0; b < TempDigTrianglesThirdPoint.Length; b++)
            {

                // Starts at b + 1 so a pair is never compared with itself or visited in both
                // orders.
                for (int a = b + 1; a < TempDigTrianglesThirdPoint.Length; a++)
                {
                    // Equal third vertices; the second common vertex decides which edge is shared:
                    // first-first gives column 4 on both, second-second gives column 3 on both,
                    // mixed pairs give 4 and 3.
                    if (TempDigTrianglesThirdPoint[b].Number_Third_Point == TempDigTrianglesThirdPoint[a].Number_Third_Point)
                    {
                        // Both triangles hold the same first and third vertices, so their
                        // third-first edges (column 4) coincide.
                        if (TempDigTrianglesThirdPoint[b].Number_First_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesThirdPoint[b].Number_First_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesThirdPoint[b].Number_Second_Point == TempDigTrianglesThirdPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesThirdPoint[b].Number_Second_Point == TempDigTrianglesThirdPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesThirdPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesThirdPoint[b].iNumberInSurfaceFaces);

                        }

                    }
                    else if ((int)TempDigTrianglesThirdPoint[b].Number_Third_Point < (int)TempDigTrianglesThirdPoint[a].Number_Third_Point)
                    {
                        // The array is sorted ascending by third vertex, so once a's key is larger
                        // no later a can match b and the inner scan stops early.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same pairwise scan as CheckThreeEqualsThree, over triangles sharing their second vertex;
        /// column 2 is edge first-second and column 3 is edge second-third.
        /// </summary>
        private void CheckTwoEqualsTwo(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesSecondPoint)
        {
            for (int b = 0; b < TempDigTrianglesSecondPoint.Length; b++)
            {

                for (int a = b + 1; a < TempDigTrianglesSecondPoint.Length; a++)
                {

                    // Equal second vertices; a match of first vertices gives column 2 on both, of
                    // third vertices column 3 on both, and mixed matches give 2 and 3.
                    if (TempDigTrianglesSecondPoint[b].Number_Second_Point == TempDigTrianglesSecondPoint[a].Number_Second_Point)
                    {
                        if (TempDigTrianglesSecondPoint[b].Number_First_Point == TempDigTrianglesSecondPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_First_Point == TempDigTrianglesSecondPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_Third_Point == TempDigTrianglesSecondPoint[a].Number_First_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);

                        }
                        else if (TempDigTrianglesSecondPoint[b].Number_Third_Point == TempDigTrianglesSecondPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesSecondPoint[a].iNumberInSurfaceFaces, 3, TempDigTrianglesSecondPoint[b].iNumberInSurfaceFaces);
                        }
                    }
                    else if ((int)TempDigTrianglesSecondPoint[b].Number_Second_Point < (int)TempDigTrianglesSecondPoint[a].Number_Second_Point)
                    {
                        // Sorted ascending by second vertex, so a larger key on a ends the search
                        // for this b.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same pairwise scan over the first-slot sorted array, for triangles sharing their first
        /// vertex; column 2 is edge first-second and column 4 is edge third-first.
        /// </summary>
        private void CheckOneEqualsOne(int[,] iSurfaceFacesNeighbours, ZalriViaTriangle[] TempDigTrianglesFirstPoint)
        {
            for (int b = 0; b < TempDigTrianglesFirstPoint.Length; b++)
            {

                for (int a = b + 1; a < TempDigTrianglesFirstPoint.Length; a++)
                {

                    // Equal first vertices; the third and second vertices are then compared to
                    // find the second shared vertex.
                    if (TempDigTrianglesFirstPoint[b].Number_First_Point == TempDigTrianglesFirstPoint[a].Number_First_Point)
                    {
                        // Same first and third vertex on both: their third-first edges (column 4)
                        // coincide.
                        if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesFirstPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Third_Point == TempDigTrianglesFirstPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesFirstPoint[a].Number_Third_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces, 4, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);
                        }
                        else if (TempDigTrianglesFirstPoint[b].Number_Second_Point == TempDigTrianglesFirstPoint[a].Number_Second_Point)
                        {
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces);
                            CheckAndAddIfNotEqual(iSurfaceFacesNeighbours, TempDigTrianglesFirstPoint[a].iNumberInSurfaceFaces, 2, TempDigTrianglesFirstPoint[b].iNumberInSurfaceFaces);

                        }
                    }
                    else if ((int)TempDigTrianglesFirstPoint[b].Number_First_Point < (int)TempDigTrianglesFirstPoint[a].Number_First_Point)
                    {
                        // Sorted ascending by first vertex, so no later a can share b's first
                        // vertex once a's key is larger.
                        break;
                    }
                }
            }
        }

        /*
        ########
        ########
        Set Bary Center of Triangles
       ########
       ########
        */
        internal void SetBarryCenter(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            // Barycenter is the mean of the three vertices; e.g. (0,0,0), (3,0,0) and (0,6,3) give
            // (1,2,1). Each vertex index must be valid in vPointArrayIncoming.
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                // Resetting first keeps no earlier barycenter value in the sum, since each
                // component is assigned below anyway.
                triangleIncoming[triNumber].vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                triangleIncoming[triNumber].vBarryCenter.X = (vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].X + vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].X + vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].X) / 3;
                triangleIncoming[triNumber].vBarryCenter.Y = (vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Y + vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Y + vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Y) / 3;
                triangleIncoming[triNumber].vBarryCenter.Z = (vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Z + vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Z + vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Z) / 3;
            }
        }

        /// <summary>
        /// Sorts point in triangles such that their order is always clock wise
        /// </summary>
        /// <param name="vPointArrayIncoming"> Vertices/ Points with X/Y/Z coordinates</param>
        /// <param name="triangleIncoming"> Triangles with a number for the defined point</param>
        internal void SortTrianglesClockwise(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            // Each triangle is checked on its own; only the order of its vertex indices changes,
            // not the points.
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                // Uses the point coordinates looked up by the triangle's three vertex indices, in
                // slot order.
                bool bArePointsClockWise = UsefulMathMethods.AreTrianglePointsClockWise(vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point], vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point], vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point]);

                // Swapping second and third reverses the winding. This flips the normal from
                // CalculateNormalOfTriangle and changes which edges columns 2 to 4 of the
                // neighbour table describe, so run it before both.
                if (bArePointsClockWise != true)
                {
                    int iNumberPoint2 = triangleIncoming[triNumber].Number_Second_Point;
                    triangleIncoming[triNumber].Number_Second_Point = triangleIncoming[triNumber].Number_Third_Point;
                    triangleIncoming[triNumber].Number_Third_Point = iNumberPoint2;
                }
            }
        }


        /// <summary>
        /// Same mean-of-three barycenter as the surface overload, taking the points from the
        /// excavator coordinate struct's vPoint array.
        /// </summary>
        internal void SetBarryCenter(ExcavatorCoordinatesStruct excCorIncoming, ref ExcavatorTriangle[] triangleIncoming)
        {
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                triangleIncoming[triNumber].vBarryCenter = new Vector3(0.0f, 0.0f, 0.0f);
                triangleIncoming[triNumber].vBarryCenter.X = (excCorIncoming.vPoint[triangleIncoming[triNumber].Number_First_Point].X + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Second_Point].X + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Third_Point].X) / 3;
                triangleIncoming[triNumber].vBarryCenter.Y = (excCorIncoming.vPoint[triangleIncoming[triNumber].Number_First_Point].Y + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Second_Point].Y + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Third_Point].Y) / 3;
                triangleIncoming[triNumber].vBarryCenter.Z = (excCorIncoming.vPoint[triangleIncoming[triNumber].Number_First_Point].Z + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Second_Point].Z + excCorIncoming.vPoint[triangleIncoming[triNumber].Number_Third_Point].Z) / 3;
            }
        }

        /*
        ########
        ########
        Set colors to the triangles. S-shape profiles or normals
       ########
       ########
        */
        internal void SetColorOfTriangle(ref ZalriViaTriangle[] triangleIncoming, float gammaValue, float differenceScale)
        {
            // Brightens the base colour by half before gammaValue is applied.
            float gammaFactorLightDark = (float)1.5;

            // Peak channel values for a face fully aligned with or against the light. With
            // gammaValue 1 they come to 228, 172 and 135: 172.5 rounds to 172 because Math.Round
            // rounds halves to even. Color.FromArgb rejects values above 255, so gammaValue above
            // about 1.118 pushes the red peak out of range.
            int iRMax = (int)Math.Round(152 * gammaFactorLightDark * gammaValue, 0);
            int iGMax = (int)Math.Round(115 * gammaFactorLightDark * gammaValue, 0);
            int iBMax = (int)Math.Round(90 * gammaFactorLightDark * gammaValue, 0);
            int iDarkestValueIncome = (int)(0);

            // Each triangle gets a new SolidBrush whose three channels are scaled by the same
            // light factor.
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                // fAngleFromLightDirection must already be set by
                // CalculateAngleOfNormalOfTriangleVLightDirection; otherwise the default angle is
                // used.
                triangleIncoming[i].brushToDraw = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(ReturnColorValue(iRMax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValueIncome, differenceScale), ReturnColorValue(iGMax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValueIncome, differenceScale), ReturnColorValue(iBMax, triangleIncoming[i].fAngleFromLightDirection, iDarkestValueIncome, differenceScale)));
            }
        }

        /// <summary>
        /// Unlike the surface overload, the peaks come from each excavator triangle's own iRMax,
        /// iGMax and iBMax.
        /// </summary>
        internal void SetColorOfTriangle(ref ExcavatorTriangle[] triangleIncoming, float gammaValue, float differenceScale)
        {
            for (int i = 0; i < triangleIncoming.Length; i++)
            {
                // The stored peaks are overwritten with the gamma-scaled values, so calling this
                // again scales them a second time.
                triangleIncoming[i].iRMax = (int)Math.Round(triangleIncoming[i].iRMax * gammaValue, 0);
                triangleIncoming[i].iGMax = (int)Math.Round(triangleIncoming[i].iGMax * gammaValue, 0);
                triangleIncoming[i].iBMax = (int)Math.Round(triangleIncoming[i].iBMax * gammaValue, 0);
                // FromArgb takes red, green and blue here, each shaded from its triangle's scaled
                // peak.
                triangleIncoming[i].TriangleBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(ReturnColorValue(triangleIncoming[i].iRMax, triangleIncoming[i].fAngleFromLightDirection, (int)180, differenceScale), ReturnColorValue(triangleIncoming[i].iGMax, triangleIncoming[i].fAngleFromLightDirection, 160, differenceScale), ReturnColorValue(triangleIncoming[i].iBMax, triangleIncoming[i].fAngleFromLightDirection, 0, differenceScale)));
            }
        }

        /// <summary>
        /// Shades a peak channel value by the face's angle to the light: value = peak × (1 − (1 −
        /// |cos angle|) × differenceScaleFactor), rounded and clamped at 0. Example: peak 228,
        /// angle π/3 (|cos| 0.5), factor 0.8 gives 228 × 0.6 = 136.8, returned as 137.
        /// </summary>
        private int ReturnColorValue(int iBrightTestValueIncoming, float fAngleIncoming, int iDarkestValue, float differenceScaleFactor)
        {
            // The absolute cosine makes faces turned toward or away from the light equally bright,
            // so normal orientation does not change the colour.
            double axcosAngle = Math.Abs(Math.Cos(fAngleIncoming));
            double YMinusAxcosAngle = 1 - axcosAngle;
            
            // With factor 1 a face at 90 degrees to the light gets 0; with factors above 1 the
            // result can go negative, which the clamp below catches.
            int iReturnValue = (int)Math.Round(iBrightTestValueIncoming *(1 -(YMinusAxcosAngle * differenceScaleFactor)),0);

            
            // Only the lower bound is clamped; a negative factor can lift the result above the
            // peak.
            if (iReturnValue < 0)
            {
                iReturnValue = 0;
            }
            return iReturnValue;
        }

        /// <summary>
        /// Another light shading: reads the camera light direction afresh, turns the normal to
        /// non-negative Y, and returns |round(dot(light, normal) × value)|. Example: dot 0.6 and
        /// value 200 give 120.
        /// </summary>
        private int ReturnColorValue(int iValueIncoming, ZalriViaTriangle triangleIncoming)
        {
            Vector3 vLightDirectionNormalized = DrawingClasses.CameraVariablesClass.vLightDirection;
            vLightDirectionNormalized.Normalize();
            // A normal pointing downward in Y is negated so both sides of a face shade alike.
            if (triangleIncoming.vNormal.Y < 0)
            {
                triangleIncoming.vNormal.X = -triangleIncoming.vNormal.X;
                triangleIncoming.vNormal.Y = -triangleIncoming.vNormal.Y;
                triangleIncoming.vNormal.Z = -triangleIncoming.vNormal.Z;
            }
            // The dot product is the cosine between the two directions when both are unit length;
            // the absolute value keeps the channel non-negative.
            iValueIncoming = System.Math.Abs((int)System.Math.Round(Vector3.Dot(vLightDirectionNormalized, triangleIncoming.vNormal) * iValueIncoming, 0));
            return iValueIncoming;
        }

        /// <summary>
        /// Excavator counterpart of the surface overload above, with the same flip and dot-product
        /// scaling.
        /// </summary>
        private int ReturnColorValue(int iValueIncoming, ExcavatorTriangle triangleIncoming)
        {
            Vector3 vLightDirectionNormalized = DrawingClasses.CameraVariablesClass.vLightDirection;
            vLightDirectionNormalized.Normalize();
            // Negates a downward-pointing normal, as in the surface overload.
            if (triangleIncoming.vNormal.Y < 0)
            {
                triangleIncoming.vNormal.X = -triangleIncoming.vNormal.X;
                triangleIncoming.vNormal.Y = -triangleIncoming.vNormal.Y;
                triangleIncoming.vNormal.Z = -triangleIncoming.vNormal.Z;
            }
            iValueIncoming = System.Math.Abs((int)System.Math.Round(Vector3.Dot(vLightDirectionNormalized, triangleIncoming.vNormal) * iValueIncoming, 0));
            return iValueIncoming;
        }



        /*
        ########
        ########
        Calculate Angle Between Normal and LightDirection 
       ########
       ########
        */

        internal void CalculateAngleOfNormalOfTriangleVLightDirection(ref ZalriViaTriangle[] triangleIncoming)
        {
            // Angle in radians between the cached unit light direction and each triangle normal,
            // from 0 to π; normals must be unit length, as CalculateNormalOfTriangle leaves them.
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                // Math.Acos returns NaN if rounding pushes the dot product slightly outside −1..1.
                triangleIncoming[triNumber].fAngleFromLightDirection = (float)Math.Acos(Vector3.Dot(vLightDirectionNormalized, triangleIncoming[triNumber].vNormal));
            }
        }

        /// <summary>
        /// Excavator counterpart, using the same cached light direction.
        /// </summary>
        internal void CalculateAngleOfNormalOfTriangleVLightDirection(ref ExcavatorTriangle[] triangleIncoming)
        {
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                triangleIncoming[triNumber].fAngleFromLightDirection = (float)Math.Acos(Vector3.Dot(vLightDirectionNormalized, triangleIncoming[triNumber].vNormal));
            }
        }

        /*
        ########
        ########
        Calculate Normals of the triangles 
       ########
       ########
        */
        internal void CalculateNormalOfTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            // Normal = (p2 − p1) × (p3 − p1), normalised; its direction follows the vertex order,
            // which SortTrianglesClockwise may have changed.
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                // Edge vector from the first to the second vertex, built from fresh Vector3 values
                // so the point array is not altered.
                Vector3 vPoint2MPoint1 = Vector3.Subtract((new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Z)), (new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Z)));
                Vector3 vPoint3MPoint1 = Vector3.Subtract((new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Z)), (new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Z)));
                // Example: p1 (0,0,0), p2 (1,0,0), p3 (0,0,1) give edges (1,0,0) and (0,0,1),
                // whose cross product is (0,−1,0).
                triangleIncoming[triNumber].vNormal = Vector3.Cross(vPoint2MPoint1, vPoint3MPoint1);
                // Normalised in place on the triangle so later dot products are true cosines.
                triangleIncoming[triNumber].vNormal.Normalize();
            }
        }

        /// <summary>
        /// Excavator overload with the same cross product of edges from the first vertex.
        /// </summary>
        internal void CalculateNormalOfTriangle(Vector3[] vPointArrayIncoming, ref ExcavatorTriangle[] triangleIncoming)
        {
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                Vector3 vPoint2MPoint1 = Vector3.Subtract((new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_Second_Point].Z)), (new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Z)));
                Vector3 vPoint3MPoint1 = Vector3.Subtract((new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_Third_Point].Z)), (new Vector3(vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].X, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Y, vPointArrayIncoming[triangleIncoming[triNumber].Number_First_Point].Z)));
                triangleIncoming[triNumber].vNormal = Vector3.Cross(vPoint2MPoint1, vPoint3MPoint1);
                triangleIncoming[triNumber].vNormal.Normalize();
            }
        }


        /*
        ########
        ########
        Sort triangles after distance from Camera
       ########
       ########
        */

        internal void SetShortestDistanceToCameraAndSort(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] zalriViaTriangleIncoming, CameraVariablesClass camClassIncoming)
        {
            // vDistance is used only as three slots holding the camera distance to the first,
            // second and third vertex.
            Vector3 vDistance = new Vector3(0, 0, 0);
            Vector3 vTempVector = new Vector3(0, 0, 0);
            // Sort key per triangle: its nearest vertex's distance to the camera.
            float[] fDistanceList = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                vTempVector.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].X;
                vTempVector.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].Y;
                vTempVector.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_First_Point].Z;
                // Camera position minus vertex; only its length is used, so the sign does not
                // matter.
                Vector3 vDistance1 = Vector3.Subtract(camClassIncoming.vCameraPos, (vTempVector));
                vDistance.X = vDistance1.Length();
                vTempVector.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].X;
                vTempVector.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].Y;
                vTempVector.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Second_Point].Z;
                Vector3 vDistance2 = Vector3.Subtract(camClassIncoming.vCameraPos, (vTempVector));
                vDistance.Y = vDistance2.Length();

                vTempVector.X = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].X;
                vTempVector.Y = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].Y;
                vTempVector.Z = vPointArrayIncoming[zalriViaTriangleIncoming[i].Number_Third_Point].Z;
                vDistance.Z = (Vector3.Subtract(camClassIncoming.vCameraPos, (vTempVector))).Length();
                // The key is the smallest of the three; distances 5, 3 and 8 give 3.
                fDistanceList[i] = vDistance.X;
                if (fDistanceList[i] > vDistance.Y)
                {
                    fDistanceList[i] = vDistance.Y;
                }
                if (fDistanceList[i] > vDistance.Z)
                {
                    fDistanceList[i] = vDistance.Z;
                }
            }
            // Sorts the triangles ascending by key in place; the key array is sorted with them and
            // then discarded.
            Array.Sort(fDistanceList, zalriViaTriangleIncoming);
            // Reversed so the triangles whose nearest vertex is farthest come first, giving a
            // back-to-front drawing order.
            Array.Reverse(zalriViaTriangleIncoming);

        }



        /// <summary>
        /// Sorts triangles by straight-line distance from barycenter to a given point, nearest
        /// first, or farthest first when bReverse is set; SetBarryCenter must have run.
        /// </summary>
        internal void SetDistanceToBarryPointAndSort(ref ZalriViaTriangle[] zalriViaTriangleIncoming, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fDistanceList = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                // Full 3D length, height included.
                fDistanceList[i] = (Vector3.Subtract(zalriViaTriangleIncoming[i].vBarryCenter, vVectorToSortFrom)).Length();
            }
            // Array.Sort is not stable, so triangles at equal distance may swap places.
            Array.Sort(fDistanceList, zalriViaTriangleIncoming);
            if (bReverse)
            {
                Array.Reverse(zalriViaTriangleIncoming);
            }
        }

        /// <summary>
        /// Same ordering for a DXF object's triangles, sorting its Triangles array in place.
        /// </summary>
        internal void SetDistanceToBarryPointAndSort(ref DXFObject dxfObject, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fDistanceList = new float[dxfObject.Triangles.Length];
            for (int i = 0; i < dxfObject.Triangles.Length; i++)
            {
                fDistanceList[i] = (Vector3.Subtract(dxfObject.Triangles[i].vBarryCenter, vVectorToSortFrom)).Length();
            }
            // Reorders the object's own triangle array; nothing is copied.
            Array.Sort(fDistanceList, dxfObject.Triangles);
            if (bReverse)
            {
                Array.Reverse(dxfObject.Triangles);
            }
        }

        /// <summary>
        /// Excavator triangle version of the same barycenter distance sort.
        /// </summary>
        internal void SetDistanceToBarryPointAndSort(ref ExcavatorTriangle[] zalriViaTriangleIncoming, Vector3 vVectorToSortFrom, bool bReverse)
        {
            float[] fDistanceList = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                fDistanceList[i] = (Vector3.Subtract(zalriViaTriangleIncoming[i].vBarryCenter, vVectorToSortFrom)).Length();
            }
            Array.Sort(fDistanceList, zalriViaTriangleIncoming);
            if (bReverse)
            {
                Array.Reverse(zalriViaTriangleIncoming);
            }
        }
        /// <summary>
        /// Leaves the triangles in place and returns a permutation of their indices ordered by
        /// horizontal distance from the point. Example: point (0,0,0) and barycenters (3,9,4) and
        /// (1,0,1) give distances 5 and about 1.41, so the result is [1, 0], or [0, 1] when
        /// reversed.
        /// </summary>
        internal void SetDistanceToBarryPointAndSort2D(ZalriViaTriangle[] zalriViaTriangleIncoming, ref int[] iFaceNrSortedWrtDistanceFromPoint, Vector3 camClassIncoming, bool bReverse)
        {
            float[] fDistanceList = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                // Only X and Z are used, so height (Y) does not affect the order.
                fDistanceList[i] = (float)Math.Sqrt(Math.Pow(camClassIncoming.X - zalriViaTriangleIncoming[i].vBarryCenter.X, 2) + Math.Pow(camClassIncoming.Z - zalriViaTriangleIncoming[i].vBarryCenter.Z, 2));
            }

            // The ref array is replaced with a new one, so the caller's previous array is not
            // reused.
            iFaceNrSortedWrtDistanceFromPoint = new int[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < iFaceNrSortedWrtDistanceFromPoint.Length; i++)
            {
                iFaceNrSortedWrtDistanceFromPoint[i] = i;
            }

            // Sorting the distances carries the identity indices along, turning them into the
            // visiting order.
            Array.Sort(fDistanceList, iFaceNrSortedWrtDistanceFromPoint);
            
            if (bReverse)
            {
                Array.Reverse(iFaceNrSortedWrtDistanceFromPoint);
            }
        }


        /// <summary>
        /// Orders faces by the north coordinate (Z) of their southernmost point, then reverses to
        /// north first.
        /// </summary>
        internal void SortTrianglesNorthToSouth(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] zalriViaTriangleIncoming)
        {
            float[] fShortestSouth = new float[zalriViaTriangleIncoming.Length];
            for (int i = 0; i < zalriViaTriangleIncoming.Length; i++)
            {
                // Relies on iSouthernMostPoint, so SetSENW must have run on these triangles;
                // otherwise the key comes from whatever index the field holds.
                fShortestSouth[i] = vPointArrayIncoming[zalriViaTriangleIncoming[i].iSouthernMostPoint].Z;
            }
            // Ascending by that northing, then reversed below so the largest northing comes first.
            Array.Sort(fShortestSouth, zalriViaTriangleIncoming);
            Array.Reverse(zalriViaTriangleIncoming);
        }

        /*
        ########
        ########
        Find North South East West values of the Lines, Points, Texts and Object
       ########
       ########
        */
        internal void SetValueToSubtract(ref IxraVo.Vector.dVector3 vToSubtractEverything, Surfaces surfaceIncoming)
        {
            
            // The offset vector does not follow point axes: X stores the southern (minimum north,
            // Z-axis) value, Y the western (minimum X) value and Z the lowest height.
            // WithDrawValueToSubtractAndSetEverytingToFloat and the text overload read it with the
            // same swap.
            vToSubtractEverything.X = surfaceIncoming.dSouthernMostPoint;
            vToSubtractEverything.Y = surfaceIncoming.dWesternMostPoint;
            vToSubtractEverything.Z = surfaceIncoming.dLowestPoint;
        }





        /// <summary>
        /// Takes the first string line point whose Z is non-zero, in array order, as the offset and
        /// returns at once. If no such point exists, the offset is left as the last coordinate
        /// visited, or unchanged when every line is empty.
        /// </summary>
        internal void SetValueToSubtract(ref IxraVo.Vector.dVector3 vToSubtractEverything, StringLines[] stringLineIncoming)
        {
            for (int i = 0; i < stringLineIncoming.Length; i++)
            {
                for (int j = 0; j < stringLineIncoming[i].dVectorWithProfileNumber.Length; j++)
                {
                    // Each visited coordinate is assigned to the ref argument before the Z test,
                    // so the caller's value changes even when no point qualifies.
                    vToSubtractEverything = stringLineIncoming[i].dVectorWithProfileNumber[j].dCoordinate;
                    // A zero Z is treated as a point without height and skipped as an offset
                    // source.
                    if (vToSubtractEverything.Z != 0)
                    {
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Computes the bounding values of a point set, with east/west from X, north/south from Z
        /// and high/low from Y. Example: (10,2,20), (0,5,30) and (12,1,18) give E 12, W 10, N 20, S
        /// 18, H 2, L 1; the second point is skipped because its X is 0.
        /// </summary>
        internal void FindFarthestNESW(IxraVo.Vector.dVector3[] dArrayIncoming, ref double dNorthernPointIncoming, 
            ref double dSouthernPointIncoming, ref double dEasternPointIncoming, ref double dWesternPointIncoming, 
            ref double dLowestPointIncoming, ref double dHighestPointIncoming)
        {
            // Starting from the extreme doubles means the first accepted point sets every bound;
            // if no point is accepted the outputs stay at these sentinel values.
            dNorthernPointIncoming = double.MinValue;
            dSouthernPointIncoming = double.MaxValue;
            dEasternPointIncoming = double.MinValue;
            dWesternPointIncoming = double.MaxValue;
            dLowestPointIncoming = double.MaxValue;
            dHighestPointIncoming = double.MinValue;

            for (int i = 0; i < dArrayIncoming.Length; i++)
            {
                // Points with X or Z equal to 0 are ignored, so a zero coordinate acts as a
                // missing point; Y may be 0.
                if (dArrayIncoming[i].X != 0 && dArrayIncoming[i].Z != 0)
                {
                    if (dArrayIncoming[i].X > dEasternPointIncoming) //E is in X direction
                    {
                        dEasternPointIncoming = dArrayIncoming[i].X;
                    }
                    if (dArrayIncoming[i].Z > dNorthernPointIncoming) //N is in Z direction
                    {
                        dNorthernPointIncoming = dArrayIncoming[i].Z;
                    }
                    if (dArrayIncoming[i].X < dWesternPointIncoming) //W
                    {
                        dWesternPointIncoming = dArrayIncoming[i].X;
                    }
                    if (dArrayIncoming[i].Z < dSouthernPointIncoming) //S
                    {
                        dSouthernPointIncoming = dArrayIncoming[i].Z;
                    }
                    if (dArrayIncoming[i].Y > dHighestPointIncoming) //H
                    {
                        dHighestPointIncoming = dArrayIncoming[i].Y;
                    }
                    if (dArrayIncoming[i].Y < dLowestPointIncoming) //L
                    {
                        dLowestPointIncoming = dArrayIncoming[i].Y;
                    }
                }

            }
        }

        /// <summary>
        /// Records, per triangle, which vertex index is southernmost, northernmost, westernmost and
        /// easternmost; SortTrianglesNorthToSouth relies on the southern one.
        /// </summary>
        internal void SetSENW(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle[] triangleIncoming)
        {
            for (int triNumber = 0; triNumber < triangleIncoming.Length; triNumber++)
            {
                // An exception from one triangle, such as an index outside the point array, is
                // caught so the loop goes on with the next triangle. The failing triangle keeps
                // any extreme indices set before the failure.
                try
                {
                    SetSouthernMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[triNumber]);
                    SetNorthernMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[triNumber]);
                    SetWesternMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[triNumber]);
                    SetEasternMostPointsTriangle(vPointArrayIncoming, ref triangleIncoming[triNumber]);
                }
                catch (Exception e)
                {
                    // The message is stored in a local only; nothing is reported to the caller.
                    string sErrorMessage = e.Message;

                }


            }
        }

        /// <summary>
        /// Minimum Z among the three vertices; strict comparisons keep the earlier vertex on ties,
        /// so equal Z values leave the first vertex chosen.
        /// </summary>
        private void SetSouthernMostPointsTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle triangleIncoming)
        {
            triangleIncoming.iSouthernMostPoint = triangleIncoming.Number_First_Point;
            // Points are looked up by vertex index, so each index must be valid in the point
            // array.
            if (vPointArrayIncoming[triangleIncoming.Number_Second_Point].Z < vPointArrayIncoming[triangleIncoming.iSouthernMostPoint].Z)
            {
                triangleIncoming.iSouthernMostPoint = triangleIncoming.Number_Second_Point;
            }
            if (vPointArrayIncoming[triangleIncoming.Number_Third_Point].Z < vPointArrayIncoming[triangleIncoming.iSouthernMostPoint].Z)
            {
                triangleIncoming.iSouthernMostPoint = triangleIncoming.Number_Third_Point;
            }
        }

        /// <summary>
        /// Maximum Z, with the same earlier-vertex-wins rule on ties.
        /// </summary>
        private void SetNorthernMostPointsTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle triangleIncoming)
        {
            triangleIncoming.iNorthernMostPoint = triangleIncoming.Number_First_Point;
            if (vPointArrayIncoming[triangleIncoming.Number_Second_Point].Z > vPointArrayIncoming[triangleIncoming.iNorthernMostPoint].Z)
            {
                triangleIncoming.iNorthernMostPoint = triangleIncoming.Number_Second_Point;
            }
            if (vPointArrayIncoming[triangleIncoming.Number_Third_Point].Z > vPointArrayIncoming[triangleIncoming.iNorthernMostPoint].Z)
            {
                triangleIncoming.iNorthernMostPoint = triangleIncoming.Number_Third_Point;
            }
        }

        /// <summary>
        /// Minimum X, ties keeping the earlier vertex.
        /// </summary>
        private void SetWesternMostPointsTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle triangleIncoming)
        {
            triangleIncoming.iWesternMostPoint = triangleIncoming.Number_First_Point;
            if (vPointArrayIncoming[triangleIncoming.Number_Second_Point].X < vPointArrayIncoming[triangleIncoming.iWesternMostPoint].X)
            {
                triangleIncoming.iWesternMostPoint = triangleIncoming.Number_Second_Point;
            }
            if (vPointArrayIncoming[triangleIncoming.Number_Third_Point].X < vPointArrayIncoming[triangleIncoming.iWesternMostPoint].X)
            {
                triangleIncoming.iWesternMostPoint = triangleIncoming.Number_Third_Point;
            }
        }

        /// <summary>
        /// Maximum X, ties keeping the earlier vertex.
        /// </summary>
        private void SetEasternMostPointsTriangle(Vector3[] vPointArrayIncoming, ref ZalriViaTriangle triangleIncoming)
        {
            triangleIncoming.iEasternMostPoint = triangleIncoming.Number_First_Point;
            if (vPointArrayIncoming[triangleIncoming.Number_Second_Point].X > vPointArrayIncoming[triangleIncoming.iEasternMostPoint].X)
            {
                triangleIncoming.iEasternMostPoint = triangleIncoming.Number_Second_Point;
            }
            if (vPointArrayIncoming[triangleIncoming.Number_Third_Point].X > vPointArrayIncoming[triangleIncoming.iEasternMostPoint].X)
            {
                triangleIncoming.iEasternMostPoint = triangleIncoming.Number_Third_Point;
            }
        }

        /*
        ########
        ########
        Withdraw value to Subtract and set everything to float
       ########
       ########
        */
        internal void WithDrawValueToSubtractAndSetEverytingToFloat(ref Vector3[] vPointArrayIncoming, IxraVo.Vector.dVector3[] dPointArrayIncoming, IxraVo.Vector.dVector3 dValueToSubtractEverything)
        {
            // Writes into the existing float array, so dPointArrayIncoming must be at least as
            // long as vPointArrayIncoming. Subtracting in double before the float conversion keeps
            // decimals that float's roughly seven digits would lose on large survey coordinates.
            for (int i = 0; i < vPointArrayIncoming.Length; i++)
            {
                // Point X minus the western minimum stored in the offset's Y.
                vPointArrayIncoming[i].X = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].X - dValueToSubtractEverything.Y), 5);
                // Point Y (height) minus the lowest height stored in the offset's Z.
                vPointArrayIncoming[i].Y = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].Y - dValueToSubtractEverything.Z), 5);
                // Point Z (north) minus the southern minimum stored in the offset's X; the result
                // is rounded to five decimals like the other axes.
                vPointArrayIncoming[i].Z = (float)Math.Round(Convert.ToSingle(dPointArrayIncoming[i].Z - dValueToSubtractEverything.X), 5);
            }
        }

        /// <summary>
        /// Shifts a clothoid line by the offset: X and Y of each horizontal parameter, and the
        /// elevation of each vertical parameter by the offset's Z. The axes are used directly,
        /// unlike the swapped surface mapping.
        /// </summary>
        internal void WithDrawValueToSubtract(ref ClothoidLine clothoidLineIncoming, IxraVo.Vector.dVector3 dValueToSubtract)
        {
            // Either parameter array may be null; a null array is skipped.
            if (clothoidLineIncoming.clothoidParams != null)
            {
                for (int i = 0; i < clothoidLineIncoming.clothoidParams.Length; i++)
                {
                    clothoidLineIncoming.clothoidParams[i].X = clothoidLineIncoming.clothoidParams[i].X - dValueToSubtract.X;
                    clothoidLineIncoming.clothoidParams[i].Y = clothoidLineIncoming.clothoidParams[i].Y - dValueToSubtract.Y;
                }
            }
            // Only elevation is shifted in the vertical parameters.
            if (clothoidLineIncoming.verticalParams != null)
            {
                for (int i = 0; i < clothoidLineIncoming.verticalParams.Length; i++)
                {
                    clothoidLineIncoming.verticalParams[i].dElevation = clothoidLineIncoming.verticalParams[i].dElevation - dValueToSubtract.Z;
                }
            }
        }

        /// <summary>
        /// Subtracts the offset axis by axis from every point of every line in place; each line's
        /// point array must be non-null.
        /// </summary>
        internal void WithDrawValueToSubtract(ref StringLines[] stringLinesIncoming, IxraVo.Vector.dVector3 dValueToSubtract)
        {
            for (int j = 0; j < stringLinesIncoming.Length; j++)
            {
                for (int i = 0; i < stringLinesIncoming[j].dVectorWithProfileNumber.Length; i++)
                {
                    stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.X = stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.X - dValueToSubtract.X;
                    stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.Y = stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.Y - dValueToSubtract.Y;
                    stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.Z = stringLinesIncoming[j].dVectorWithProfileNumber[i].dCoordinate.Z - dValueToSubtract.Z;
                }
            }
        }

        /// <summary>
        /// Rebuilds each text's float position from its double position: X minus the offset's Y,
        /// double Z minus the offset's Z as the new Y, and double Y minus the offset's X as the new
        /// Z. This matches the swapped layout written by SetValueToSubtract(Surfaces).
        /// </summary>
        internal void WithDrawValueToSubtract(ref ClassDefinitions.TextInPlansClass[] textIncoming, IxraVo.Vector.dVector3 dValueToSubtract)
        {
            for (int i = 0; i < textIncoming.Length; i++)
            {
                // The rebuilt position replaces the old one; PositionInDouble is read but not
                // changed.
                textIncoming[i].Position = new Vector3(Convert.ToSingle(textIncoming[i].PositionInDouble.X - dValueToSubtract.Y), Convert.ToSingle(textIncoming[i].PositionInDouble.Z - dValueToSubtract.Z), Convert.ToSingle(textIncoming[i].PositionInDouble.Y - dValueToSubtract.X));
            }
        }

        /*
        ########
        ########
        Set Distance to Profilenumber
       ########
       ########
        */
        internal void SetPointsInTextToVectors(ref IxraVo.Vector.dVector3[] PointInDoubleArray, string[] sPointsInComing, ref int[] iIDInSequence, out bool bIsResettingIDsNecessary)
        {

            // Each record is split on a single space, so repeated spaces produce empty fields and
            // shift the later fields.
            char cSpaceChar = char.Parse(" ");
            int[] iNumbersSorted = new int[PointInDoubleArray.Length];

            for (int index = 0; index < sPointsInComing.Length; index++)
            {

                // Field layout: 0 the 1-based point id, 1 the value stored as Z, 2 the value
                // stored as X, 3 the value stored as Y.
                string[] sPointMultipleParameters = (sPointsInComing[index].Split(cSpaceChar));

                // PointInDoubleArray must already hold at least as many elements as there are
                // records.
                PointInDoubleArray[index].X = ZalriVia_ConvertClass.ToDouble(sPointMultipleParameters[2]);
                PointInDoubleArray[index].Y = ZalriVia_ConvertClass.ToDouble(sPointMultipleParameters[3]);
                PointInDoubleArray[index].Z = ZalriVia_ConvertClass.ToDouble(sPointMultipleParameters[1]);
                // Ids become zero-based; "1" becomes 0.
                iNumbersSorted[index] = System.Convert.ToInt32(sPointMultipleParameters[0]) - 1;

            }

            // Points whose ids already run 0, 1, 2 … in order need no reordering and no id
            // remapping.
            bIsResettingIDsNecessary = IsResettingIDsNecessary(iNumbersSorted);
            if (bIsResettingIDsNecessary)
            {
                // Sorting by id reorders the points to match; ids "3", "1", "2" become 2, 0, 1 and
                // the points are rearranged into id order, with the sorted ids returned for
                // ResetIdsTriangels.
                Array.Sort(iNumbersSorted, PointInDoubleArray);
                iIDInSequence = iNumbersSorted;
            }
            else
                iIDInSequence = new int[0];
        }

        /// <summary>
        /// Replaces each vertex index with the result of UsefulMathMethods.FindNumberInSortedList
        /// on the sorted id list from SetPointsInTextToVectors, so faces keep pointing at the
        /// reordered points.
        /// </summary>
        internal void ResetIdsTriangels(ref ZalriViaTriangle[] dIncoming, int[] iSorted)
        {
            for (int index = 0; index < dIncoming.Length; index++)
            {
                // All three slots use the same lookup; the face's vertex order is unchanged.
                dIncoming[index].Number_First_Point = UsefulMathMethods.FindNumberInSortedList(iSorted, dIncoming[index].Number_First_Point);
                dIncoming[index].Number_Second_Point = UsefulMathMethods.FindNumberInSortedList(iSorted, dIncoming[index].Number_Second_Point);
                dIncoming[index].Number_Third_Point = UsefulMathMethods.FindNumberInSortedList(iSorted, dIncoming[index].Number_Third_Point);
            }
        }

        /// <summary>
        /// True at the first position whose id differs from its index, e.g. [0, 2, 1] at position
        /// 1; an empty array gives false.
        /// </summary>
        private bool IsResettingIDsNecessary(int[] iIdArrayIncoing)
        {
            for (int index = 0; index < iIdArrayIncoing.Length; index++)
            {
                if (iIdArrayIncoing[index] != index)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one "station height" record into a vertical profile entry; both values are rounded
        /// to three decimals.
        /// </summary>
        internal void SetPointsInTextTotempProfileAlignement(ref TempProfileAllignment tempProfileAlignementIncoming, string sPointsInComing)
        {
            char cSpaceChar = char.Parse(" ");

            string[] sPointMultipleParameters = (sPointsInComing.Split(cSpaceChar));
            // Field 0 is the profile number (station), field 1 the height; extra fields are
            // ignored.
            tempProfileAlignementIncoming.dProfileNumber = System.Math.Round(ZalriVia_ConvertClass.ToDouble(sPointMultipleParameters[0]), 3);
            tempProfileAlignementIncoming.dHeight = System.Math.Round(ZalriVia_ConvertClass.ToDouble(sPointMultipleParameters[1]), 3);

        }

        /// <summary>
        /// Sets only X and Y of each point from the first two fields; Z and the profile number keep
        /// their existing values.
        /// </summary>
        internal void SetPointsInTextToVectorXY(ref IxraVo.Vector.dVector3_W_Profilenumber[] PointInDoubleArray, string[] sPointsInComing)
        {
            char cSpaceChar = char.Parse(" ");
            for (int index = 0; index < sPointsInComing.Length; index++)
            {
                string[] sPointWithoutName = (sPointsInComing[index].Split(cSpaceChar));

                // The target array must be at least as long as the record array.
                PointInDoubleArray[index].dCoordinate.X = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]);
                PointInDoubleArray[index].dCoordinate.Y = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]);

            }
        }

        /// <summary>
        /// Reads two or three coordinates per record; a record with exactly two fields gets Z = 0.
        /// </summary>
        internal void SetPointsInTextToVectorXYZ(ref IxraVo.Vector.dVector3_W_Profilenumber[] PointInDoubleArray, string[] sPointsInComing)
        {
            char cSpaceChar = char.Parse(" ");
            for (int index = 0; index < sPointsInComing.Length; index++)
            {
                string[] sPointWithoutName = (sPointsInComing[index].Split(cSpaceChar));
                // Any other field count takes the three-field branch, so a record with a single
                // field throws IndexOutOfRangeException there.
                if (sPointWithoutName.Length == 2)
                {
                    PointInDoubleArray[index].dCoordinate.X = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]);
                    PointInDoubleArray[index].dCoordinate.Y = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]);
                    PointInDoubleArray[index].dCoordinate.Z = 0;
                }
                else
                {
                    // Extra fields beyond the third are ignored.
                    PointInDoubleArray[index].dCoordinate.X = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]);
                    PointInDoubleArray[index].dCoordinate.Y = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]);
                    PointInDoubleArray[index].dCoordinate.Z = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[2]);

                }
            }
        }

        /// <summary>
        /// Returns a new coordinate from a two- or three-field text, with Z set to 0 when only two
        /// fields are present.
        /// </summary>
        internal IxraVo.Vector.dVector3 SetTextToCoordinate(string text)
        {
            char cSpaceChar = char.Parse(" ");
            var sPointWithoutName = (text.Split(cSpaceChar));
            if (sPointWithoutName.Length == 2)
            {
                return new IxraVo.Vector.dVector3(ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]), ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]), 0);
            }
            else
            {
                return new IxraVo.Vector.dVector3(ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]), ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]), ZalriVia_ConvertClass.ToDouble(sPointWithoutName[2]));
            }
        }
        /// <summary>
        /// Single-point version of the XY reader; Z and the profile number are left unchanged.
        /// </summary>
        internal void SetPointsInTextToVectorXY(ref IxraVo.Vector.dVector3_W_Profilenumber PointInDoubleArray, string sPointsInComing)
        {
            char cSpaceChar = char.Parse(" ");

            string[] sPointWithoutName = (sPointsInComing.Split(cSpaceChar));
            PointInDoubleArray.dCoordinate.X = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[0]);
            PointInDoubleArray.dCoordinate.Y = ZalriVia_ConvertClass.ToDouble(sPointWithoutName[1]);

        }

        /// <summary>
        /// Converts 1-based face records into zero-based vertex indices; "  4 7 9" becomes 3, 6, 8.
        /// </summary>
        internal void SetRightPointsForTrianles(ref ZalriViaTriangle[] triangleArrayIncoming, string[] sFacesInComing)
        {
            char cSpaceChar = char.Parse(" ");

            for (int i = 0; i < sFacesInComing.Length; i++)
            {
                // Leading spaces are removed from the caller's array element itself, since a
                // leading space would make field 0 empty.
                while (sFacesInComing[i].StartsWith(" "))
                {
                    sFacesInComing[i] = sFacesInComing[i].Remove(0, 1);
                }
                // Spaces inside the record must be single; an empty field makes Convert.ToInt32
                // throw FormatException.
                string[] iPoints = sFacesInComing[i].Split(cSpaceChar);
                // Subtracting 1 turns the file's 1-based point numbers into array indices.
                triangleArrayIncoming[i].Number_First_Point = System.Convert.ToInt32(iPoints[0]) - 1;
                triangleArrayIncoming[i].Number_Second_Point = System.Convert.ToInt32(iPoints[1]) - 1;
                triangleArrayIncoming[i].Number_Third_Point = System.Convert.ToInt32(iPoints[2]) - 1;
            }
        }

        /// <summary>
        /// Numbers each triangle with its current array position; the neighbour routines use this
        /// number as a row index, so it must run on the same order passed to
        /// FindTriangleNeighbours.
        /// </summary>
        internal void SetNumberInSurfaceFaces(ref ZalriViaTriangle[] triangleArrayIncoming)
        {
            for (int i = 0; i < triangleArrayIncoming.Length; i++)
            {
                // If the array is re-sorted later, these numbers keep their old values and no
                // longer equal array positions.
                triangleArrayIncoming[i].iNumberInSurfaceFaces = i;
            }
        }

        /// <summary>
        /// Chord length c of a circular arc with radius R whose sagitta (mid-arc distance from the
        /// chord) equals h: c = 2√(2Rh − h²) = √(8Rh − 4h²). Example: R 1000 and h 0.003 give
        /// √23.999964, about 4.899. A negative R makes the radicand negative and Math.Sqrt returns
        /// NaN.
        /// </summary>
        internal double CalculateLengthOfEachSegment(double dRadiusIncoming, double dAllowedLineHeightIncoming)
        {

            //Pythagoras
            return Math.Abs(Math.Sqrt(8 * dRadiusIncoming * dAllowedLineHeightIncoming - 4 * Math.Pow(dAllowedLineHeightIncoming, 2)));
        }

        /*
        ########
        ########
        Calculate Distance to Profilenumber with the help of the tempProfileAlignment
       ########
       ########
        */
        internal StringLines SetVectorWithProfileNumber(StringLines stringLinesIncoming, TempProfileAlignementArray tempProfileAlignmentIncoming)
        {
            // Vertical curves in the height profile are replaced by sampled points first, so the
            // rest works on a plain list of (station, height) pairs.
            tempProfileAlignmentIncoming = CalculateProfileNumberstempProIncoming(ref tempProfileAlignmentIncoming);
            // Removes repeated points before the string line's stations are used for XY
            // interpolation.
            RemoveUnwantedStringLinesRegLine(ref stringLinesIncoming);
            // One entry per height profile point; each gets its station and height here, and its
            // XY from the string line below.
            IxraVo.Vector.dVector3_W_Profilenumber[] dProfileWithHeightArrayIncoming = new IxraVo.Vector.dVector3_W_Profilenumber[tempProfileAlignmentIncoming.tempProfileAllignmentArrays.Length];
            bool bNoHeightSet = false;
            // With no height entries the line keeps only its own XY points and is marked as having
            // no height info at the end.
            if (tempProfileAlignmentIncoming.tempProfileAllignmentArrays.Length == 0) // If there are no height setting => only x,y coordinates with Profile Numbers
            {
                bNoHeightSet = true;
            }

            //1.) Set the ProfileArray from TempProfileArray
            for (int i = 0; i < dProfileWithHeightArrayIncoming.Length; i++)
            {
                // The height sits in Z of the new entry; X and Y stay at their defaults until
                // SetXYFromProfileNumber fills them.
                dProfileWithHeightArrayIncoming[i].dProfileNumber = tempProfileAlignmentIncoming.tempProfileAllignmentArrays[i].dProfileNumber;
                dProfileWithHeightArrayIncoming[i].dCoordinate.Z = tempProfileAlignmentIncoming.tempProfileAllignmentArrays[i].dHeight;
            }
            //2.) Set X and Y Coordinate for the height profile points
            SetXYFromProfileNumber(ref dProfileWithHeightArrayIncoming, stringLinesIncoming.dVectorWithProfileNumber);
            //3.) Set Z Coordinate for every stringline point
            SetZFromProfileNumber(ref stringLinesIncoming.dVectorWithProfileNumber, dProfileWithHeightArrayIncoming);

            // A new line is built so that the incoming points and the height points can be merged
            // into one array.
            StringLines newStringLine = new StringLines();
            newStringLine.sName = stringLinesIncoming.sName;
            newStringLine.dLength = stringLinesIncoming.dLength;
            newStringLine.dStart = stringLinesIncoming.dStart;
            // Sized for all string line points followed by all height profile points.
            newStringLine.dVectorWithProfileNumber = new IxraVo.Vector.dVector3_W_Profilenumber[stringLinesIncoming.dVectorWithProfileNumber.Length + dProfileWithHeightArrayIncoming.Length];
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                newStringLine.dVectorWithProfileNumber[i] = stringLinesIncoming.dVectorWithProfileNumber[i];
            }
            for (int i = 0; i < dProfileWithHeightArrayIncoming.Length; i++)
            {
                newStringLine.dVectorWithProfileNumber[stringLinesIncoming.dVectorWithProfileNumber.Length + i] = dProfileWithHeightArrayIncoming[i];
            }
            //a5.) Sort
            SortStringLinesOnProfileNumbers(ref newStringLine);
            //4.) Remove everything outside the line's profile range
            RemoveUnwantedStringLinesAfterHeightSet(ref newStringLine);
            //5.) Add points if they are too far away
            if (bNoHeightSet == false)
                AddNewLinesIfDistanceToLong(ref newStringLine);
            //Sort Again
            SortStringLinesOnProfileNumbers(ref newStringLine);

            // Carries the no-height flag decided at the start onto the returned line.
            newStringLine.bNoHeightInfo = bNoHeightSet;
            return newStringLine;
        }

        /// <summary>
        /// Plan feature lines already carry their own heights: repeated points are removed, points
        /// are ordered by station, long gaps are filled, and the points are sorted again because
        /// the new ones are appended at the end.
        /// </summary>
        internal void SetVectorWithProfileNumberPlanFeature(ref StringLines stringLinesIncoming)
        {
            RemoveUnwantedStringLinesRegLine(ref stringLinesIncoming);
            SortStringLinesOnProfileNumbers(ref stringLinesIncoming);
            //Add points if they are too far away
            AddNewLinesIfDistanceToLong(ref stringLinesIncoming);
            //Sort Again
            SortStringLinesOnProfileNumbers(ref stringLinesIncoming);

            stringLinesIncoming.bNoHeightInfo = false;
        }

        /// <summary>
        /// Orders a line's points by ascending profile number in place; a key copy is sorted
        /// together with the points, and equal stations may end in any order.
        /// </summary>
        internal static void SortStringLinesOnProfileNumbers(ref StringLines stringLines)
        {
            double[] dProfileNumbersList = new double[stringLines.dVectorWithProfileNumber.Length];
            for (int i = 0; i < dProfileNumbersList.Length; i++)
            {
                dProfileNumbersList[i] = stringLines.dVectorWithProfileNumber[i].dProfileNumber;
            }
            // The key array only drives the sort; the points' own profile numbers are not changed.
            Array.Sort(dProfileNumbersList, stringLines.dVectorWithProfileNumber);
        }


        /// <summary>
        /// Adds intermediate points wherever the horizontal gap between consecutive points is more
        /// than 10 and less than 10000, interpolating X, Y, Z and station linearly. New points are
        /// appended at the end, so callers sort afterwards.
        /// </summary>
        internal void AddNewLinesIfDistanceToLong(ref StringLines stringLineIncoming)
        {
            // New points are gathered separately so the loop over the line does not run into its
            // own additions.
            StringLines newStringLine = new StringLines();
            for (int i = 0; i < stringLineIncoming.dVectorWithProfileNumber.Length - 1; i++)
            {

                double dDistanceStartEnd = IxraVo.Vector.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate);
                // Gaps of 10000 or more are left untouched, as are gaps of 10 or less.
                if (dDistanceStartEnd > 10 && dDistanceStartEnd < 10000)
                {
                    // Example: a gap of 35 gives 4 parts of 8.75, and the loop adds points 8.75
                    // and 17.5 from the first point.
                    int iNumberOfNewPoints = (int)Math.Ceiling(dDistanceStartEnd / 10);
                    double dAddDistance = dDistanceStartEnd / iNumberOfNewPoints;
                    IxraVo.Vector.dVector3_W_Profilenumber vectorTemp = new IxraVo.Vector.dVector3_W_Profilenumber();
                    // j runs from 1 to iNumberOfNewPoints − 2.
                    for (int j = 1; j < iNumberOfNewPoints - 1; j++)
                    {
                        // Moves along the unit direction of the pair scaled by dAddDistance × j; Z
                        // follows the same fraction.
                        vectorTemp.dCoordinate.X = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.X + ((stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.X - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.X) / dDistanceStartEnd) * dAddDistance * j;
                        vectorTemp.dCoordinate.Y = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Y + ((stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.Y - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Y) / dDistanceStartEnd) * dAddDistance * j;
                        vectorTemp.dCoordinate.Z = stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Z + ((stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate.Z - stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate.Z) / dDistanceStartEnd) * dAddDistance * j;
                        // The station is interpolated by the horizontal distance fraction from the
                        // first point, so stations stay proportional to the position along the
                        // pair.
                        vectorTemp.dProfileNumber = stringLineIncoming.dVectorWithProfileNumber[i].dProfileNumber + (stringLineIncoming.dVectorWithProfileNumber[i + 1].dProfileNumber - stringLineIncoming.dVectorWithProfileNumber[i].dProfileNumber) *
                            IxraVo.Vector.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, vectorTemp.dCoordinate) / IxraVo.Vector.dVector3.DistanceFromXY(stringLineIncoming.dVectorWithProfileNumber[i].dCoordinate, stringLineIncoming.dVectorWithProfileNumber[i + 1].dCoordinate);
                        newStringLine.Add(vectorTemp);
                    }
                }
            }
            // Added only after the scan so the scanned array stays fixed during the loop.
            for (int i = 0; i < newStringLine.dVectorWithProfileNumber.Length; i++)
            {
                stringLineIncoming.Add(newStringLine.dVectorWithProfileNumber[i]);
            }
        }

        /// <summary>
        /// Keeps a point only if its station, rounded to four decimals, lies within dStart to
        /// dStart + dLength and it is neither flagged by EqualPrevious (with the class tolerance)
        /// nor by NumberNotValid. With dStart 100 and dLength 50, a station of 100.00004 is kept
        /// and 150.0001 is dropped.
        /// </summary>
        internal void RemoveUnwantedStringLinesAfterHeightSet(ref StringLines stringLinesIncoming)
        {
            StringLines newStringLine = new StringLines();
            for (int j = 0; j < stringLinesIncoming.dVectorWithProfileNumber.Length; j++)
            {
                // EqualPrevious receives the original array and index, so each point is compared
                // within the unfiltered input, not with the kept points.
                if (!((Math.Round(stringLinesIncoming.dVectorWithProfileNumber[j].dProfileNumber,4) < Math.Round(stringLinesIncoming.dStart, 4)) || Math.Round(stringLinesIncoming.dVectorWithProfileNumber[j].dProfileNumber,4) > Math.Round(stringLinesIncoming.dStart + stringLinesIncoming.dLength, 4) || (UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, j, dDiffLimitStringLines)) || UsefulBoolMethods.NumberNotValid(stringLinesIncoming.dVectorWithProfileNumber[j].dCoordinate)))
                {
                    newStringLine.Add(stringLinesIncoming.dVectorWithProfileNumber[j]);
                }

            }
            // The filtered points replace the array on the caller's line.
            stringLinesIncoming.dVectorWithProfileNumber = newStringLine.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Same station-range, EqualPrevious and NumberNotValid filter as the after-height-set
        /// version, chosen through SortAndRemoveUnwantedStringLines.
        /// </summary>
        internal void RemoveUnwantedStringLinesBeforeHeightSet(ref StringLines stringLinesIncoming)
        {
            StringLines newStringLine = new StringLines();
            for (int j = 0; j < stringLinesIncoming.dVectorWithProfileNumber.Length; j++)
            {
                if (!((Math.Round(stringLinesIncoming.dVectorWithProfileNumber[j].dProfileNumber,4) < Math.Round(stringLinesIncoming.dStart,4)) || (Math.Round(stringLinesIncoming.dVectorWithProfileNumber[j].dProfileNumber,4) > Math.Round(stringLinesIncoming.dStart + stringLinesIncoming.dLength,4)) || (UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, j, dDiffLimitStringLines)) || UsefulBoolMethods.NumberNotValid(stringLinesIncoming.dVectorWithProfileNumber[j].dCoordinate)))
                {
                    newStringLine.Add(stringLinesIncoming.dVectorWithProfileNumber[j]);
                }
            }
            stringLinesIncoming.dVectorWithProfileNumber = newStringLine.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Drops every point for which the two-argument EqualPrevious reports a match, keeping the
        /// rest in their order.
        /// </summary>
        internal void RemoveUnwantedStringLinesRegLine(ref StringLines stringLinesIncoming)
        {
            StringLines newStringLine = new StringLines();
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                // The check runs against the original array, so removing a point does not change
                // the result for the next one.
                if (!UsefulBoolMethods.EqualPrevious(stringLinesIncoming.dVectorWithProfileNumber, i))
                {
                    newStringLine.Add(stringLinesIncoming.dVectorWithProfileNumber[i]);
                }
            }
            stringLinesIncoming.dVectorWithProfileNumber = newStringLine.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Expands the height profile into plain points. An entry without a radius is copied as is.
        /// An entry with a radius (a vertical curve around that point) is replaced by the curve's
        /// start point, sampled interior points and its end point. A radius entry needs a neighbour
        /// on each side, since the grades in and out use entries j − 1 and j + 1.
        /// </summary>
        internal TempProfileAlignementArray CalculateProfileNumberstempProIncoming(ref TempProfileAlignementArray tempProfileAlignmentArrayIncoming)
        {
            //Step 1: Create the new Profile
            TempProfileAlignementArray tempProfileAlignmentArrayReturn = new TempProfileAlignementArray(0.0);
            for (int j = 0; j < tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays.Length; j++)
            {

                // bRadius marks a vertical curve whose length is dLenght.
                if (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].bRadius) //Radius
                {
                    // Step along the curve chosen so the chord of each piece deviates at most
                    // 0.003 from the arc, using CalculateLengthOfEachSegment.
                    double dLengthOfSegment = CalculateLengthOfEachSegment(tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dRadius, 0.003);
                    // The curve spans half its length on each side of the vertex point.
                    double dMiddleRadiusPart = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dLenght / 2;
                    //Profile1

                    TempProfileAllignment tempProfileAlignment1 = new TempProfileAllignment();
                    // Curve start: station of the vertex minus half the curve length.
                    tempProfileAlignment1.dProfileNumber = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dProfileNumber - dMiddleRadiusPart;
                    // Incoming grade, the height change per unit station from the previous entry
                    // to this one.
                    double dGrad0 = (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dHeight - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j - 1].dHeight) /
                        (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j - 1].dProfileNumber);
                    // Start height lies on the incoming grade. Example: previous (100, 9), vertex
                    // (200, 10), length 100 give grade 0.01, start station 150 and height 0.01 ×
                    // 50 + 9 = 9.5.
                    tempProfileAlignment1.dHeight = (dGrad0 * (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j - 1].dProfileNumber - dMiddleRadiusPart)) + tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j - 1].dHeight;
                    //Profile2
                    TempProfileAllignment tempProfileAlignment2 = new TempProfileAllignment();
                    tempProfileAlignment2.dProfileNumber = tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dProfileNumber + dMiddleRadiusPart;
                    // Outgoing grade from this entry to the next one.
                    double dGrad1 = (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j + 1].dHeight - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dHeight) /
                        (tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j + 1].dProfileNumber - tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dProfileNumber);
                    // End height lies on the outgoing grade; in the example, next entry (300, 8)
                    // gives grade −0.01 and end (250, 9.5).
                    tempProfileAlignment2.dHeight = (dGrad1 * (dMiddleRadiusPart)) + tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dHeight;



                    //Shorten the segment length with the steeper of both gradients
                    if (Math.Abs(dGrad1) > Math.Abs(dGrad0))
                        dLengthOfSegment = Math.Abs(dLengthOfSegment * Math.Cos(Math.Atan(dGrad1)));
                    else
                        dLengthOfSegment = Math.Abs(dLengthOfSegment * Math.Cos(Math.Atan(dGrad0)));


                    // The curve is the parabola h(x) = b3 x² + g0 x + h_start over local distance
                    // x from the start. Its slope g0 + 2 b3 x reaches g1 at x = L, so both grades
                    // join without a kink.
                    double X0 = dGrad0;
                    double X1 = dGrad1;
                    // With g0 0.01, g1 −0.01 and L 100, b3 = −0.0001, so at x = 50 the height is
                    // −0.25 + 0.5 + 9.5 = 9.75.
                    double b3 = (X1 - X0) / (2 * tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j].dLenght);

                    // The start height is the parabola's constant term.
                    double a3 = tempProfileAlignment1.dHeight;
                    double height = a3;
                    int imulti = 1;


                    tempProfileAlignmentArrayReturn.Add(tempProfileAlignment1);

                    TempProfileAllignment tempForAdding = new TempProfileAllignment();


                    // Adds samples while they stay before the curve end. Example: radius 5000
                    // gives a chord of about 10.954, trimmed by the grade to about 10.953, so a
                    // 100-long curve gets 9 interior points before the end point. A NaN step makes
                    // the test false, so no interior points are added.
                    while (tempProfileAlignment1.dProfileNumber + dLengthOfSegment * imulti < tempProfileAlignment2.dProfileNumber)
                    {
                        // Local distance from the curve start, used only to evaluate the parabola.
                        tempForAdding.dProfileNumber = (dLengthOfSegment * imulti);
                        tempForAdding.dHeight = b3 * Math.Pow(tempForAdding.dProfileNumber, 2) + X0 * tempForAdding.dProfileNumber + height;

                        // Converted back to an absolute station before the sample is stored.
                        tempForAdding.dProfileNumber = tempProfileAlignment1.dProfileNumber + (dLengthOfSegment * imulti);
                        tempProfileAlignmentArrayReturn.Add(tempForAdding);
                        imulti++;
                    }
                    tempProfileAlignmentArrayReturn.Add(tempProfileAlignment2);
                }
                else
                {
                    // Entries outside vertical curves pass through unchanged.
                    tempProfileAlignmentArrayReturn.Add(tempProfileAlignmentArrayIncoming.tempProfileAllignmentArrays[j]);
                }
            }
            return tempProfileAlignmentArrayReturn;
        }

        /// <summary>
        /// Gives each height profile point the XY position on the string line at its station,
        /// walking both arrays forward together; both must be sorted by ascending station. A point
        /// whose station falls outside every segment keeps its XY, the defaults for new entries.
        /// </summary>
        private void SetXYFromProfileNumber(ref IxraVo.Vector.dVector3_W_Profilenumber[] dProfileNumberArray, IxraVo.Vector.dVector3_W_Profilenumber[] dXYArray)
        {
            if (dXYArray.Length > 1)
            {
                int j = 0;
                for (int i = 0; i < dProfileNumberArray.Length; i++)
                {
                    // j only moves forward and stops at the last segment, so each segment is
                    // passed at most once across all points; stations are compared at three
                    // decimals.
                    for (; Math.Round(dXYArray[j + 1].dProfileNumber, 3) < Math.Round(dProfileNumberArray[i].dProfileNumber, 3) && j + 2 < dXYArray.Length; j++)
                    {
                        //Finds the right profile number by going through all 
                    }
                    // Interpolates only when the station lies within segment [j, j + 1].
                    if (Math.Round(dProfileNumberArray[i].dProfileNumber, 3) >= Math.Round(dXYArray[j].dProfileNumber, 3) && Math.Round(dProfileNumberArray[i].dProfileNumber, 3) <= Math.Round(dXYArray[j + 1].dProfileNumber, 3))
                    {
                        // Direction of the segment in the XY plane.
                        double dAtan = Math.Atan2(dXYArray[j + 1].dCoordinate.Y - dXYArray[j].dCoordinate.Y, dXYArray[j + 1].dCoordinate.X - dXYArray[j].dCoordinate.X);
                        // The station difference is used as the distance along that direction.
                        // Example: segment (0,0) at station 0 to (3,4) at station 5, station 2.5
                        // gives (1.5, 2).
                        dProfileNumberArray[i].dCoordinate.X = dXYArray[j].dCoordinate.X + Math.Cos(dAtan) * (dProfileNumberArray[i].dProfileNumber - dXYArray[j].dProfileNumber);
                        dProfileNumberArray[i].dCoordinate.Y = dXYArray[j].dCoordinate.Y + Math.Sin(dAtan) * (dProfileNumberArray[i].dProfileNumber - dXYArray[j].dProfileNumber);

                    }
                }

            }
        }

        /// <summary>
        /// Sets each string line point's Z by linear interpolation between the two height points
        /// around its station, with the same forward walk as SetXYFromProfileNumber; points outside
        /// the height range keep their Z.
        /// </summary>
        private void SetZFromProfileNumber(ref IxraVo.Vector.dVector3_W_Profilenumber[] dXYWithoutheightIncoming, IxraVo.Vector.dVector3_W_Profilenumber[] dProfileWithHeightArrayIncoming)
        {
            int j = 0;
            // A null array or fewer than two height points leaves every Z unchanged.
            if (dProfileWithHeightArrayIncoming != null && dProfileWithHeightArrayIncoming.Length > 1)
            {

                for (int i = 0; i < dXYWithoutheightIncoming.Length; i++)
                {
                    // Moves j forward until height point j + 1 is not below the station, stopping
                    // at the last pair; both arrays must be in ascending station order.
                    for (; Math.Round(dProfileWithHeightArrayIncoming[j + 1].dProfileNumber, 3) < Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3) && j + 2 < dProfileWithHeightArrayIncoming.Length; j++)
                    {
                        //Finds the right profile number by going through all 
                    }
                    if (Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3) >= Math.Round(dProfileWithHeightArrayIncoming[j].dProfileNumber, 3) && Math.Round(dXYWithoutheightIncoming[i].dProfileNumber, 3) <= Math.Round(dProfileWithHeightArrayIncoming[j + 1].dProfileNumber, 3))
                    {
                        // Grade between the two height points. Example: (100, 10) and (200, 12)
                        // give 0.02, so station 150 gets Z 11.
                        double dGrad = (dProfileWithHeightArrayIncoming[j + 1].dCoordinate.Z - dProfileWithHeightArrayIncoming[j].dCoordinate.Z) / (dProfileWithHeightArrayIncoming[j + 1].dProfileNumber - dProfileWithHeightArrayIncoming[j].dProfileNumber);
                        dXYWithoutheightIncoming[i].dCoordinate.Z = dProfileWithHeightArrayIncoming[j].dCoordinate.Z + dGrad *
                            (dXYWithoutheightIncoming[i].dProfileNumber - dProfileWithHeightArrayIncoming[j].dProfileNumber);

                    }
                }

            }

        }

        /// <summary>
        /// Returns [dStart, dProfileArray…, dEnd], giving each middle point a station equal to the
        /// previous station plus the horizontal distance from the previous point. Example: start at
        /// station 0 at (0,0), then (3,4) and (6,8), gives stations 5 and 10.
        /// </summary>
        internal IxraVo.Vector.dVector3_W_Profilenumber[] SetProfileNumberFrom2DPointList(IxraVo.Vector.dVector3_W_Profilenumber dStart, IxraVo.Vector.dVector3_W_Profilenumber dEnd, IxraVo.Vector.dVector3_W_Profilenumber[] dProfileArray)
        {
            IxraVo.Vector.dVector3_W_Profilenumber[] dReturnArray = new IxraVo.Vector.dVector3_W_Profilenumber[dProfileArray.Length + 2];
            dReturnArray[0] = dStart;
            // The end point keeps its own station; it is not recomputed from the distance.
            dReturnArray[dReturnArray.Length - 1] = dEnd;
            for (int i = 0; i < dProfileArray.Length; i++)
            {
                dReturnArray[i + 1] = dProfileArray[i];
                // Each step uses the station just written for the previous element, so distances
                // accumulate along the list.
                dReturnArray[i + 1].dProfileNumber = dReturnArray[i].dProfileNumber + Math.Sqrt(Math.Pow(dReturnArray[i + 1].dCoordinate.X - dReturnArray[i].dCoordinate.X, 2) + Math.Pow(dReturnArray[i + 1].dCoordinate.Y - dReturnArray[i].dCoordinate.Y, 2));

            }
            return dReturnArray;
        }


        /// <summary>
        /// Splits the last line of the array into pieces at the indices in iPVIStart, taking each
        /// point's height and station from the height profile entry at the same index. The pieces
        /// then replace that last line. Lines other than the last are not touched.
        /// </summary>
        internal void SetVectorWithProfileNumberIrregularLine(ref StringLines[] stringLinesArrayIncoming, TempProfileAlignementArray tempProfIncoming)
        {
            // Without height entries the last line is only marked as having no height info.
            if (tempProfIncoming.tempProfileAllignmentArrays.Length == 0)
            {
                stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bNoHeightInfo = true;
                return;
            }
            // Repeated points are removed first, so the point count compared below is taken after
            // this step.
            RemoveUnwantedStringLinesRegLine(ref stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1]);
            // One piece per start index in iPVIStart.
            StringLines[] stringLinesArray = new StringLines[tempProfIncoming.iPVIStart.Length];
            for (int i = 0; i < stringLinesArray.Length; i++)
            {
                stringLinesArray[i] = new StringLines();
                stringLinesArray[i].bCenterLine = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bCenterLine;
                stringLinesArray[i].bIrregularLine = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bIrregularLine;
                stringLinesArray[i].bNoHeightInfo = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].bNoHeightInfo;

                // Piece names are the original name, the marker constant and the piece index, so
                // they stay distinct from each other.
                stringLinesArray[i].sName = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].sName + sStringToremove + i.ToString();
            }
            // Heights and stations are copied index by index, so the profile must have exactly one
            // entry per point; otherwise the method returns and the array is left as it was,
            // keeping only the removal of repeated points.
            if (tempProfIncoming.tempProfileAllignmentArrays.Length != stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length)
            {
                return;
            }
            int iCounter = 0;
            // Every piece but the last takes the points from its start index up to the next start
            // index.
            for (int i = 0; i < tempProfIncoming.iPVIStart.Length - 1; i++)
            {
                // Piece length is the difference of consecutive start indices; start indices must
                // rise.
                stringLinesArray[iCounter].dVectorWithProfileNumber = new IxraVo.Vector.dVector3_W_Profilenumber[tempProfIncoming.iPVIStart[i + 1] - tempProfIncoming.iPVIStart[i]];
                for (int j = tempProfIncoming.iPVIStart[i]; j < tempProfIncoming.iPVIStart[i + 1]; j++)
                {
                    stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[i]].dCoordinate = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber[j].dCoordinate;
                    // Z and station come from the profile entry with the same index as the point.
                    stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[i]].dCoordinate.Z = tempProfIncoming.tempProfileAllignmentArrays[j].dHeight;
                    stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[i]].dProfileNumber = tempProfIncoming.tempProfileAllignmentArrays[j].dProfileNumber;
                }
                iCounter++;
            }
            // The last piece runs from the last start index to the end of the line.
            stringLinesArray[iCounter].dVectorWithProfileNumber = new IxraVo.Vector.dVector3_W_Profilenumber[stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]];
            for (int j = tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]; j < stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber.Length; j++)
            {
                stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dCoordinate = stringLinesArrayIncoming[stringLinesArrayIncoming.Length - 1].dVectorWithProfileNumber[j].dCoordinate;
                stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dCoordinate.Z = tempProfIncoming.tempProfileAllignmentArrays[j].dHeight;
                stringLinesArray[iCounter].dVectorWithProfileNumber[j - tempProfIncoming.iPVIStart[tempProfIncoming.iPVIStart.Length - 1]].dProfileNumber = tempProfIncoming.tempProfileAllignmentArrays[j].dProfileNumber;
            }
            // Each piece is cleaned and densified the same way as a plan feature line, then marked
            // as having heights.
            for (int i = 0; i < stringLinesArray.Length; i++)
            {
                SortStringLinesOnProfileNumbers(ref stringLinesArray[i]);
                RemoveUnwantedStringLinesRegLine(ref stringLinesArray[i]);
                AddNewLinesIfDistanceToLong(ref stringLinesArray[i]);
                //Sort Again
                SortStringLinesOnProfileNumbers(ref stringLinesArray[i]);

                stringLinesArray[i].bNoHeightInfo = false;
            }

            // The result has one slot fewer than the old length plus the piece count, because the
            // split line is replaced. Example: 3 lines split into 2 pieces give 4 lines.
            StringLines[] stringLinesArrayTemp = new StringLines[stringLinesArrayIncoming.Length + stringLinesArray.Length - 1];
            for (int i = 0; i < stringLinesArrayIncoming.Length; i++)
            {
                stringLinesArrayTemp[i] = stringLinesArrayIncoming[i];
            }
            for (int j = 0; j < stringLinesArray.Length; j++)
            {
                // The first piece overwrites the split line's slot and the rest follow it.
                stringLinesArrayTemp[stringLinesArrayIncoming.Length - 1 + j] = stringLinesArray[j];
            }
            stringLinesArrayIncoming = stringLinesArrayTemp;
        }

        /// <summary>
        /// Gives a line that belongs to several layers a distinct copy per layer. Copies are named
        /// with the original name plus a counter, such as "Edge0" and "Edge1". In each layer, the
        /// first line with the original name is replaced by the next copy.
        /// </summary>
        internal void DuplicateLinesIfNeeded(ref XML_Map_Info xmlMapInfoIncoming)
        {
            StringLines[] stringLinesToBeDuplicated = new StringLines[0];
            int[] iNumberOfDuplicatedNeeded = new int[0];
            // Step 1: Look for lines that are in more than one layer
            for (int i = 0; i < xmlMapInfoIncoming.stringLineLayerArray.Length; i++)
            {
                for (int j = 0; j < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer.Length; j++)
                {
                    // A line is collected once by name; UsefulBoolMethods decides whether the name
                    // is already in the list.
                    if ((xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[j].iNumberOfLayers > 1) && (UsefulBoolMethods.CheckIfNameIsEqualToOneInArray(xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[j], stringLinesToBeDuplicated) == false))
                    {
                        stringLinesToBeDuplicated = UsefulArrayMethods.ExpandArray(stringLinesToBeDuplicated, xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[j]);
                        iNumberOfDuplicatedNeeded = UsefulArrayMethods.ExpandArray(iNumberOfDuplicatedNeeded, xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[j].iNumberOfLayers);
                    }
                }
            }
            // Step 2: Duplicate the lines
            for (int i = 0; i < stringLinesToBeDuplicated.Length; i++)
            {
                string sOriginalName = stringLinesToBeDuplicated[i].sName;
                // One copy for each layer the line reports through iNumberOfLayers; this must be
                // at least the number of layers holding that name, or iID runs past the copies.
                StringLines[] stringLinesTemp = new StringLines[iNumberOfDuplicatedNeeded[i]];
                for (int j = 0; j < stringLinesTemp.Length; j++)
                {
                    // DuplicateLine gets the new name; the name match below uses the original name
                    // kept in sOriginalName.
                    stringLinesTemp[j] = stringLinesToBeDuplicated[i].DuplicateLine(sOriginalName + j.ToString());
                }
                // Step 3: Replace original with duplicates
                int iID = 0;
                for (int number1 = 0; number1 < xmlMapInfoIncoming.stringLineLayerArray.Length; number1++)
                {
                    for (int number2 = 0; number2 < xmlMapInfoIncoming.stringLineLayerArray[number1].stringLinesInLayer.Length; number2++)
                    {
                        // Matches by name alone, so different lines sharing a name are treated as
                        // one.
                        if (xmlMapInfoIncoming.stringLineLayerArray[number1].stringLinesInLayer[number2].sName == sOriginalName)
                        {

                            xmlMapInfoIncoming.stringLineLayerArray[number1].stringLinesInLayer[number2] = stringLinesTemp[iID];
                            iID++;
                            // Only the first match per layer is replaced before moving to the next
                            // layer.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies RemoveZeroCoordinate to every line in place.
        /// </summary>
        internal void RemoveZeroCoordinates(ref StringLines[] stringLinesIncoming)
        {
            for (int i = 0; i < stringLinesIncoming.Length; i++)
            {
                RemoveZeroCoordinate(ref stringLinesIncoming[i]);
            }
        }

        /// <summary>
        /// Rebuilds the line's point array without the coordinates that
        /// UsefulBoolMethods.CoordinateIsZero flags, keeping the order of the rest.
        /// </summary>
        internal void RemoveZeroCoordinate(ref StringLines stringLinesIncoming)
        {
            StringLines tempStringLines = new StringLines();
            for (int i = 0; i < stringLinesIncoming.dVectorWithProfileNumber.Length; i++)
            {
                // Stations and other fields of kept points are copied unchanged.
                if (UsefulBoolMethods.CoordinateIsZero(stringLinesIncoming.dVectorWithProfileNumber[i].dCoordinate) == false)
                {
                    tempStringLines.Add(stringLinesIncoming.dVectorWithProfileNumber[i]);
                }
            }
            stringLinesIncoming.dVectorWithProfileNumber = tempStringLines.dVectorWithProfileNumber;
        }

        /// <summary>
        /// Sorting comes first so the filter sees the points in station order when it checks each
        /// point against the array.
        /// </summary>
        internal void SortAndRemoveUnwantedStringLines(ref StringLines stringLineIncoming, bool bBeforeHeightSet)
        {
            // The flag only chooses which filter runs after the sort.
            SortStringLinesOnProfileNumbers(ref stringLineIncoming);
            if (bBeforeHeightSet)
            {
                RemoveUnwantedStringLinesBeforeHeightSet(ref stringLineIncoming);
            }
            else
            {
                RemoveUnwantedStringLinesAfterHeightSet(ref stringLineIncoming);
            }
        }

        /// <summary>
        /// Exchanges X and Y of every background map vector in place; Z is left as is.
        /// </summary>
        internal void SwapCoordinatesXY(ref ZalriViaBackGroundMapStruct zalriViaBackGroundMapStruct)
        {
            IxraVo.Vector.dVector3 dTempVector = new IxraVo.Vector.dVector3();
            for (int i = 0; i < zalriViaBackGroundMapStruct.dVectorArray.Length; i++)
            {
                // The temporary holds the element's values before X is overwritten.
                dTempVector = zalriViaBackGroundMapStruct.dVectorArray[i];
                zalriViaBackGroundMapStruct.dVectorArray[i].X = dTempVector.Y;
                zalriViaBackGroundMapStruct.dVectorArray[i].Y = dTempVector.X;
            }
        }

        /// <summary>
        /// Copies vertex indices from the XML triangle records as given; they are already
        /// zero-based because AddFacesIfNotOmmited subtracts 1. The target array must be at least
        /// as long as the records.
        /// </summary>
        internal void SetRightPointsForTrianles(ref ZalriViaTriangle[] zalriViaTriangle, ReadXMLFromFile.trianglePoints[] trianglePoints)
        {
            for (int i = 0; i < trianglePoints.Length; i++)
            {
                // Slot order is kept, so the winding from the file carries over.
                zalriViaTriangle[i].Number_First_Point = trianglePoints[i].FirstPoint;
                zalriViaTriangle[i].Number_Second_Point = trianglePoints[i].SecondPoint;
                zalriViaTriangle[i].Number_Third_Point = trianglePoints[i].ThirdPoint;
            }
        }
        /// <summary>
        /// Reads one face from the current XML node's text and appends it as zero-based indices; "1
        /// 2 3" becomes (0, 1, 2). Records with fewer than three fields are skipped without notice.
        /// </summary>
        internal void AddFacesIfNotOmmited(System.Xml.XmlTextReader xmlTextReaderIncoming, ref List< ReadXMLFromFile.trianglePoints> tempTriangles)
        {
            string xmlString = (xmlTextReaderIncoming.Value);
            // UsefulStringMethods.RemoveUnwantedCharsFromXML cleans the text before parsing.
            xmlString = UsefulStringMethods.RemoveUnwantedCharsFromXML(xmlString);
            // Leading spaces would make the first field empty, so they are removed before
            // splitting.
            while (xmlString.StartsWith(" "))
            {
                xmlString = xmlString.Remove(0, 1);
            }
            string[] s2Test = xmlString.Split(' ');
            // Any fields after the third are ignored.
            if (s2Test.Length > 2)
            {
                // Each field must be an integer; otherwise Convert.ToInt32 throws.
                ReadXMLFromFile.trianglePoints tempTriPoint = new ReadXMLFromFile.trianglePoints(System.Convert.ToInt32(s2Test[0]) - 1, System.Convert.ToInt32(s2Test[1]) - 1, System.Convert.ToInt32(s2Test[2]) - 1);
                tempTriangles.Add(tempTriPoint);
            }
        }









        /// <summary>
        /// Copies DXF vertices into the double point array with Y and Z exchanged, so DXF Z lands
        /// in Y as height. Point order is taken as is: the flag is set to false and iIdArraySorted
        /// is left as passed.
        /// </summary>
        internal void SetPointsInTextToVectors(ref IxraVo.Vector.dVector3[] dPointsArray, netDxf.Vector3[] coordinatesInTriangles, ref int[] iIdArraySorted, out bool bIsItNecessaryToResetIDs)
        {
            bIsItNecessaryToResetIDs = false;
            int[] idOld = new int[dPointsArray.Length];
            for (int i = 0; i < coordinatesInTriangles.Length; i++)
            {
                // DXF Y goes to Z, which the other readers treat as the north axis.
                dPointsArray[i].Z = coordinatesInTriangles[i].Y;
                dPointsArray[i].Y = coordinatesInTriangles[i].Z;
                dPointsArray[i].X = coordinatesInTriangles[i].X;
                idOld[i] = i;
            }

        }

    }
}
